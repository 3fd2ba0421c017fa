using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using Xunit;

[Collection("WinForms")]
public class DialogsTests
{
    [Fact]
    public void MsgDialog_boxes_return_the_button_pressed()
    {
        // Clicking the Cancel button is expected to come back as DialogResult.Cancel, so Question
        // returns the pressed button rather than a yes/no flag.
        Assert.Equal(DialogResult.Cancel, FormsUi.WhileModal(() => MsgDialog.Question("继续?"),
            f => f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick()));
        // With the default text left untouched, OK returns that default, "默认".
        Assert.Equal("默认", FormsUi.WhileModal(() => MsgDialog.GetInputText("名称", "输入", "默认"),
            f => f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick()));
    }

    [Fact]
    public void DisplayShortTime_closes_itself_after_the_seconds()
    {
        string shown = null, caption = null;
        var watch = Stopwatch.StartNew();
        FormsUi.WhileModal(() => { MsgDialog.DisplayShortTime("已保存", 1); return 0; },
            f => { caption = f.Text; shown = string.Join("", f.Controls.OfType<Label>().Select(o => o.Text)); });
        Assert.Equal("提示", caption);
        Assert.Equal("已保存", shown);
        // For one second, at least 900 ms must pass, allowing for timer slack. Anything over 5000
        // ms means the box did not close by itself.
        Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
    }

    [Fact]
    public void DirSettingDialog_GetPathName_returns_the_path_on_OK_and_refuses_a_blank_one()
    {
        var typed = new List<bool>();
        Assert.Equal("/tmp/导出", FormsUi.WhileModal(() => DirSettingDialog.GetPathName("目录", "/tmp/导出", "选择目录"), f =>
        {
            foreach (var c in "C:/a")
            {
                var key = new KeyPressEventArgs(c);
                FormsUi.Raise(f.Controls.Find("textEdit1", true).Single(), "KeyPress", key);
                typed.Add(key.Handled);
            }
            FormsUi.Click(f, "确定");
        }));
        // Raising KeyPress only runs the handlers and inserts no text, which is why OK still
        // returns the starting path. The check is that none of 'C', ':', '/', 'a' is marked
        // handled, so none of them is rejected.
        Assert.Equal(new[] { false, false, false, false }, typed);

        string error = null;
        bool stayedOpen = false;
        // After the refusal the dialog is closed from outside without OK, and GetPathName then
        // returns "" rather than null.
        Assert.Equal("", FormsUi.WhileModal(() => DirSettingDialog.GetPathName("目录", "  ", "选择目录"), f =>
        {
            // The error box is modal over the dialog, so a nested WhileModal closes it. The dialog
            // must still be visible afterwards, which shows that a whitespace-only path is refused
            // without closing it.
            FormsUi.WhileModal(() => { FormsUi.Click(f, "确定"); return 0; }, box => { error = box.Text; box.Close(); });
            stayedOpen = f.Visible;
            f.Close();
        }));
        Assert.Equal("提示", error);
        Assert.True(stayedOpen);
    }

    [Fact]
    public void ImageDialog_sizes_a_wide_image_and_closes_on_a_key()
    {
        var dialog = new ImageDialog { Title = "预览", ImageObj = new Bitmap(1400, 800) };
        dialog.Show();
        // A 1400 by 800 image is expected to show at 700 pixels wide, half its width.
        Assert.Equal(700, dialog.Controls["pctImg"].Width);
        // Any key closes the preview; 'q' has no special meaning.
        FormsUi.Raise(dialog, "KeyPress", new KeyPressEventArgs('q'));
        Assert.False(dialog.Visible);
    }

    /// <summary>
    /// This content has a blank line, a second "A01", and "B02", which is already in ContentList.
    /// </summary>
    static ImportDialog.SCrossPageData PageData() => new ImportDialog.SCrossPageData
    {
        Title = "导入编号", SubTitle = "每行一个", PromptText = "粘贴编号",
        Content = "A01\r\nB02\r\n\r\nA01", ContentList = new List<string> { "B02" },
    };

    [Fact]
    public void ImportDialog_OK_adds_the_new_lines_once()
    {
        var data = PageData();
        using (var dialog = new ImportDialog { CrossPageData = data })
        {
            dialog.Show();
            Application.DoEvents();
            Assert.Equal("导入编号", dialog.Text);
            // A plain Enter in the box starts a new line and imports nothing.
            FormsUi.Raise(dialog.Controls.OfType<MemoEdit>().Single(), "KeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "B02" }, data.ContentList);
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            ((SimpleButton)dialog.Controls["m_OkButton"]).PerformClick();
            // OK appends only "A01". "B02" is already listed, the blank line is skipped, and the
            // repeated "A01" is added once.
            Assert.Equal(new[] { "B02", "A01" }, data.ContentList);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
    }

    [Fact]
    public void ImportDialog_View_shows_the_page_data_in_an_EmptyWindow()
    {
        using (var dialog = new ImportDialog { CrossPageData = PageData() })
        {
            dialog.Show();
            Application.DoEvents();
            string title = null, texts = null;
            int listed = 0;
            FormsUi.WhileModal(() => { ((SimpleButton)dialog.Controls["m_ViewButton"]).PerformClick(); return 0; }, w =>
            {
                title = w.Text;
                // The window's non-list controls are expected in the order prompt, subtitle,
                // content, and the content keeps its raw line breaks.
                texts = string.Join("|", w.Controls.OfType<Control>().Where(c => !(c is ListBox)).Select(c => c.Text));
                listed = w.Controls.OfType<ListBox>().Single().Items.Count;
                w.Close();
            });
            Assert.Equal("导入编号", title);
            Assert.Equal("粘贴编号|每行一个|A01\r\nB02\r\n\r\nA01", texts);
            // The list shows ContentList, which holds just "B02" because OK was never pressed.
            Assert.Equal(1, listed);
        }
    }

    [Fact]
    public void OpenWaitFormDialog_runs_the_job_then_closes()
    {
        bool ran = false;
        var dialog = WaitFormDialog.OpenWaitFormDialog(async d =>
        {
            d.BestSetDesc("第1步");
            await Task.Delay(100);
            ran = true;
        });
        // ran is already true when the call returns, so OpenWaitFormDialog blocks until the async
        // job has finished.
        Assert.True(ran);
        Assert.False(dialog.Visible);
        // An exception thrown inside the job reaches the caller with its type and message
        // unchanged.
        var error = Assert.Throws<InvalidOperationException>(() => WaitFormDialog.OpenWaitFormDialog(async d =>
        {
            await Task.Delay(10);
            throw new InvalidOperationException("失败");
        }));
        Assert.Equal("失败", error.Message);
    }

    [Fact]
    public void WaitLoading_shows_WaitForm1_until_CloseWaitForm()
    {
        using (var owner = FormsUi.Show())
        {
            var manager = LoadingExtensions.WaitLoading(owner);
            Application.DoEvents();
            // Exactly one WaitForm1 must be open, so the call must not create a second one.
            Assert.Single(Application.OpenForms.OfType<WaitForm1>());
            LoadingExtensions.CloseWaitForm(manager);
            Application.DoEvents();
            Assert.Empty(Application.OpenForms.OfType<WaitForm1>());
        }
    }

    [Fact]
    public void File_and_folder_dialogs_hand_back_the_chosen_path_or_nothing_on_cancel()
    {
        // A unique folder per run keeps the two .xlsx files apart from other runs; the finally
        // block removes it.
        var dir = Path.Combine(Path.GetTempPath(), "dlg" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "b.xlsx"), "");
        File.WriteAllText(Path.Combine(dir, "c.xlsx"), "");
        // Mono's file dialogs are forms: the filter is the first combo box, the file name the second.
        Action<Form> open(string names) => f => { f.Controls.OfType<ComboBox>().ElementAt(1).Text = names; FormsUi.Click(f, "Open"); };
        try
        {
            string path = null, label = null, title = null, filter = null;
            Assert.False(FormsUi.WhileModal(() => IODialogHelper.OpenFolderDialog(out path), f => FormsUi.Click(f, "Cancel")));
            // Cancel leaves the out path as "", not null.
            Assert.Equal("", path);
            Assert.True(FormsUi.WhileModal(() => IODialogHelper.OpenFolderDialog(out path, "选目录"), f =>
            {
                label = f.Controls.OfType<Label>().Single().Text;
                var tree = f.Controls.OfType<TreeView>().Single();
                // The first node of the folder tree is expected to be the desktop, as the next
                // assert shows.
                tree.SelectedNode = tree.Nodes[0];
                FormsUi.Click(f, "OK");
            }));
            Assert.Equal(("选目录", Environment.GetFolderPath(Environment.SpecialFolder.Desktop)), (label, path));

            var info = new IODialogHelper.SaveFileDialogInfo { DialogTitle = "导出", InitDir = dir, Filter = "Excel文件(*.xlsx)|*.xlsx", DefaultFileName = "导出.xlsx" };
            Assert.True(FormsUi.WhileModal(() => IODialogHelper.OpenSaveExcelDialog(out path, info), f => { title = f.Text; FormsUi.Click(f, "Save"); }));
            Assert.Equal(("导出", Path.Combine(dir, "导出.xlsx")), (title, path));
            // A null info still opens a save dialog, and cancelling it yields "".
            Assert.False(FormsUi.WhileModal(() => IODialogHelper.OpenSaveExcelDialog(out path, null), f => FormsUi.Click(f, "Cancel")));
            Assert.Equal("", path);

            var dialog = new OpenFileDialog { Filter = "文本|*.txt", InitialDirectory = dir };
            Assert.Equal((true, Path.Combine(dir, "b.xlsx")), FormsUi.WhileModal(() => dialog.OpenOneExcel(),
                f => { filter = f.Controls.OfType<ComboBox>().First().Text; open("b.xlsx")(f); }));
            // OpenOneExcel shows its own xlsx filter while open but leaves the caller's Filter as
            // it was.
            Assert.Equal(("xlsxファイル(*.xlsx)", "文本|*.txt"), (filter, dialog.Filter));
            dialog.Multiselect = true;
            var many = FormsUi.WhileModal(() => dialog.OpenMultiExcel(), open("\"b.xlsx\" \"c.xlsx\""));
            Assert.True(many.Item1);
            // Multiselect returns full paths, in the order the names were typed.
            Assert.Equal(new[] { "b.xlsx", "c.xlsx" }.Select(n => Path.Combine(dir, n)), many.Item2);
        }
        finally { Directory.Delete(dir, true); }
    }
}
