using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using Xunit;

// Shared by the Layout, Dialogs and Editors tests: forms under Xvfb, events raised as Windows Forms raises them.
static class FormsUi
{
    public static Form Show(params Control[] controls)
    {
        var form = new Form { Size = new Size(640, 480) };
        form.Controls.AddRange(controls);
        form.Show();
        Application.DoEvents();
        return form;
    }

    // Calls the control's protected On<name>(e), which raises the event <name>.
    public static void Raise(Control control, string name, EventArgs e)
    {
        control.GetType().GetMethod("On" + name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null)
            .Invoke(control, new object[] { e });
    }

    // Runs the modal call; a timer hands the first form it opens to act, which must close it.
    public static T WhileModal<T>(Func<T> modal, Action<Form> act)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && !before.Contains(o));
            if (form == null) return;
            timer.Stop();
            act(form);
        };
        timer.Start();
        try { return modal(); } finally { timer.Dispose(); }
    }

    public static void Click(Form form, string text) =>
        form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();

    public static string ConsoleOf(Action act)
    {
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { act(); } finally { Console.SetOut(old); }
        return text.ToString();
    }
}

[Collection("WinForms")]
public class LayoutTests : IDisposable
{
    readonly LayoutControl lc = new LayoutControl { Dock = DockStyle.Fill };
    readonly TextEdit edit1 = new TextEdit { Name = "edit1" }, edit2 = new TextEdit { Name = "edit2" };
    readonly LayoutControlItem item1, item2;
    readonly LayoutControlGroup group;
    readonly Form form;

    // Root > [item1(edit1), group1 > [item2(edit2)]]
    public LayoutTests()
    {
        item1 = lc.Root.AddItem("编号", edit1);
        item1.Name = "lciEdit1";
        group = lc.Root.AddGroup("分组");
        group.Name = "group1";
        item2 = group.AddItem("名称", edit2);
        item2.Name = "lciEdit2";
        form = FormsUi.Show(lc);
    }

    public void Dispose() => form.Dispose();

    [Fact]
    public void Find_walks_nested_groups_by_item_or_control_name()
    {
        Assert.Same(item2, lc.FindLayoutItemEx<LayoutControlItem>("lciEdit2"));
        Assert.Same(group, lc.FindLayoutItemEx<LayoutControlGroup>("group1"));
        Assert.Null(lc.FindLayoutItemEx<LayoutControlItem>("none"));
        Assert.Same(item2, lc.FindLayoutItemByControlNameEx("edit2"));
        Assert.Same(item2, lc.GetLayoutItem(edit2));
        Assert.Same(edit2, lc.FindControlEx<TextEdit>("edit2"));
        Assert.Null(lc.FindControlEx<SimpleButton>("edit2"));
        Assert.Same(item2, group.GetLayoutItemInGroup(edit2));
        Assert.Null(lc.Root.GetLayoutItemInGroup(edit2));
    }

    [Fact]
    public void SetControlPosition_moves_the_first_control_beside_or_into_the_target()
    {
        Assert.True(lc.SetControlPosition(edit2, edit1, InsertType.Right, EMoveTypeEx.Outside));
        Assert.Same(lc.Root, lc.GetLayoutItem(edit2).HostGroup);
        Assert.Same(lc.Root, lc.GetLayoutItem(edit1).HostGroup);
        Assert.Equal(0, group.Items.Count);

        // Inside needs a group: onto a plain item nothing moves.
        Assert.False(lc.SetControlPosition(edit1, edit2, InsertType.Bottom));
        Assert.True(lc.SetControlPosition(edit1, group, InsertType.Bottom));
        Assert.Same(group, lc.GetLayoutItem(edit1).HostGroup);
        Assert.Same(lc.Root, lc.GetLayoutItem(edit2).HostGroup);
    }

    [Fact]
    public void PrintInfos_writes_the_tree_one_tab_per_level()
    {
        var lines = FormsUi.ConsoleOf(() => lc.PrintInfos()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(new[] { lc.Root.Name, "\t" + item1, "\tgroup1", "\t\t" + item2 }, lines);

        lines = FormsUi.ConsoleOf(() => group.PrintInfos()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(new[] { group.ToString(), "\t" + item2 }, lines);
    }

    [Fact]
    public void RemoveControlEx_takes_out_the_item_and_its_control()
    {
        Assert.True(lc.RemoveControlEx(edit2));
        Assert.Null(lc.FindLayoutItemByControlNameEx("edit2"));
        Assert.DoesNotContain(edit2, lc.Controls.Cast<Control>());
        Assert.False(lc.RemoveControlEx(edit2));
    }

    [Fact]
    public void LayoutControlSetting_takes_captions_from_the_data_source_and_locks_editors()
    {
        var captions = new LayoutControl();
        var a = captions.Root.AddItem("A");
        a.Name = "lciA";
        var b = captions.Root.AddItem("B");
        b.Name = "lciB";
        captions.DataSource = new { Uid = "P", PlciA = "编号：", lciB = "名称：" };
        using (FormsUi.Show(captions))
        {
            captions.Focus();
            LayoutControlSetting.Setting(captions, true);
            Assert.Equal("编号：", a.Text);
            Assert.Null(b.Text);
            LayoutControlSetting.Setting(captions);
            Assert.Equal("名称：", b.Text);
        }

        var combo = new ComboBoxEdit { Name = "combo" };
        lc.Root.AddItem("状态", combo);
        LayoutControlSetting.SettingReadOnly(lc);
        Assert.True(combo.Properties.ReadOnly);
        Assert.False(edit1.Properties.ReadOnly);
    }

    [Fact]
    public void SetLayoutItemVisible_hides_the_buttons_item_and_says_whether_it_has_one()
    {
        var button = new SimpleButton { Name = "save" };
        var item = lc.Root.AddItem("", button);
        Assert.True(button.SetLayoutItemVisible(lc, false));
        Assert.Equal(LayoutVisibility.Never, item.Visibility);
        Assert.True(button.SetLayoutItemVisible(lc, true));
        Assert.Equal(LayoutVisibility.Always, item.Visibility);
        Assert.False(new SimpleButton { Name = "other" }.SetLayoutItemVisible(lc, true));
    }

    [Fact]
    public void Tab_pages_turn_within_bounds_and_hand_out_their_controls()
    {
        var tab = new XtraTabControl();
        var pages = new[] { tab.TabPages.Add("一"), tab.TabPages.Add("二"), tab.TabPages.Add("三") };
        var edit = new TextEdit();
        pages[1].Controls.Add(new Label());
        pages[1].Controls.Add(edit);
        using (FormsUi.Show(tab))
        {
            Assert.True(tab.IsFirstPageEx());
            Assert.False(tab.GotoPreviousPageEx());
            Assert.True(tab.GotoNextPageEx());
            Assert.Same(edit, tab.GetIfc<TextEdit>());
            Assert.True(tab.GotoNextPageEx());
            Assert.False(tab.GotoNextPageEx());
            Assert.True(tab.IsLastPageEx());
            Assert.False(tab.IsFirstPageEx());
            Assert.Same(pages[2], tab.SelectedTabPage);
            Assert.Null(tab.GetIfc<TextEdit>());
            Assert.Same(edit, tab.GetIfc<TextEdit>(1));

            Assert.True(tab.GetTabHeaderVisibleEx());
            tab.SetTabHeaderVisibleEx(false);
            Assert.False(tab.GetTabHeaderVisibleEx());
        }
    }

    [Fact]
    public void XtraForm_SetOffset_moves_it_and_SetEscExist_closes_it_on_Escape()
    {
        var f = new XtraForm { StartPosition = FormStartPosition.Manual, Location = new Point(100, 50) };
        f.SetOffset();
        Assert.Equal(new Point(160, 110), f.Location);
        f.SetEscExist();
        f.Show();
        FormsUi.Raise(f, "KeyDown", new KeyEventArgs(Keys.A));
        Assert.True(f.Visible);
        FormsUi.Raise(f, "KeyDown", new KeyEventArgs(Keys.Escape));
        Assert.False(f.Visible);
    }

    [Fact]
    public void KeyPressBinder_runs_the_action_of_each_key_and_on_activation()
    {
        var log = new List<string>();
        using (var f = new XtraForm())
        {
            new KeyPressBinder(f)
            {
                EnterAction = () => log.Add("enter"),
                EscAction = () => log.Add("esc"),
                OtherAction = e => log.Add(e.KeyChar.ToString()),
                ActivatedAction = () => log.Add("activated"),
            };
            f.Show();
            Application.DoEvents();
            Assert.Contains("activated", log);
            log.Clear();
            foreach (var c in "\r\u001ba")
                FormsUi.Raise(f, "KeyPress", new KeyPressEventArgs(c));
            Assert.Equal(new[] { "enter", "esc", "a" }, log);
        }
    }

    class AutoInitForm : XtraForm
    {
        public string Got;
        public void AutoInit(string man) => Got = man;
    }

    [Fact]
    public void FormExtensions_HasMethod_finds_and_runs_AutoInit_only_when_defined()
    {
        var f = new AutoInitForm();
        Assert.True(f.IsDefinedMethod("AutoInit"));
        Assert.False(f.IsDefinedMethod("Missing"));
        Assert.True(f.ExeAutoInitIfDefined("全部"));
        Assert.Equal("全部", f.Got);
        Assert.False(new XtraForm().ExeAutoInitIfDefined());
    }
}
