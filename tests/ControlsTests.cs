using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// Tests in the same xUnit collection never run in parallel, so these controls are always created,
/// shown and pumped one test at a time.
/// </summary>
[Collection("WinForms")]
public class ControlsTests
{
    /// <summary>
    /// Renders the control at its current size through DrawToBitmap, so pixel checks see what the
    /// control paints without reading the screen. The caller owns the bitmap and must dispose it.
    /// </summary>
    static Bitmap Snap(Control control)
    {
        var bitmap = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
        return bitmap;
    }

    /// <summary>
    /// Compares colours as packed ARGB ints because Color.Equals also compares names: Color.Red
    /// never equals a colour read back from a pixel.
    /// </summary>
    static int Argb(Control control, int x, int y)
    {
        using (var bitmap = Snap(control)) return bitmap.GetPixel(x, y).ToArgb();
    }

    // Pumps messages until done() holds or two seconds have passed.
    static void PumpUntil(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        // Sleeping 10 ms keeps the loop from spinning. On timeout it returns silently, so every
        // caller asserts the condition again afterwards.
        while (!done() && watch.ElapsedMilliseconds < 2000) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    [Fact]
    public void BstControlBase_paints_its_fill_and_rounded_border()
    {
        // On a 100x60 box, pixel 1,30 lies inside the 2-pixel left border halfway down, where a
        // radius of 8 has no effect. Pixel 0,0 lies outside the rounded corner, so the BackColor
        // shows there.
        var box = new BstControlBase { Size = new Size(100, 60), BackColor = Color.White, BorderColor = Color.Red, BorderWidth = 2, FillColor = Color.Blue, RadiusSize = 8 };
        using (FormsUi.Show(box))
        {
            Assert.Equal(Color.Red.ToArgb(), Argb(box, 1, 30));
            Assert.Equal(Color.Blue.ToArgb(), Argb(box, 50, 30));
            Assert.Equal(Color.White.ToArgb(), Argb(box, 0, 0));

            // Without rounding, the corner pixel 1,1 falls on the border.
            box.IsRadius = false;
            Assert.Equal(Color.Red.ToArgb(), Argb(box, 1, 1));
            // Transparent, Empty and a fill equal to BackColor must all leave the interior showing
            // the background.
            foreach (var none in new[] { Color.Transparent, Color.Empty, Color.White })
            {
                box.FillColor = none;
                Assert.Equal(Color.White.ToArgb(), Argb(box, 50, 30));
            }
            box.IsShowBorder = false;
            Assert.Equal(Color.White.ToArgb(), Argb(box, 1, 30));
        }
        // Disposing what FormsUi.Show returns must also dispose the controls it showed.
        Assert.True(box.IsDisposed);
    }

    [Fact]
    public void Lines_draw_where_their_properties_say()
    {
        var color = new ColorHLine { Size = new Size(100, 10), BackColor = Color.White, LineColor = Color.Red };
        var h = new HLine { Size = new Size(100, 30), BackColor = Color.White, Offset = 12, X0 = 10, X1 = 20 };
        var v = new VLine { Size = new Size(30, 100), BackColor = Color.White, Offset = 5, Y0 = 10, Y1 = 20 };
        var dot = new DotLine { Size = new Size(100, 10), BackColor = Color.White, ForeColor = Color.Black };
        using (FormsUi.Show(color, h, v, dot))
        {
            int dark = SystemColors.ControlDark.ToArgb(), white = Color.White.ToArgb();
            // The coloured line sits on the middle row of a 10-pixel-high control (y 5), not at y
            // 2.
            Assert.Equal(Color.Red.ToArgb(), Argb(color, 50, 5));
            Assert.Equal(white, Argb(color, 50, 2));
            // The line is expected only between x 10 and width minus 20 (10..80 here), so x 5 and
            // x 85 stay white. Row 20 is off the line drawn at Offset 12.
            Assert.Equal(new[] { white, dark, white, white }, new[] { Argb(h, 5, 12), Argb(h, 50, 12), Argb(h, 85, 12), Argb(h, 50, 20) });
            // This is the same check turned vertical: Y0 10 and Y1 20 bound the line along y, and
            // x 15 is off the column at Offset 5.
            Assert.Equal(new[] { white, dark, white, white }, new[] { Argb(v, 5, 5), Argb(v, 5, 50), Argb(v, 5, 85), Argb(v, 15, 50) });
            using (var bitmap = Snap(dot))
            {
                // Between 20 and 80 black pixels out of 100 means the line is dotted: neither
                // missing nor solid.
                int black = Enumerable.Range(0, 100).Count(x => bitmap.GetPixel(x, 5).ToArgb() == Color.Black.ToArgb());
                Assert.InRange(black, 20, 80);
            }
        }
    }

    [Fact]
    public void StepViewer_colours_steps_before_at_and_after_the_current_one()
    {
        var steps = new StepViewer { Size = new Size(300, 60), BackColor = Color.White, CurrentStep = 2 };
        steps.ListDataSource = new List<StepEntity> { new StepEntity(1, "填写", ""), new StepEntity(2, "确认", ""), new StepEntity(3, "完成", "") };
        using (FormsUi.Show(steps))
        {
            // Samples each node centre of a 300-wide strip split in three (x 50, 150, 250) on row
            // 16.
            Func<int[]> nodes = () => { using (var b = Snap(steps)) return new[] { 50, 150, 250 }.Select(x => b.GetPixel(x, 16).ToArgb()).ToArray(); };
            var before = nodes();
            // Adding white and subtracting one counts the distinct non-white colours. The three
            // nodes must have three different colours, and none of them may be white.
            Assert.Equal(3, before.Concat(new[] { Color.White.ToArgb() }).Distinct().Count() - 1);
            Assert.Equal(3, steps.NextStep());
            var after = nodes();
            // After the move, step 2 takes the colour step 1 had before, and step 3 takes the
            // colour step 2 had.
            Assert.Equal(new[] { before[0], before[0], before[1] }, after);
            Assert.Equal(2, steps.PreStep());
        }
    }

    [Fact]
    public void DateEditEx_raises_BtnClick_and_frames_in_the_hover_colour()
    {
        var date = new DateEditEx { Size = new Size(120, 30) };
        object sender = null;
        date.BtnClick += (s, e) => sender = s;
        using (FormsUi.Show(date))
        {
            var edit = date.DateEditControl;
            edit.PerformClick(edit.Properties.Buttons[0]);
            // Closes the popup if the click opened it, so it does not stay open for the later
            // pixel reads.
            if (edit.IsPopupOpen) edit.ClosePopup();
            Assert.Same(date, sender);
            int line = Color.FromArgb(0, 139, 192).ToArgb();
            // Pixel 0,15 is the left frame edge halfway down the 30-pixel-high control.
            Assert.Equal(line, Argb(date, 0, 15));

            // A hover has no effect until EnabledMouseEffect is set.
            FormsUi.Raise(edit, "MouseEnter", EventArgs.Empty);
            Assert.Equal(line, date.CurPenColor.ToArgb());
            date.EnabledMouseEffect = true;
            FormsUi.Raise(edit, "MouseEnter", EventArgs.Empty);
            Assert.Equal(Color.FromArgb(203, 232, 246).ToArgb(), Argb(date, 0, 15));
            FormsUi.Raise(edit, "MouseLeave", EventArgs.Empty);
            Assert.Equal(line, Argb(date, 0, 15));
        }
    }

    [Fact]
    public void SpinEditEx_and_LineEditEx_raise_their_events_with_themselves_as_sender()
    {
        var spin = new SpinEditEx();
        var line = new LineEditEx { Size = new Size(200, 40), LineColor = Color.Red };
        var got = new List<string>();
        spin.BtnClick += (s, e) => got.Add("spin click " + (s == spin));
        spin.Leave += (s, e) => got.Add("spin leave " + (s == spin));
        spin.Validating += (s, e) => got.Add("spin valid " + (s == spin));
        line.BtnClick += (s, e) => got.Add("line click " + (s == line));
        line.Leave += (s, e) => got.Add("line leave " + (s == line));
        line.Validating += (s, e) => got.Add("line valid " + (s == line));
        using (FormsUi.Show(spin, line))
        {
            foreach (Control edit in new Control[] { spin.SpinEditControl, line.TextEditControl })
            {
                // The 'a' key must not raise BtnClick, but Enter and Click each must. That gives
                // two clicks per editor in the expected list.
                FormsUi.Raise(edit, "KeyPress", new KeyPressEventArgs('a'));
                FormsUi.Raise(edit, "KeyPress", new KeyPressEventArgs('\r'));
                FormsUi.Raise(edit, "Click", EventArgs.Empty);
                // The spin editor's outer Leave follows LostFocus, while the text editor's follows
                // Leave.
                FormsUi.Raise(edit, edit == spin.SpinEditControl ? "LostFocus" : "Leave", EventArgs.Empty);
                FormsUi.Raise(edit, "Validating", new CancelEventArgs());
            }
            Assert.Equal(new[] { "spin click True", "spin click True", "spin leave True", "spin valid True",
                "line click True", "line click True", "line leave True", "line valid True" }, got);

            // The editor leaves the frame free, and a partial repaint still frames the whole control.
            spin.LineColor = Color.Red;
            // The editor is inset 2 pixels at the sides and 1 at the top and bottom, so the frame
            // stays visible.
            Assert.Equal(new Rectangle(2, 1, spin.Width - 4, spin.Height - 2), spin.SpinEditControl.Bounds);
            using (var b = new Bitmap(spin.Width, spin.Height))
            using (var g = Graphics.FromImage(b))
            {
                // The clip rectangle does not reach x 0, yet the frame pixel must still be
                // painted. Pixel 20,10 stays fully transparent (0) because nothing else is drawn
                // into the blank bitmap.
                FormsUi.Raise(spin, "Paint", new PaintEventArgs(g, new Rectangle(20, 5, 10, 10)));
                Assert.Equal(new[] { Color.Red.ToArgb(), 0 }, new[] { b.GetPixel(0, 10).ToArgb(), b.GetPixel(20, 10).ToArgb() });
            }

            line.SetIdeaHeight();
            // On a 200x40 control, SetIdeaHeight leaves a 1-pixel frame on every side.
            Assert.Equal(new Rectangle(1, 1, 198, 38), line.TextEditControl.Bounds);
            Assert.Equal(Color.Red.ToArgb(), Argb(line, 0, 20));
        }
    }

    [Fact]
    public void Image_buttons_swap_images_and_click()
    {
        // Separate bitmaps let Assert.Same tell which image is currently shown.
        Image normal = new Bitmap(4, 4), hover = new Bitmap(4, 4), pressed = new Bitmap(4, 4);
        var nav = new NavImageControl { DefaultImage = normal, HoveredImage = hover };
        var a = new StatusImageControl { DefaultImage = normal, HoveredImage = hover, PressedImage = pressed };
        var b = new StatusImageControl { DefaultImage = normal, HoveredImage = hover, PressedImage = pressed };
        var got = new List<string>();
        nav.BtnClick += (s, e) => got.Add("nav " + (s == nav));
        // Both buttons share one handler, and the group keeps at most one of them checked.
        StatusImageControlGroup.SetSameGroup((s, e) => got.Add(s == b ? "b" : "a"), a, b);
        b.ClearSessionAction = () => got.Add("b cleared");
        using (FormsUi.Show(nav, a, b))
        {
            FormsUi.Raise(nav.PictureEdit, "MouseEnter", EventArgs.Empty);
            Assert.Same(hover, nav.PictureEdit.Image);
            FormsUi.Raise(nav.PictureEdit, "MouseLeave", EventArgs.Empty);
            Assert.Same(normal, nav.PictureEdit.Image);
            FormsUi.Raise(nav.PictureEdit, "Click", EventArgs.Empty);

            b.PerformClick();
            Assert.True(b.Checked && !a.Checked);
            a.PerformClick();
            Assert.True(a.Checked && !b.Checked);
            // Clicking a after b runs b's ClearSessionAction before a's handler.
            Assert.Equal(new[] { "nav True", "b", "b cleared", "a" }, got);
        }
    }

    [Fact]
    public void StatusButton_raises_BtnClick_when_its_link_is_clicked()
    {
        var button = new StatusButton { ButtonText = "启用" };
        int clicks = 0;
        button.BtnClick += (s, e) => clicks++;
        using (FormsUi.Show(button))
        {
            // The click is raised on the single hyperlink label inside the button, not on the
            // button itself.
            FormsUi.Raise(button.Controls.OfType<HyperlinkLabelControl>().Single(), "Click", EventArgs.Empty);
            Assert.Equal(1, clicks);
        }
    }

    [Fact]
    public void BstDateTime_joins_the_date_of_one_editor_with_the_time_of_the_other()
    {
        var set = new BstDateTime { BestDateTime = new DateTime(2024, 5, 6, 7, 8, 9) };
        var fresh = new BstDateTime();
        using (FormsUi.Show(set, fresh))
        {
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), set.BestDateTime);
            Assert.Equal("2024-05-06 07:08:09", set.ToString());
            var edits = set.Controls.OfType<BaseEdit>().ToList();
            // The date editor holds only the date part, and the time editor only the time of day.
            Assert.Equal(new DateTime(2024, 5, 6), edits.OfType<DateEdit>().Single().DateTime);
            Assert.Equal(new TimeSpan(7, 8, 9), edits.OfType<TimeEdit>().Single().Time.TimeOfDay);
            // An unset control defaults to the current time. The one-minute window allows for how
            // long the test takes to run.
            Assert.InRange(fresh.BestDateTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }
        Assert.True(set.IsDisposed);
    }

    [Fact]
    public void BstPoptipBtn_shows_four_characters_of_a_beak_tip_inside_it()
    {
        var tip = new BstPoptipBtn();
        using (FormsUi.Show(tip))
        {
            Assert.True(tip.SetPopTipText("请输入客户名", DevExpress.Utils.BeakPanelBeakLocation.Left));
            // The text shown is the first four characters of the tip.
            Assert.Equal("请输入客", tip.Text);
            Assert.Equal(DevExpress.Utils.BeakPanelBeakLocation.Left, tip.FlyoutPanelObj.OptionsBeakPanel.BeakLocation);
            int dark = FormsUi.ScreenPixels(tip, c => c.GetBrightness() < 0.3f);
            // At least one dark pixel but no more than a quarter of the area: the tip is drawn but
            // does not fill the control.
            Assert.InRange(dark, 1, tip.Width * tip.Height / 4);
        }
    }

    [Fact]
    public void BottomWidget_shows_version_log_vip_time_and_keeps_the_office_url()
    {
        var bar = new BottomWidget { VersionStr = "1.2.3", LogMsg = "就绪", VipEndTime = "2030-01-01", OfficeUrl = "http://127.0.0.1/" };
        using (FormsUi.Show(bar))
        {
            var items = bar.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().ToList();
            Func<string, ToolStripItem> item = t => items.Single(i => i.Text == t);
            Assert.True(item("1.2.3").Visible && item("2030-01-01").Visible);
            Assert.Equal("http://127.0.0.1/", bar.OfficeUrl);
            Assert.Contains(items, i => i.Text == "访问官网" && ((ToolStripStatusLabel)i).IsLink);
            // The log item is looked up once, so SetLog is checked to change that same item rather
            // than add a new one.
            var log = item("就绪");
            bar.SetLog("出错了", Color.Red);
            Assert.Equal("出错了", log.Text);
            Assert.Equal(Color.Red, log.ForeColor);
        }
        Assert.True(bar.IsDisposed);
    }

    [Fact]
    public void ColorPicker_opens_its_popup_and_applies_border_and_more_colours()
    {
        var picker = new ColorPicker { TargetColor = Color.Red, HasInnerBorder = false, ShowMoreColorsButton = false };
        using (FormsUi.Show(picker))
        {
            var edit = picker.Controls.OfType<ColorPickEdit>().Single();
            Assert.False(picker.HasInnerBorder);
            Assert.False(edit.Properties.ShowMoreColorsButton);
            picker.HasInnerBorder = true;
            Assert.True(picker.HasInnerBorder);
            // Closing the popup without choosing anything leaves TargetColor unchanged.
            picker.Controls.OfType<SimpleButton>().Single().PerformClick();
            Assert.True(edit.IsPopupOpen);
            edit.ClosePopup();
            Assert.Equal(Color.Red, picker.TargetColor);
        }
    }

    [Fact]
    public void BoardNews_switches_to_the_brief_at_its_interval_and_raises_BtnClick()
    {
        // The middle entry has no "brief", so the second brief follows the first. A 50 ms interval
        // fits well inside PumpUntil's two seconds.
        var news = new BoardNews { SwitchInterval = 50, BoardMsgLst = JArray.Parse("[{\"brief\":\"第一条\"},{\"title\":\"无摘要\"},{\"brief\":\"第二条\"}]") };
        int clicks = 0;
        news.BtnClick += (s, e) => clicks++;
        using (FormsUi.Show(news))
        {
            PumpUntil(() => news.Controls.OfType<LabelControl>().Any(l => l.Text == "第一条"));
            Assert.Contains(news.Controls.OfType<LabelControl>(), l => l.Text == "第一条");
            news.Controls.OfType<SimpleButton>().Single().PerformClick();
            Assert.Equal(1, clicks);
            PumpUntil(() => news.Controls.OfType<LabelControl>().Any(l => l.Text == "第二条"));
            Assert.Contains(news.Controls.OfType<LabelControl>(), l => l.Text == "第二条");
        }
    }

    [Fact]
    public void BstTableLayoutControl_adds_captioned_rows_categories_and_clears()
    {
        var table = new BstTableLayoutControl { Size = new Size(400, 300) };
        var edit = new TextEdit();
        using (FormsUi.Show(table))
        {
            var list = table.xTableLayoutPanel;
            table.AddContent("名称", edit);
            Assert.Equal(9, list.Controls.Count);
            // The caption gets a colon appended and sits in the same row, one column left of its
            // editor.
            var caption = list.Controls.OfType<BstLineView>().Single(c => c.StringDef == "名称:");
            Assert.Equal(list.GetRow(edit), list.GetRow(caption));
            Assert.Equal(list.GetColumn(edit) - 1, list.GetColumn(caption));
            Assert.True(edit.Width > 100);

            table.AddHLine();
            // The horizontal line is the only plain Label that is not a caption, and it spans
            // every column.
            var hLine = list.Controls.OfType<Label>().Single(l => !(l is BstCaptionLabel));
            Assert.Equal(list.ColumnCount, list.GetColumnSpan(hLine));
            Assert.True(list.GetRow(hLine) > list.GetRow(edit));

            table.AddCategory("基本信息", 1);
            var category = list.Controls.OfType<TableLayoutPanel>().Single();
            Assert.Equal(list.ColumnCount, list.GetColumnSpan(category));
            Assert.Contains(category.Controls.OfType<BstCaptionLabel>(), l => l.Text == "基本信息");
            // For the argument 1, the category shows a label reading 2.
            Assert.Contains(category.Controls.OfType<Label>(), l => l.Text.Trim() == "2");

            table.ClearControls();
            Assert.Empty(list.Controls);
            table.AddContent("", new TextEdit());
            Assert.Equal(9, list.Controls.Count);
        }
    }

    [Fact]
    public void LineEditEx_takes_the_hover_colour_only_with_EnabledMouseEffect_and_not_read_only()
    {
        var line = new LineEditEx();
        var edit = line.TextEditControl;
        int hover = Color.FromArgb(0x72, 0x9A, 0xCA).ToArgb();
        using (FormsUi.Show(line))
        {
            FormsUi.Raise(edit, "MouseEnter", EventArgs.Empty);
            // Hovering with the effect off must not apply the hover colour.
            Assert.NotEqual(hover, edit.BackColor.ToArgb());
            line.EnabledMouseEffect = true;
            FormsUi.Raise(edit, "MouseEnter", EventArgs.Empty);
            Assert.Equal(hover, edit.BackColor.ToArgb());
            FormsUi.Raise(edit, "MouseLeave", EventArgs.Empty);
            Assert.Equal(Color.FromArgb(0xFF, 0xC6, 0x6D).ToArgb(), edit.BackColor.ToArgb());
            line.ReadOnly = true;
            FormsUi.Raise(edit, "MouseEnter", EventArgs.Empty);
            // Read-only editors take their own colour even when hovered.
            Assert.Equal(Color.FromArgb(0xC4, 0xCF, 0xD8).ToArgb(), edit.BackColor.ToArgb());
        }
    }
}
