using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

/// <summary>
/// Row model for list data sources. Items fills Name with "N" plus the index and Qty with the
/// index, so a higher Qty means a later item.
/// </summary>
public class GridItem
{
    public string Name { get; set; }
    public int Qty { get; set; }
}

// A GridControl on a form under Xvfb; style and draw binders are read back while the grid paints.
[Collection("WinForms")]
public class GridTests : IDisposable
{
    /// <summary>
    /// At 500 by 300 the form is narrower than three 300-pixel columns, which the wide/narrow table
    /// test depends on.
    /// </summary>
    readonly XtraForm form = new XtraForm { Size = new Size(500, 300) };
    readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
    readonly GridView view;

    public GridTests()
    {
        view = new GridView(grid);
        form.Controls.Add(grid);
        // Row handles follow this order. Qty is zero on rows 0 and 2, and Price is zero on rows 0
        // and 3. Bob (row 1) has Qty 5 and Dora (row 3) has Qty 7, and the tests below assert on
        // those exact positions.
        grid.DataSource = Table(("Anna", 0, 0m), ("Bob", 5, 2.5m), ("Carl", 0, 1m), ("Dora", 7, 0m));
        form.Show();
        // Pumping messages once after Show gives the grid a handle and a laid-out size before any
        // test paints it.
        Application.DoEvents();
    }

    public void Dispose() => form.Dispose();

    /// <summary>
    /// Called with no rows, this returns an empty table with the same three columns, which is how
    /// the empty-grid test keeps its schema.
    /// </summary>
    static DataTable Table(params (string, int, decimal)[] rows)
    {
        var t = new DataTable();
        t.Columns.Add("Name", typeof(string));
        t.Columns.Add("Qty", typeof(int));
        t.Columns.Add("Price", typeof(decimal));
        foreach (var r in rows) t.Rows.Add(r.Item1, r.Item2, r.Item3);
        return t;
    }

    static List<GridItem> Items(int n) => Enumerable.Range(1, n).Select(i => new GridItem { Name = "N" + i, Qty = i }).ToList();

    /// <summary>
    /// Drawing to a bitmap runs the grid's full paint, so style and draw events fire synchronously.
    /// The caller owns the bitmap and must dispose it.
    /// </summary>
    Bitmap Paint()
    {
        var bmp = new Bitmap(grid.Width, grid.Height);
        grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
        return bmp;
    }

    // (row, field) -> what the view's handlers left in the cell's appearance / display text.
    Dictionary<(int, string), AppearanceObject> CellStyles()
    {
        var seen = new Dictionary<(int, string), AppearanceObject>();
        // Assign copies the appearance, so the stored entry keeps what the handlers set for this
        // cell rather than a live object changed later. A cell painted twice keeps its last value.
        RowCellStyleEventHandler h = (s, e) => { var a = new AppearanceObject(); a.Assign(e.Appearance); seen[(e.RowHandle, e.Column.FieldName)] = a; };
        // This handler is subscribed after any binder under test, so it runs after the binder and
        // sees the binder's result.
        view.RowCellStyle += h;
        Paint().Dispose();
        // Unsubscribing keeps handlers from piling up across repeated calls within one test.
        view.RowCellStyle -= h;
        return seen;
    }

    Dictionary<(int, string), string> CellTexts()
    {
        var seen = new Dictionary<(int, string), string>();
        // Display text and fore colour name are joined with "|". An empty display text therefore
        // gives a string that starts with "|".
        DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler h = (s, e) => seen[(e.RowHandle, e.Column.FieldName)] = e.DisplayText + "|" + e.Appearance.ForeColor.Name;
        view.CustomDrawCell += h;
        Paint().Dispose();
        view.CustomDrawCell -= h;
        return seen;
    }

    Dictionary<(int, string), int> CellWidths()
    {
        var seen = new Dictionary<(int, string), int>();
        DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler h = (s, e) => seen[(e.RowHandle, e.Column.FieldName)] = e.Bounds.Width;
        view.CustomDrawCell += h;
        Paint().Dispose();
        view.CustomDrawCell -= h;
        return seen;
    }

    [Fact]
    public void Setting_applies_house_look_even_row_colour_and_common_binders()
    {
        GridViewSetting.Setting(view);
        var indicator = new Dictionary<int, string>();
        Color evenRow = Color.Empty;
        view.CustomDrawRowIndicator += (s, e) => indicator[e.RowHandle] = e.Info.DisplayText;
        // Only row handle 2 is sampled. The last value the handlers left there is what gets
        // compared.
        view.RowStyle += (s, e) => { if (e.RowHandle == 2) evenRow = e.Appearance.BackColor; };
        Paint().Dispose();

        Assert.False(view.OptionsCustomization.AllowColumnMoving);
        Assert.Same(PickStatus.Profile.m_BrivonorGridViewCellFont, view.Appearance.Row.Font);
        Assert.Equal(PickStatus.Profile.m_BrivonorActiveRowColorDefault, view.Appearance.FocusedRow.BackColor);
        Assert.Equal(Color.FromArgb(255, 255, 225), evenRow);
        // Indicator numbers are 1-based: handle 0 shows "1" and handle 3 shows "4".
        Assert.Equal("1", indicator[0]);
        Assert.Equal("4", indicator[3]);
    }

    [Fact]
    public void Setting_without_flags_leaves_rows_and_indicator_plain()
    {
        GridViewSetting.Setting(view, false, false);
        var indicator = new List<string>();
        view.CustomDrawRowIndicator += (s, e) => indicator.Add(e.Info.DisplayText);
        Paint().Dispose();
        Assert.False(view.OptionsView.EnableAppearanceEvenRow);
        Assert.All(indicator, t => Assert.True(string.IsNullOrEmpty(t)));
    }

    [Fact]
    public void InitStd_applies_the_standard_grid_and_rich_edit_settings()
    {
        view.InitStd();
        Assert.False(view.OptionsCustomization.AllowColumnMoving);
        Assert.True(view.OptionsView.EnableAppearanceEvenRow);
        // InitStd leaves the rich editor as RichEditControlSetting.Setting leaves one.
        var rich = new DevExpress.XtraRichEdit.RichEditControl();
        // A second control is set through RichEditControlSetting.Setting so the two paths can be
        // compared; only ActiveViewType is checked.
        var set = new DevExpress.XtraRichEdit.RichEditControl();
        rich.InitStd();
        RichEditControlSetting.Setting(set);
        Assert.Equal(set.ActiveViewType, rich.ActiveViewType);
    }

    [Fact]
    public void SettingBigLong_makes_a_wide_table_with_checkbox_selector()
    {
        GridViewSetting.SettingBigLong(view, true);
        Assert.Same(PickStatus.Profile.m_BrivonorGridViewCellFont, view.Appearance.Row.Font);
        Assert.False(view.OptionsView.ColumnAutoWidth);
        Assert.Equal(GridMultiSelectMode.CheckBoxRowSelect, view.OptionsSelection.MultiSelectMode);
    }

    [Fact]
    public void UseBlueWhiteStyle_alternates_while_the_func_says_so()
    {
        // The lambda captures on, so flipping it later changes the colouring on the next paint
        // without binding again.
        bool on = true;
        view.UseBlueWhiteStyle(() => on);
        var styles = CellStyles();
        // Colours alternate by row, starting with LightBlue at handle 0, and every column of a row
        // gets the same colour.
        Assert.Equal(Color.LightBlue, styles[(0, "Name")].BackColor);
        Assert.Equal(Color.White, styles[(1, "Qty")].BackColor);
        Assert.Equal(Color.LightBlue, styles[(2, "Price")].BackColor);
        on = false;
        Assert.NotEqual(Color.LightBlue, CellStyles()[(2, "Price")].BackColor);
    }

    [Fact]
    public void SetWideTable_keeps_widths_and_SetNarrowTable_fits_the_view()
    {
        // Three columns at 300 each make 900 pixels against a 500-pixel grid. SetWideTable has to
        // keep that width, and SetNarrowTable has to shrink the columns to fit.
        foreach (DevExpress.XtraGrid.Columns.GridColumn c in view.Columns) c.Width = 300;
        view.SetWideTable();
        Assert.Equal(300, CellWidths()[(0, "Qty")]);
        view.SetNarrowTable();
        // Only row 0's cells are summed, which gives one full row's width.
        Assert.True(CellWidths().Where(c => c.Key.Item1 == 0).Sum(c => c.Value) <= grid.Width);
    }

    [Fact]
    public void BindEvent_CopyCellContent_puts_the_focused_cell_on_the_clipboard()
    {
        // Seeding the clipboard with "-" means leftover clipboard text cannot make the test pass.
        Clipboard.SetText("-");
        view.BindEvent_CopyCellContent();
        view.FocusedRowHandle = 1;
        view.FocusedColumn = view.Columns["Name"];
        // Ctrl+C goes through the grid's protected OnKeyDown with row 1 and Name focused, a cell
        // that holds "Bob".
        FormsUi.Raise(grid, "KeyDown", new KeyEventArgs(Keys.Control | Keys.C));
        Assert.Equal("Bob", Clipboard.GetText());
    }

    [Fact]
    public void BindEvent_AjaxDataRequest_asks_for_more_at_the_last_row()
    {
        // With 100 rows, scrolling to top row 10 does not reach the last row, so no request is
        // made. Making row 99 visible must request exactly once.
        grid.DataSource = Items(100);
        int calls = 0;
        view.BindEvent_AjaxDataRequest(() => calls++);
        view.TopRowIndex = 10;
        Assert.Equal(0, calls);
        view.MakeRowVisible(99);
        Assert.Equal(1, calls);
    }

    [Fact]
    public void ColumnMoveForbid_stops_column_moving()
    {
        Assert.True(view.ColumnMoveForbid());
        Assert.False(view.OptionsCustomization.AllowColumnMoving);
    }

    [Fact]
    public void XC_DataSource_shows_switches_and_keeps_real_and_empty_lists()
    {
        // The real data source stays null until a list is shown.
        Assert.Null(view.XC_GetRealDataSource<GridItem>());
        var list = Items(3);
        int count = -1;
        // The count callback gets the list's 3 items. The 2 passed here reappears as the row count
        // of the empty data source after the switch.
        view.XC_BestShowRecordList(list, form, 2, n => count = n);
        Assert.Same(list, grid.DataSource);
        Assert.Equal(3, count);

        view.XC_SwitchDataSource<GridItem>();
        // Each switch toggles between the real list and the empty data source. The empty one is
        // the same instance every time it is fetched.
        Assert.Same(view.XC_GetEmptyDataSource<GridItem>(), grid.DataSource);
        Assert.Equal(2, view.RowCount);
        view.XC_SwitchDataSource<GridItem>();
        Assert.Same(list, grid.DataSource);

        // A single record replaces the real list, so it becomes a one-item list.
        view.XC_BestShowRecord(new GridItem { Name = "one" }, form);
        Assert.Equal(1, view.RowCount);
        Assert.Equal("one", view.XC_GetRealDataSource<GridItem>().Single().Name);
    }

    [Fact]
    public void BindColumnEditEx_sets_the_editor_on_a_named_column_only()
    {
        var check = new RepositoryItemCheckEdit();
        // On success the editor is also registered in the grid's RepositoryItems. An unknown field
        // name returns false.
        Assert.True(view.BindColumnEditEx("Qty", check));
        Assert.Same(check, view.Columns["Qty"].ColumnEdit);
        Assert.Contains(check, grid.RepositoryItems.Cast<RepositoryItem>());
        Assert.False(view.BindColumnEditEx("Nope", new RepositoryItemCheckEdit()));
    }

    [Fact]
    public void SetReadOnlyStatus_blocks_and_allows_editing()
    {
        view.FocusedColumn = view.Columns["Name"];
        view.SetReadOnlyStatus(true);
        // While read-only, ShowEditor opens nothing, so ActiveEditor stays null.
        view.ShowEditor();
        Assert.Null(view.ActiveEditor);
        view.SetReadOnlyStatus(false);
        view.ShowEditor();
        Assert.NotNull(view.ActiveEditor);
    }

    [Fact]
    public void GetSelectedModelList_returns_the_selected_items_in_sorted_view()
    {
        var list = Items(4);
        grid.DataSource = list;
        // Sorting by Qty descending puts N4 and N3 at visible rows 0 and 1. The result follows
        // view order, not list order (N1 to N4).
        view.Columns["Qty"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        view.OptionsSelection.MultiSelect = true;
        view.SelectRow(0);
        view.SelectRow(1);
        Assert.Equal(new[] { "N4", "N3" }, view.GetSelectedModelList<GridItem>().Select(o => o.Name));
    }

    [Theory]
    [InlineData(EFooterAlignType.eFooterAlignNear, HorzAlignment.Near)]
    [InlineData(EFooterAlignType.eFooterAlignCener, HorzAlignment.Center)]
    [InlineData(EFooterAlignType.eFooterAlignFar, HorzAlignment.Far)]
    [InlineData(EFooterAlignType.eFooterAignSameColumn, HorzAlignment.Near)]
    public void BindEvent_CustomDrawFooterCell_aligns_as_asked(EFooterAlignType type, HorzAlignment expected)
    {
        view.OptionsView.ShowFooter = true;
        // The same-column case copies this cell alignment, which is why Near is expected for it.
        view.Columns["Qty"].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
        view.BindEvent_CustomDrawFooterCell(type);
        HorzAlignment seen = HorzAlignment.Default;
        view.CustomDrawFooterCell += (s, e) => { if (e.Column.FieldName == "Qty") seen = e.Appearance.TextOptions.HAlignment; };
        Paint().Dispose();
        Assert.Equal(expected, seen);
    }

    [Fact]
    public void BindEvent_CustomDrawEmptyForeground_writes_the_message_on_an_empty_grid()
    {
        // This is an empty table with the same columns, so the grid paints its empty state.
        grid.DataSource = Table();
        var before = Paint();
        view.BindEvent_CustomDrawEmptyForeground("EMPTY");
        var after = Paint();
        int changed = 0;
        // Every second pixel in each direction is compared. Any difference at all counts as the
        // message having been drawn.
        for (int x = 0; x < after.Width; x += 2)
            for (int y = 0; y < after.Height; y += 2)
                if (after.GetPixel(x, y) != before.GetPixel(x, y)) changed++;
        Assert.True(changed > 0);
    }

    [Fact]
    public void UnselectAll_clears_the_selection()
    {
        view.OptionsSelection.MultiSelect = true;
        view.SelectRow(1);
        view.SelectRow(2);
        view.UnselectAll();
        Assert.Empty(view.GetSelectedRows());
    }

    [Fact]
    public void AutoAddStatColumn_counts_every_column_in_the_footer()
    {
        view.AutoAddStatColumn();
        Assert.True(view.OptionsView.ShowFooter);
        // A count summary over the four fixture rows gives 4.
        Assert.Equal(4, Convert.ToInt32(view.Columns["Price"].GetFooterItemValue()));
    }

    [Fact]
    public void BestRefreshDataSource_binds_and_focuses_the_row()
    {
        var list = Items(5);
        view.BestRefreshDataSource(list, 3);
        Assert.Same(list, grid.DataSource);
        Assert.Equal(3, view.FocusedRowHandle);
    }

    [Fact]
    public void ScrollToLast_focuses_and_shows_the_last_row()
    {
        // With 60 rows, the last row handle is 59.
        grid.DataSource = Items(60);
        view.ScrollToLast();
        Assert.Equal(59, view.FocusedRowHandle);
        Assert.Equal(RowVisibleState.Visible, view.IsRowVisible(59));
    }

    [Fact]
    public void SetRedColor_tints_editable_columns_without_text_editors()
    {
        // Qty has a text editor and Price is not editable, so only Name should get GhostWhite.
        view.Columns["Qty"].ColumnEdit = new RepositoryItemTextEdit();
        view.Columns["Price"].OptionsColumn.AllowEdit = false;
        view.SetRedColor();
        Assert.Equal(Color.GhostWhite, view.Columns["Name"].AppearanceCell.BackColor);
        Assert.NotEqual(Color.GhostWhite, view.Columns["Qty"].AppearanceCell.BackColor);
        Assert.NotEqual(Color.GhostWhite, view.Columns["Price"].AppearanceCell.BackColor);
    }

    [Fact]
    public void BindEvent_RedWordRedColor_colours_cells_of_that_editor()
    {
        view.Columns["Qty"].ColumnEdit = new RepositoryItemCheckEdit();
        view.BindEvent_RedWordRedColor(typeof(RepositoryItemCheckEdit));
        var styles = CellStyles();
        Assert.Equal(Color.Red, styles[(1, "Qty")].ForeColor);
        Assert.NotEqual(Color.Red, styles[(1, "Name")].ForeColor);
    }

    [Fact]
    public void BindEvent_ReadColumnGray_greys_the_listed_columns()
    {
        // Back and fore colours are set to the same Gainsboro, which hides the text.
        view.BindEvent_ReadColumnGray(new List<string> { "Name" });
        var styles = CellStyles();
        Assert.Equal(Color.Gainsboro, styles[(0, "Name")].BackColor);
        Assert.Equal(Color.Gainsboro, styles[(0, "Name")].ForeColor);
        Assert.NotEqual(Color.Gainsboro, styles[(0, "Qty")].BackColor);
    }

    [Fact]
    public void SetColumnTextCenter_draws_the_footer_itself()
    {
        view.OptionsView.ShowFooter = true;
        view.Columns["Name"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
        view.SetColumnTextCenter("合计");
        var handled = new Dictionary<string, bool>();
        // Handled is already true when this later handler runs, which shows the binder drew the
        // footer cell itself.
        view.CustomDrawFooterCell += (s, e) => handled[e.Column.FieldName] = e.Handled;
        Paint().Dispose();
        Assert.True(handled["Name"]);
    }

    [Fact]
    public void BindEvent_XIntValueNoDisplay_whites_out_that_value()
    {
        // The value 5 sits in Bob's row (1) and is whitened; Dora's 7 is not.
        view.BindEvent_XIntValueNoDisplay(5, new List<string> { "Qty" });
        var texts = CellTexts();
        Assert.Equal("5|White", texts[(1, "Qty")]);
        Assert.NotEqual("7|White", texts[(3, "Qty")]);
        ((DataTable)grid.DataSource).Rows[2]["Qty"] = DBNull.Value;
        Assert.NotEqual("|White", CellTexts()[(2, "Qty")]);
    }

    [Fact]
    public void BindEvent_ZeroIntValueNoDisplay_blanks_zeros()
    {
        view.BindEvent_ZeroIntValueNoDisplay(new List<string> { "Qty" });
        var texts = CellTexts();
        // Anna's zero Qty shows as empty text, while Bob's 5 still shows.
        Assert.StartsWith("|", texts[(0, "Qty")]);
        Assert.StartsWith("5|", texts[(1, "Qty")]);
    }

    [Fact]
    public void BindEvent_ZeroDecimalValueNoDisplay_blanks_zeros()
    {
        view.BindEvent_ZeroDecimalValueNoDisplay(new List<string> { "Price" });
        var texts = CellTexts();
        Assert.StartsWith("|", texts[(0, "Price")]);
        // Carl's Price of 1 shows as "1", while Anna's zero shows as empty.
        Assert.StartsWith("1|", texts[(2, "Price")]);
    }

    [Fact]
    public void DataGridViewSetting_Setting_and_Clear()
    {
        var dgv = new DataGridView { Dock = DockStyle.Fill, DataSource = Table(("a", 1, 1m)) };
        // Adding the grid to the form gives it a handle, and it is disposed with the form.
        form.Controls.Add(dgv);
        DataGridViewSetting.Setting(dgv);
        Assert.False(dgv.AllowUserToAddRows);
        Assert.Same(PickStatus.Profile.m_BrivonorGridViewCellFont, dgv.DefaultCellStyle.Font);
        Assert.Equal(PickStatus.Profile.m_BrivonorReadOnlyCellBackGround, dgv.RowsDefaultCellStyle.BackColor);
        DataGridViewSetting.Clear(dgv);
        Assert.Null(dgv.DataSource);
        Assert.Equal(0, dgv.Rows.Count);
    }

    [Fact]
    public void DropDownButtonSetting_applies_menu_look()
    {
        var button = new DropDownButton();
        DropDownButtonSetting.Setting(button);
        Assert.Same(PickStatus.Profile.m_BrivonorMenuIconFont, button.Appearance.Font);
        Assert.Equal(PickStatus.Profile.m_BrivonorMenuIconFontColor, button.Appearance.ForeColor);
        Assert.Equal(2, button.SuperTip.Items.Count);
    }

    [Fact]
    public void ComboBoxEditSetting_sizes_the_drop_down()
    {
        var combo = new ComboBoxEdit();
        ComboBoxEditSetting.Setting(combo);
        Assert.Equal(29, combo.Properties.DropDownRows);
        ComboBoxEditSetting.Setting(combo, true, 50);
        // Asking for 50 rows leaves DropDownRows at 40, not 50.
        Assert.Equal(40, combo.Properties.DropDownRows);
    }
}
