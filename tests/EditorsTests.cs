using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit;
using Newtonsoft.Json.Linq;
using Xunit;

[Collection("WinForms")]
public class EditorsTests
{
    /// <summary>
    /// A FileDrop payload that allows every effect and starts with Effect None, so any effect set
    /// afterwards comes from the handler.
    /// </summary>
    static DragEventArgs Drop(params string[] files) =>
        new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

    [Fact]
    public void Dropped_files_reach_the_action_through_the_filter()
    {
        var button = new SimpleButton();
        var listButton = new SimpleButton();
        var edit = new TextEdit();
        var got = new List<string>();
        List<string> gotList = null;
        string joined = null;
        button.BindEvent_DragFile(f => f.EndsWith(".xlsx"), got.Add);
        listButton.BindEvent_DragFileList(l => l.Count < 3, l => gotList = l);
        edit.BindEvent_DragFile(f => f.EndsWith(".xlsx"), s => joined = s);
        using (FormsUi.Show(button, listButton, edit))
        {
            Assert.True(button.AllowDrop && listButton.AllowDrop && edit.AllowDrop);
            var text = new DragEventArgs(new DataObject("文本"), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
            FormsUi.Raise(button, "DragEnter", text);
            // Plain text is not a file drop, so DragEnter leaves Effect at None.
            Assert.Equal(DragDropEffects.None, text.Effect);
            var drop = Drop("a.xlsx", "b.txt", "c.xlsx");
            FormsUi.Raise(button, "DragEnter", drop);
            Assert.Equal(DragDropEffects.All, drop.Effect);
            FormsUi.Raise(button, "DragDrop", drop);
            FormsUi.Raise(edit, "DragDrop", drop);
            FormsUi.Raise(listButton, "DragDrop", drop);
            // The filter runs per file, and the button's action gets one call for each .xlsx name.
            Assert.Equal(new[] { "a.xlsx", "c.xlsx" }, got);
            // A TextEdit receives the passing names as one comma-joined string.
            Assert.Equal("a.xlsx,c.xlsx", joined);
            // The list filter sees all three files together, Count < 3 fails, and the action is
            // never called.
            Assert.Null(gotList);
            FormsUi.Raise(listButton, "DragDrop", Drop("x.txt", "y.txt"));
            // The list action receives the whole list, without any per-file filtering.
            Assert.Equal(new[] { "x.txt", "y.txt" }, gotList);
        }
    }

    [Fact]
    public void TextEdit_Enter_hands_over_the_text()
    {
        var edit = new TextEdit { Text = "关键字" };
        string got = null;
        edit.BindEvent_EnterDoSomething(s => got = s);
        using (FormsUi.Show(edit))
        {
            FormsUi.Raise(edit, "KeyDown", new KeyEventArgs(Keys.A));
            // Only Enter hands over the text; other keys do nothing.
            Assert.Null(got);
            FormsUi.Raise(edit, "KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("关键字", got);
        }
    }

    [Fact]
    public void RepositoryItemComboBox_fills_its_items()
    {
        var item = new RepositoryItemComboBox();
        item.AddNames(new List<string> { "甲" });
        var added = item.AddItem("乙", 2);
        item.AddItems(JArray.Parse("['丙','丁','戊']"), 2);
        item.AddItems(new List<int> { 7 });
        // AddItem returns the item it added, holding value 2. AddItems with 2 takes only the first
        // two array entries, so "戊" is left out. The int 7 stays an int, not a string.
        Assert.Equal(new object[] { "甲", added, "丙", "丁", 7 }, item.Items.Cast<object>());
        Assert.Equal(2, added.Value);

        item.SetDataSourceEx(new List<MyComboItem> { new MyComboItem("是", 1) });
        Assert.Equal("是", item.Items.Cast<object>().Single().ToString());
        Assert.True(new MyCheckedComboItem("已选", 1, true).bChecked);
        Assert.Equal("已选", new MyCheckedComboItem("已选", 1, false).ToString());
        // A default-constructed item has no text, so ToString gives null.
        Assert.Null(new MyCheckedComboItem().ToString());
    }

    [Fact]
    public void RepositoryItemComboBox_colour_items_draw_their_swatch()
    {
        var combo = new ComboBoxEdit { Width = 200 };
        combo.Properties.SetDataSourceEx(new List<MyComboColorItem> { new MyComboColorItem("红", 1, Color.Red) });
        using (FormsUi.Show(combo))
        using (var shot = new Bitmap(20, 20))
        {
            combo.SelectedIndex = 0;
            Assert.Equal("红", combo.Text);
            combo.ShowPopup();
            Application.DoEvents();
            using (var g = Graphics.FromImage(shot))
                g.CopyFromScreen(combo.PointToScreen(new Point(0, combo.Height)), Point.Empty, shot.Size);
            combo.ClosePopup();
            // This covers all 400 pixels, row by row: x is i % 20 and y is i / 20.
            var pixels = Enumerable.Range(0, 400).Select(i => shot.GetPixel(i % 20, i / 20).ToArgb()).ToList();
            Assert.Contains(Color.Red.ToArgb(), pixels);
            // The red swatch must be drawn, and the selected row must show the system highlight
            // colour.
            Assert.Contains(SystemColors.Highlight.ToArgb(), pixels);
        }
    }

    // TextEdit_Extensions.BindEvent_SwitchToEnglishInput has no test: Mono lists one input language without a culture here.
    [Fact]
    public void SettingValidActions_runs_the_check_then_the_action_on_a_valid_edit()
    {
        var edit = new TextEdit { Text = "12" };
        var log = new List<string>();
        // This handler is attached first and cancels validation when the text is empty.
        edit.Properties.Validating += (o, e) => e.Cancel = ((TextEdit)o).Text == "";
        edit.Properties.SettingValidActions(o => log.Add("check " + ((TextEdit)o).Text), o => log.Add("after"));
        using (FormsUi.Show(edit))
        {
            FormsUi.Raise(edit, "Validating", new CancelEventArgs());
            edit.Text = "";
            FormsUi.Raise(edit, "Validating", new CancelEventArgs());
        }
        // The check runs on every Validating, even one already cancelled. The after-action runs
        // only when validation passed, so "after" appears once.
        Assert.Equal(new[] { "check 12", "after", "check " }, log);
    }

    [Fact]
    public void Settings_apply_the_house_look()
    {
        var spin = new SpinEdit();
        SpinEditSetting.Setting(spin);
        Assert.False(spin.Properties.AllowMouseWheel);
        Assert.Equal(HorzAlignment.Near, spin.Properties.Appearance.TextOptions.HAlignment);
        Assert.True(spin.Properties.Appearance.Options.UseBackColor);

        var split = new SplitContainerControl();
        split.Setting();
        Assert.Equal(DockStyle.Fill, split.Dock);
        Assert.Equal(bstApiEntitys.bstFormAppearance.skinConfig.currentSkinConfig.skinJsonString, split.LookAndFeel.SkinName);

        var popup = new PopupControlContainer();
        new PopupControlContainerSetting().Setting(popup);
        Assert.Equal(bstApiEntitys.bstFormAppearance.skinConfig.currentSkinConfig.PopupMenuBackColor, popup.BackColor);

        var rich = new RichEditControl();
        Assert.True(RichEditControlSetting.Setting(rich));
        Assert.Equal(RichEditViewType.Simple, rich.ActiveViewType);

        var combo = new RepositoryItemComboBox();
        RepositoryItemComboBoxEditSetting.Setting(combo);
        Assert.Equal((TextEditStyles.DisableTextEditor, false, HorzAlignment.Near), (combo.TextEditStyle, combo.AutoComplete, combo.Appearance.TextOptions.HAlignment));
        Assert.Equal(bstApiEntitys.bstFormAppearance.skinConfig.currentSkinConfig.skinJsonString, combo.LookAndFeel.SkinName);

        foreach (var set in new Action<RepositoryItemCheckEdit>[] { RepositoryItemCheckEditExtensions.SetXPStyle, RepositoryItemCheckEditExtensions.SettingMultiSelect })
        {
            var check = new RepositoryItemCheckEdit { NullText = "空" };
            set(check);
            // Both setters turn off the mouse wheel and clear NullText.
            Assert.Equal((false, null), (check.AllowMouseWheel, check.NullText));
        }
    }

    [Fact]
    public void ShowHintEx_shows_the_text_under_its_title()
    {
        var controller = new ToolTipController();
        controller.ShowHintEx("请先保存");
        // The hint is found among the open forms by its text; its title is "温馨提示".
        var hint = Application.OpenForms.Cast<Form>().Single(f => f.Controls.Cast<Control>().Any(c => c.Text == "请先保存"));
        Assert.Contains(hint.Controls.Cast<Control>(), c => c.Text == "温馨提示");
        controller.HideHint();
    }

    [Fact]
    public void IODialogHelper_builds_filters_dated_names_and_the_data_folder()
    {
        var filter = IODialogHelper.GetFilterString(IODialogHelper.EFilterType.eFilterAll, IODialogHelper.EFilterType.eFilterXLSX);
        Assert.Equal("所有文件(*.*)|*.*|Excel文件(*.xlsx)|*.xlsx", filter);
        using (var dialog = new SaveFileDialog())
            dialog.Filter = IODialogHelper.GetFilterString((IODialogHelper.EFilterType[])Enum.GetValues(typeof(IODialogHelper.EFilterType)));
        // "out.xlsx" becomes "out_" plus 14 digits, with the extension kept.
        Assert.Matches(@"^out_\d{14}\.xlsx$", IODialogHelper.GetOutFileNameWithDateTime("out.xlsx"));
        // The folder part is kept: "dir" plus separator plus "out_" is exactly 8 characters.
        Assert.Equal(Path.Combine("dir", "out_"), IODialogHelper.GetOutFileNameWithDateTime(Path.Combine("dir", "out.csv")).Substring(0, 8));
        Assert.True(Directory.Exists(IODialogHelper.GetSoftDataFullPath()));
    }

    [Fact]
    public void LogFactory_writes_to_the_bottom_bar_and_RectangleHelper_to_the_trace()
    {
        using (var bar = new BottomWidget())
        {
            // The message goes to the BottomWidget created above, in green.
            LogFactory.AddLog数据加载完成();
            var labels = bar.Controls.OfType<StatusStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>());
            Assert.Contains(labels, l => l.Text == "数据加载完成" && l.ForeColor == Color.Green);
        }
        var text = new StringWriter();
        var listener = new TextWriterTraceListener(text);
        Trace.Listeners.Add(listener);
        RectangleHelper.Print(new Rectangle(1, 2, 3, 4), "区域");
        Trace.Listeners.Remove(listener);
        listener.Flush();
        // Print writes the label, a colon, then the rectangle's own ToString.
        Assert.Contains("区域:{X=1,Y=2,Width=3,Height=4}", text.ToString());
    }

    [Fact]
    public void LabelControlExtensions_WriteTipInfo_colours_by_type()
    {
        var label = new LabelControl();
        label.WriteTipInfo("请稍候", LabelColorType.BlueBack);
        Assert.Equal(Color.FromArgb(135, 200, 255), label.Appearance.BackColor);
        label.WriteTipInfo("注意", LabelColorType.YellowBack);
        Assert.Equal(Color.FromArgb(253, 203, 45), label.Appearance.BackColor);
        label.WriteTipInfo("其他", "none");
        // An unknown colour type keeps the previous back colour but still sets the text.
        Assert.Equal(Color.FromArgb(253, 203, 45), label.Appearance.BackColor);
        Assert.Equal("其他", label.Text);
        label.ClearInfo();
        Assert.Equal("", label.Text);
    }

    [Fact]
    public void MeasureHelper_converts_hundredths_of_an_inch_to_pixels_and_back()
    {
        // 100 hundredths of an inch give 192 pixels, 1.92 per hundredth. Zero gives 1, never 0
        // pixels.
        Assert.Equal(192, MeasureHelper.LM2Pixel(100));
        Assert.Equal(1, MeasureHelper.LM2Pixel(0));
        // Pixel2LM is the inverse: 192 pixels give 100 hundredths, within 6 decimals.
        Assert.Equal(100.0, MeasureHelper.Pixel2LM(192), 6);
        using (var form = new Form())
            Assert.True(MeasureHelper.MeasureString(form, "宽度", SystemFonts.DefaultFont).Width > 0);
    }

    [Fact]
    public void OpenFileDirectoryConf_reads_back_the_saved_folder()
    {
        var conf = OpenFileDirectoryConf.GetRef();
        Assert.True(conf.SaveDir("/data/导入"));
        Assert.Equal("/data/导入", conf.GetLastDirectory());
        // A second save replaces the first folder instead of keeping both.
        Assert.True(conf.SaveDir("/data/other"));
        Assert.Equal("/data/other", conf.GetLastDirectory());
    }

    [Fact]
    public void PrinterHelper_lists_the_installed_printers()
    {
        // test.sh installs one printer in its private print server.
        var printer = Environment.GetEnvironmentVariable("BACKEND_PRINTER")
            ?? throw new InvalidOperationException("BACKEND_PRINTER is not set: run the tests with bash test.sh");
        Assert.Contains(printer, PrinterHelper.GetPrintList());
    }

    [Fact]
    public void DesktopHelper_saves_a_shortcut_named_by_the_settings_file()
    {
        // Mono takes the desktop folder from XDG_DESKTOP_DIR.
        var desk = Path.Combine(Path.GetTempPath(), "desk" + Guid.NewGuid().ToString("N"));
        var old = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
        Directory.CreateDirectory(desk);
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desk);
        try
        {
            var target = Path.Combine(Path.GetTempPath(), "app", "app.exe");
            DesktopHelper.CreateDesktopShortCut(target);
            var lines = File.ReadAllLines(Path.Combine(desk, "数据采集.lnk"));
            // The shortcut is written as three text lines, with an empty Description.
            Assert.Equal(new[] { "TargetPath=" + target, "WorkingDirectory=" + Path.GetDirectoryName(target), "Description=" }, lines);
        }
        finally
        {
            // Restoring the old value keeps the desktop folder from leaking into other tests; a
            // null value removes the variable.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", old);
            Directory.Delete(desk, true);
        }
    }

    [Fact]
    public void SetPopTipText_shows_each_text_once_in_one_shared_tip_on_the_grandparent()
    {
        var target = new TextEdit { Location = new Point(250, 60) };
        var inner = new Panel { Size = new Size(400, 200) };
        var host = new Panel { Dock = DockStyle.Fill };
        inner.Controls.Add(target);
        host.Controls.Add(inner);
        // Tip pixels are told apart by brightness above 0.8.
        Func<Color, bool> light = c => c.GetBrightness() > 0.8f;
        using (FormsUi.Show(host))
        {
            Assert.True(target.SetPopTipText("必填项"));
            // The tip goes on host, the target's grandparent, not on the panel directly around the
            // target.
            var tip = host.Controls.OfType<BstPoptipBtn>().Single();
            var panel = tip.FlyoutPanelObj;
            Assert.True(FormsUi.ScreenPixels(panel, light) > 0);

            var text = "一段需要折行显示的较长提示文字，再加上一段需要折行显示的较长提示文字";
            Assert.True(target.SetPopTipText(text));
            // A second call reuses the same tip instead of adding another.
            Assert.Same(tip, host.Controls.OfType<BstPoptipBtn>().Single());
            Assert.Same(host, tip.OwnerControl);
            var label = panel.Controls.OfType<Label>().Single();
            // A long text is wrapped with '\n'; removing those restores it exactly.
            Assert.Equal(text, label.Text.Replace("\n", ""));
            int shown = FormsUi.ScreenPixels(panel, light);
            Assert.True(shown > 0);
            // Every light pixel in the panel belongs to the label, so nothing else is drawn in a
            // light colour.
            Assert.Equal(shown, FormsUi.ScreenPixels(label, light));
            // Another long text replaces the label, and a short one takes it away.
            Assert.True(target.SetPopTipText(text + "。"));
            Assert.Equal(text + "。", panel.Controls.OfType<Label>().Single().Text.Replace("\n", ""));
            Assert.True(target.SetPopTipText("必填项"));
            Assert.Empty(panel.Controls.OfType<Label>());
            // A Top beak returns false.
            Assert.False(target.SetPopTipText("提示", BeakPanelBeakLocation.Top));
        }
    }

    [Fact]
    public void MemoEditExtensions_split_join_and_take_drops()
    {
        var memo = new MemoEdit();
        memo.SetContentList(new List<string> { "a", "b" });
        memo.Text += "\r\n\r\n  c  ";
        // Blank lines are dropped and each entry is trimmed, so "  c  " comes back as "c".
        Assert.Equal(new[] { "a", "b", "c" }, memo.GetContentList());
        string got = null;
        memo.BindEvent_DragFile(f => f.EndsWith(".txt"), s => got = s);
        FormsUi.Raise(memo, "DragDrop", Drop("a.txt", "b.xlsx", Path.GetTempPath()));
        // The folder path passes although it does not end in ".txt", so folders skip the filter;
        // "b.xlsx" is still filtered out.
        Assert.Equal("a.txt," + Path.GetTempPath(), got);
    }

    [Fact]
    public async Task UIWaiting_hints_once_the_wait_outlasts_the_limit()
    {
        var hints = new List<string>();
        var watch = Stopwatch.StartNew();
        // The condition stays true for about 400 ms against a 100 ms limit, so the hint fires,
        // possibly more than once, always with the same text.
        await UIWaiting.WaitMiniSecondAsync(100, () => watch.ElapsedMilliseconds < 400, hints.Add);
        Assert.NotEmpty(hints);
        Assert.All(hints, h => Assert.Equal("当前线程无法进入UI任务队列中", h));
        watch.Restart();
        // Zero seconds must return at once, well under 500 ms.
        await UIWaiting.WaitSecondAsync(0);
        Assert.True(watch.ElapsedMilliseconds < 500);
    }

    [Fact]
    public void Small_helpers_split_keywords_bind_all_members_smooth_graphics_and_hit_rectangles()
    {
        Assert.True(RectangleHelper.InRectangle(new Rectangle(0, 0, 10, 10), Point.Empty));
        // The right edge is exclusive: x = 10 lies outside a rectangle 10 wide at 0.
        Assert.False(RectangleHelper.InRectangle(new Rectangle(0, 0, 10, 10), new Point(10, 5)));
        // Only spaces split keywords; a tab stays inside the keyword. null gives an empty list.
        Assert.Equal(new[] { "a", "b\tc" }, TextInputCondHelp.GetKeywordList(" a  b\tc "));
        Assert.Empty(TextInputCondHelp.GetKeywordList(null));
        // The flags must reach a private static method and a public instance property.
        Assert.NotNull(typeof(EditorsTests).GetMethod("Drop", BindingFlagsHelp.GetAllBindingFlags()));
        Assert.NotNull(typeof(MyComboItem).GetProperty("Text", BindingFlagsHelp.GetAllBindingFlags()));
        using (var bitmap = new Bitmap(4, 4))
        using (var g = Graphics.FromImage(bitmap))
        {
            g.SetGDIHigh2();
            Assert.Equal(System.Drawing.Drawing2D.SmoothingMode.AntiAlias, g.SmoothingMode);
            Assert.Equal(System.Drawing.Text.TextRenderingHint.ClearTypeGridFit, g.TextRenderingHint);
        }
    }

    [Fact]
    public void SkinConfig_lists_one_entry_per_hidden_skin_name_none_known_here()
    {
        // The list must keep exactly 32 entries.
        Assert.Equal(32, SkinConfig.SkinJson.Count);
    }

    [Fact]
    public void MyControlHelper_binds_lists_pumps_waits_and_measures_and_ClearAllItems_empties()
    {
        var items = new List<MyComboItem> { new MyComboItem("是", 1), new MyComboItem("否", 0) };
        var box = new ComboBox();
        var combo = new ComboBoxEdit();
        var list = new ListBoxControl();
        var plain = new ListBoxControl();
        plain.Items.AddRange(new object[] { "a", "b" });
        using (var form = FormsUi.Show(box, combo, list, plain))
        {
            MyControlHelper.SetDataSource(box, items);
            Assert.Equal(("是", (object)1), (box.Text, box.SelectedValue));
            MyControlHelper.SetDataSource(combo, items);
            // A second call replaces the items, so the count stays 2, and the first item is
            // selected.
            MyControlHelper.SetDataSource(combo, items);
            Assert.Equal((2, "是"), (combo.Properties.Items.Count, combo.Text));
            // null empties the items and the text.
            MyControlHelper.SetDataSource(combo, null);
            Assert.Equal((0, ""), (combo.Properties.Items.Count, combo.Text));
            MyControlHelper.SetDataSource(list, items);
            list.SelectedIndex = 1;
            Assert.Equal(("否", (object)0), (list.Text, list.SelectedValue));
            plain.ClearAllItems();
            Assert.Empty(plain.Items);

            int painted = 0;
            bool ran = false;
            form.Paint += (s, e) => painted++;
            form.BeginInvoke((Action)(() => ran = true));
            // DoEventsSafe must run both the queued BeginInvoke and a paint.
            MyControlHelper.DoEventsSafe();
            Assert.True(painted > 0 && ran);
            ran = false;
            var watch = Stopwatch.StartNew();
            form.BeginInvoke((Action)(() => ran = true));
            MyControlHelper.Wait(1);
            // Wait(1) lasts at least 1000 ms and keeps pumping messages, so the queued call still
            // runs.
            Assert.True(ran && watch.ElapsedMilliseconds >= 1000);
        }
        var font = SystemFonts.DefaultFont;
        Assert.True(MyControlHelper.MeasureText("宽宽宽宽", font).Width > MyControlHelper.MeasureText("宽", font).Width);
    }

    [Fact]
    public void PopupContainerEdit_SettingActions_run_on_popup_and_close_with_the_editor()
    {
        var edit = new PopupContainerEdit();
        edit.Properties.PopupControl = new Panel();
        var log = new List<object>();
        edit.Properties.SettingActions(o => log.Add("popup"), log.Add);
        using (FormsUi.Show(edit))
        {
            edit.ShowPopup();
            edit.ClosePopup();
        }
        // The close action receives the editor itself.
        Assert.Equal(new object[] { "popup", edit }, log);
    }

    [Fact]
    public void ProgressBarControlSetting_captions_the_percentage()
    {
        var bar = new ProgressBarControl();
        ProgressBarControlSetting.Setting(bar, "导入");
        bar.EditValue = 42;
        // The caption and the value are joined as "导入 42%". A null value shows 0%, while DBNull
        // falls back to Text.
        Assert.Equal("导入 42%", bar.DisplayText);
        bar.EditValue = null;
        Assert.Equal("导入 0%", bar.DisplayText);
        bar.EditValue = DBNull.Value;
        Assert.Equal(bar.Text, bar.DisplayText);
        Assert.Equal((1, false), (bar.Properties.Step, bar.Properties.PercentView));
    }

    [Fact]
    public void NotifyIconSetting_shows_the_form_again_on_double_click()
    {
        using (var icon = new NotifyIcon())
        using (var form = new Form())
        {
            NotifyIconSetting.Setting(icon, form, "");
            // The tray raises MouseDoubleClick through OnMouseDoubleClick.
            typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(icon, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
            // A double-click must show a form that was never shown before.
            Assert.True(form.Visible);
        }
    }
}
