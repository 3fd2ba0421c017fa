using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using Xunit;

// Shared by the Layout, Dialogs and Editors tests: forms under Xvfb, events raised as Windows Forms raises them.
static class FormsUi
{
    /// <summary>
    /// Uses a 640 by 480 form and pumps messages once so handles and layout exist. The caller
    /// disposes the form.
    /// </summary>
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
        // The lookup matches e's runtime type exactly, so a KeyEventArgs finds
        // OnKeyDown(KeyEventArgs). If no such method exists, GetMethod returns null and Invoke
        // throws NullReferenceException. Calling through the control runs any override in a
        // subclass.
        control.GetType().GetMethod("On" + name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null)
            .Invoke(control, new object[] { e });
    }

    // Runs the modal call; a timer hands the first form it opens to act, which must close it.
    public static T WhileModal<T>(Func<T> modal, Action<Form> act)
    {
        // Forms already open are noted, so the timer only picks up a form the modal call opened.
        var before = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Among the new visible forms, the last one in OpenForms is taken, which is the most
            // recently opened.
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && !before.Contains(o));
            if (form == null) return;
            // The timer stops before act runs, so act runs once even if it pumps messages itself.
            timer.Stop();
            act(form);
        };
        timer.Start();
        // The timer still fires inside the modal call's own message loop. If act never closes the
        // form, modal never returns. The timer is disposed even when modal throws.
        try { return modal(); } finally { timer.Dispose(); }
    }

    /// <summary>
    /// First throws when no Button has exactly this text.
    /// </summary>
    public static void Click(Form form, string text) =>
        form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();

    // Counts the pixels on screen inside the control that pass, once pending paints are done.
    public static int ScreenPixels(Control control, Func<Color, bool> pass)
    {
        // Five passes drain queued paints before the screen is read. The capture is of the real
        // screen, so whatever lies on top of the control is counted.
        for (int i = 0; i < 5; i++) Application.DoEvents();
        var r = control.RectangleToScreen(control.ClientRectangle);
        using (var shot = new Bitmap(r.Width, r.Height))
        {
            using (var g = Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            // Index i maps to x = i % width and y = i / width; with a width of 200, i = 450 is
            // pixel (50, 2).
            return Enumerable.Range(0, r.Width * r.Height).Count(i => pass(shot.GetPixel(i % r.Width, i / r.Width)));
        }
    }

    public static string ConsoleOf(Action act)
    {
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        // Console.Out is restored even if act throws, so later tests write to the real console.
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
        group = new LayoutControlGroup { Text = "分组", Name = "group1" };
        // The group is inserted below item1 at the root.
        group.InsertItem(lc.Root, null, InsertType.Bottom, null);
        item2 = group.AddItem("名称", edit2);
        item2.Name = "lciEdit2";
        form = FormsUi.Show(lc);
    }

    public void Dispose() => form.Dispose();

    static int Pixel(Control control, int x, int y)
    {
        using (var bitmap = new Bitmap(control.Width, control.Height))
        {
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            // Comparing ARGB integers ignores whether a Color was named or built from components,
            // which Color equality does not.
            return bitmap.GetPixel(x, y).ToArgb();
        }
    }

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
        // With Outside, edit2 leaves group1 and sits beside edit1 in Root, which leaves the group
        // empty.
        Assert.True(lc.SetControlPosition(edit2, edit1, InsertType.Right, EMoveTypeEx.Outside));
        Assert.Same(lc.Root, lc.GetLayoutItem(edit2).HostGroup);
        Assert.Same(lc.Root, lc.GetLayoutItem(edit1).HostGroup);
        Assert.Equal(0, group.Items.Count);

        // Inside needs a group: onto a plain item nothing moves.
        Assert.False(lc.SetControlPosition(edit1, edit2, InsertType.Bottom));
        // With a group as the target, the control moves inside that group.
        Assert.True(lc.SetControlPosition(edit1, group, InsertType.Bottom));
        Assert.Same(group, lc.GetLayoutItem(edit1).HostGroup);
        Assert.Same(lc.Root, lc.GetLayoutItem(edit2).HostGroup);
    }

    [Fact]
    public void PrintInfos_writes_the_tree_one_tab_per_level()
    {
        // RemoveEmptyEntries drops the empty piece after the final newline.
        var lines = FormsUi.ConsoleOf(() => lc.PrintInfos()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // Each nesting level adds one tab. Root is printed by its Name and the items by ToString.
        Assert.Equal(new[] { lc.Root.Name, "\t" + item1, "\tgroup1", "\t\t" + item2 }, lines);

        // Printing from a group starts that group at depth zero.
        lines = FormsUi.ConsoleOf(() => group.PrintInfos()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(new[] { group.ToString(), "\t" + item2 }, lines);
    }

    [Fact]
    public void RemoveControlEx_takes_out_the_item_and_its_control()
    {
        Assert.True(lc.RemoveControlEx(edit2));
        Assert.Null(lc.FindLayoutItemByControlNameEx("edit2"));
        Assert.DoesNotContain(edit2, lc.Controls.Cast<Control>());
        // A control that was already removed gives false.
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
        // With the flag, lciA reads PlciA (P followed by the item name), and lciB, having no
        // PlciB, keeps a null caption. Without the flag, the bare name lciB is read.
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
        // Only the combo is locked; the text edit edit1 stays editable.
        Assert.False(edit1.Properties.ReadOnly);
    }

    [Fact]
    public void SetLayoutItemVisible_hides_the_buttons_item_and_says_whether_it_has_one()
    {
        // This unrelated item must keep Always whatever happens to the button's item.
        var first = lc.Root.AddItem("", new TextEdit());
        var button = new SimpleButton();
        var item = lc.Root.AddItem("", button);
        Assert.True(button.SetLayoutItemVisible(lc, false));
        Assert.Equal(LayoutVisibility.Never, item.Visibility);
        Assert.Equal(LayoutVisibility.Always, first.Visibility);
        Assert.True(button.SetLayoutItemVisible(lc, true));
        Assert.Equal(LayoutVisibility.Always, item.Visibility);
        // A button with no item in lc returns false and changes nothing.
        Assert.False(new SimpleButton().SetLayoutItemVisible(lc, false));
        Assert.Equal(LayoutVisibility.Always, first.Visibility);
    }

    [Fact]
    public void Tab_pages_turn_within_bounds_and_hand_out_their_controls()
    {
        var tab = new XtraTabControl();
        var pages = new[] { tab.TabPages.Add("一"), tab.TabPages.Add("二"), tab.TabPages.Add("三") };
        var edit = new TextEdit();
        pages[1].Controls.Add(new Label());
        // Page 1 holds a Label before the TextEdit, so GetIfc has to pick by type, not by
        // position.
        pages[1].Controls.Add(edit);
        using (FormsUi.Show(tab))
        {
            Assert.True(tab.IsFirstPageEx());
            // On the first page, going back returns false and stays put.
            Assert.False(tab.GotoPreviousPageEx());
            Assert.True(tab.GotoNextPageEx());
            Assert.Same(edit, tab.GetIfc<TextEdit>());
            Assert.True(tab.GotoNextPageEx());
            Assert.False(tab.GotoNextPageEx());
            Assert.True(tab.IsLastPageEx());
            Assert.False(tab.IsFirstPageEx());
            Assert.Same(pages[2], tab.SelectedTabPage);
            // The last page has no TextEdit, but asking for page index 1 still finds it.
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
        // SetOffset adds 60 to each coordinate: (100, 50) becomes (160, 110).
        Assert.Equal(new Point(160, 110), f.Location);
        f.SetEscExist();
        f.Show();
        // Keys other than Escape leave the form open.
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
            // ActivatedAction already runs when the form is first shown.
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
        /// <summary>
        /// AutoInit takes one string, and ExeAutoInitIfDefined passes its argument through.
        /// </summary>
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
        // Null arguments call the parameterless GetType. A missing method yields the default
        // value, which is null here.
        Assert.Same(typeof(AutoInitForm), f.ExeMethodIfDefined<Type>("GetType", null));
        Assert.Null(f.ExeMethodIfDefined<string>("Missing", "x"));
    }

    [Fact]
    public void SetBackColorEx_fills_captions_and_SetBackImage_the_background()
    {
        item1.SetBackColorEx(Color.Red);
        // The pixel is sampled one pixel inside the item's top-left corner.
        Assert.Equal(Color.Red.ToArgb(), Pixel(lc, item1.Bounds.X + 1, item1.Bounds.Y + 1));
        var space = new EmptySpaceItem();
        space.SetBackColorEx(Color.Green);
        Assert.Equal(Color.Green, space.AppearanceItemCaption.BackColor);
        using (var image = new Bitmap(4, 4))
        {
            using (var g = Graphics.FromImage(image)) g.Clear(Color.Blue);
            lc.SetBackImage(image);
            Assert.Equal(Color.Blue.ToArgb(), Pixel(lc, lc.Width - 3, lc.Height - 3));
            // Passing null removes the background image again.
            lc.SetBackImage(null);
            Assert.NotEqual(Color.Blue.ToArgb(), Pixel(lc, lc.Width - 3, lc.Height - 3));
        }
    }

    [Fact]
    public void DoLockedTask_holds_layout_button_and_editor_until_the_work_ends()
    {
        LayoutControlItem added = null, later = null;
        var button = new SimpleButton();
        var buttonEdit = new ButtonEdit();
        form.Controls.AddRange(new Control[] { button, buttonEdit });
        // Inside the locked action, the new item's Bounds stay empty, and layout is only
        // calculated once the action ends.
        lc.DoLockedTask(() => { added = lc.Root.AddItem("新", new TextEdit()); Assert.Equal(Rectangle.Empty, added.Bounds); });
        Assert.NotEqual(Rectangle.Empty, added.Bounds);
        button.DoLockedTask(() => Assert.False(button.Enabled));
        Assert.True(button.Enabled);
        buttonEdit.DoLockedTask(() => Assert.True(buttonEdit.Properties.IsLoading));
        Assert.False(buttonEdit.Properties.IsLoading);

        // Async: held across the await; a button disabled before stays disabled.
        var old = System.Threading.SynchronizationContext.Current;
        // The Windows Forms context makes continuations after the await come back on this thread
        // through DoEvents, so controls are touched only here. The old context is restored in
        // finally.
        System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            // The gate keeps all four tasks pending until SetResult.
            var gate = new TaskCompletionSource<bool>();
            var off = new SimpleButton { Enabled = false };
            var all = Task.WhenAll(
                lc.DoLockedTaskAsync(() => { later = lc.Root.AddItem("后", new TextEdit()); return gate.Task; }),
                button.DoLockedTaskAsync(() => gate.Task),
                off.DoLockedTaskAsync(() => gate.Task),
                buttonEdit.DoLockedTaskAsync(() => gate.Task));
            Application.DoEvents();
            Assert.Equal(Rectangle.Empty, later.Bounds);
            Assert.False(button.Enabled);
            Assert.True(buttonEdit.Properties.IsLoading);
            gate.SetResult(true);
            // Continuations need the message pump, so it is pumped for up to two seconds.
            for (var watch = System.Diagnostics.Stopwatch.StartNew(); !all.IsCompleted && watch.ElapsedMilliseconds < 2000;) Application.DoEvents();
            Assert.True(all.IsCompleted);
            Assert.NotEqual(Rectangle.Empty, later.Bounds);
            Assert.True(button.Enabled);
            // A button disabled before the task stays disabled, so the lock restores the earlier
            // state instead of forcing Enabled on.
            Assert.False(off.Enabled);
            Assert.False(buttonEdit.Properties.IsLoading);
        }
        finally { System.Threading.SynchronizationContext.SetSynchronizationContext(old); }
    }

    [Fact]
    public void Tab_settings_put_close_buttons_on_even_pages_and_hide_or_show_headers()
    {
        var tab = new XtraTabControl();
        var pages = Enumerable.Range(0, 4).Select(i => tab.TabPages.Add("页" + i)).ToArray();
        XtraTabControlSetting.Setting(tab, false);
        Assert.All(pages, p => Assert.Equal(DefaultBoolean.Default, p.ShowCloseButton));
        XtraTabControlSetting.Setting(tab);
        // Page 0 stays Default, odd pages get False, and page 2 gets True.
        Assert.Equal(new[] { DefaultBoolean.Default, DefaultBoolean.False, DefaultBoolean.True, DefaultBoolean.False }, pages.Select(p => p.ShowCloseButton).ToArray());

        var tabs = new TabControl { Size = new Size(300, 200) };
        tabs.TabPages.Add("一");
        using (FormsUi.Show(tabs))
        {
            // The header position and tab width are taken before hiding so they can be compared
            // after.
            int top = tabs.DisplayRectangle.Y, width = tabs.GetTabRect(0).Width;
            TabControlSetting.HidTabOption(tabs);
            Assert.True(tabs.DisplayRectangle.Y < top);
            Assert.Equal(0, tabs.GetTabRect(0).Width);
            // Mono keeps the empty ItemSize's zero height; the width sizes to the text again.
            TabControlSetting.ShowTabOption(tabs);
            Assert.Equal(width, tabs.GetTabRect(0).Width);
        }
    }

    [Fact]
    public void FormExtensions_run_actions_on_a_bare_Enter_on_activation_and_after_the_first_show()
    {
        var log = new List<string>();
        using (var f = new Form())
        {
            f.SettingEnterAction(() => log.Add("enter"));
            f.ActivatedAction(() => log.Add("activated"));
            f.FirstShownAction(() => log.Add("shown " + f.Visible));
            f.Show();
            Application.DoEvents();
            Assert.Contains("shown True", log);
            log.Clear();
            FormsUi.Raise(f, "Activated", EventArgs.Empty);
            FormsUi.Raise(f, "Activated", EventArgs.Empty);
            Assert.Equal(new[] { "activated", "activated" }, log);
            log.Clear();
            var enter = new KeyEventArgs(Keys.Enter);
            // Enter with Shift does not count as a bare Enter and runs nothing.
            FormsUi.Raise(f, "KeyDown", new KeyEventArgs(Keys.Enter | Keys.Shift));
            FormsUi.Raise(f, "KeyDown", enter);
            Assert.Equal(new[] { "enter" }, log);
            // The bare Enter is marked handled, and KeyPreview is on so the form sees keys before
            // its child controls.
            Assert.True(enter.Handled && f.KeyPreview);
        }
    }

    [Fact]
    public void FormExtensions_size_the_form_from_the_screen_and_save_the_size()
    {
        var screen = Screen.PrimaryScreen;
        using (var f = new Form { Size = new Size(400, 300) })
        {
            f.SetFormSize(50, 30);
            // SetFormSize adds 50 to the width and 30 to the height, so 400 by 300 becomes 450 by
            // 330, centred on the full screen bounds.
            Assert.Equal(new Rectangle((screen.Bounds.Width - 450) / 2, (screen.Bounds.Height - 330) / 2, 450, 330), f.Bounds);
            f.SetRecommendSize("主窗体");
            int width = (int)(screen.WorkingArea.Width * 0.8);
            // Both sides come from the working-area width: a width of 1280 gives 1024 by 901 (1280
            // × 0.8 × 0.88 = 901.12, truncated).
            Assert.Equal(new Size(width, (int)(screen.WorkingArea.Width * 0.8 * 0.88)), f.Size);
            Assert.Equal(("主窗体", FormStartPosition.CenterScreen), (f.Text, f.StartPosition));
            // The file is the given name plus ".txt" in the startup folder, and it is deleted even
            // if the assertion fails.
            var file = Path.Combine(Application.StartupPath, "尺寸.txt");
            try
            {
                f.SaveRecommendSize("尺寸");
                Assert.Contains($"form.Width = 假如宽度为:{width};", File.ReadAllText(file));
            }
            finally { File.Delete(file); }
        }
    }

    /// <summary>
    /// A delta of 120 is one wheel notch, and the sign gives the direction.
    /// </summary>
    static MouseEventArgs Wheel(int delta) => new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta);

    [Fact]
    public void Mouse_wheel_on_the_form_or_flow_panel_scrolls_the_scrollable_control()
    {
        var scroll = new XtraScrollableControl { Size = new Size(200, 100) };
        scroll.Controls.Add(new Panel { Size = new Size(100, 1000) });
        var flow = new FlowLayoutPanel();
        using (var f = FormsUi.Show(scroll, flow))
        {
            FormSetting.SetMouseWhellToScrollableControl(f, scroll);
            FlowLayoutPanelSetting.Setting(flow, scroll);
            Assert.Equal((DockStyle.Fill, FlowDirection.LeftToRight, true), (flow.Dock, flow.FlowDirection, flow.AutoScroll));
            FormsUi.Raise(f, "MouseWheel", Wheel(-120));
            FormsUi.Raise(flow, "MouseWheel", Wheel(-120));
            // Each event moves the scroll by 10 whatever its delta, and events from the form and
            // from the flow panel both count. Two downward events give 20, and -40 moves as far as
            // -120.
            Assert.Equal(20, scroll.VerticalScroll.Value);
            FormsUi.Raise(flow, "MouseWheel", Wheel(120));
            Assert.Equal(10, scroll.VerticalScroll.Value);
            FormsUi.Raise(f, "MouseWheel", Wheel(-40));
            FormsUi.Raise(flow, "MouseWheel", Wheel(-40));
            Assert.Equal(30, scroll.VerticalScroll.Value);
            for (int i = 0; i < 5; i++) FormsUi.Raise(f, "MouseWheel", Wheel(120));
            // Five upward events from 30 stop at 0 instead of going negative.
            Assert.Equal(0, scroll.VerticalScroll.Value);
        }
    }
}
