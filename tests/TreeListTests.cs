using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dalmetia;
using dalmetia.Configuration;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// Rows bound to the tree: _TaskID is the key and ParentID the parent key. ParentID 0 makes a root
/// because no record has id 0.
/// </summary>
public class TreeRec
{
    public int _TaskID { get; set; }
    public int ParentID { get; set; }
    public string Name { get; set; }
    public string num { get; set; }
    public int Checked { get; set; }
}

// A TreeList of three levels on a form under Xvfb: 1 > (2 > (3, 4), 5), 6.
[Collection("WinForms")]
public class TreeListTests : IDisposable
{
    readonly Form form = new Form { Size = new Size(500, 400) };
    readonly TreeList tree = new TreeList { Dock = DockStyle.Fill, KeyFieldName = "_TaskID", ParentFieldName = "ParentID" };
    readonly List<TreeRec> recs = new List<TreeRec>
    {
        new TreeRec { _TaskID = 1, ParentID = 0, Name = "root", num = "n1" },
        new TreeRec { _TaskID = 2, ParentID = 1, Name = "branch", num = "n2" },
        new TreeRec { _TaskID = 3, ParentID = 2, Name = "leaf a", num = "n3", Checked = 1 },
        new TreeRec { _TaskID = 4, ParentID = 2, Name = "leaf b" },
        new TreeRec { _TaskID = 5, ParentID = 1, Name = "leaf c" },
        new TreeRec { _TaskID = 6, ParentID = 0, Name = "root two" },
    };

    /// <summary>
    /// The data source is set before ExpandAll because nodes exist only once the tree is bound.
    /// Show and DoEvents let the form lay out before any test paints or sends keys.
    /// </summary>
    public TreeListTests()
    {
        tree.DataSource = recs;
        ExpandAll();
        form.Controls.Add(tree);
        form.Show();
        Application.DoEvents();
    }

    public void Dispose() => form.Dispose();

    TreeListNode Node(int id)
    {
        TreeListNode found = null;
        // found stays null when no node has the id. The tests use this to prove a node was
        // deleted.
        tree.iScan(n => true, n => n.GetKeyId() == id, n => found = n);
        return found;
    }

    void ExpandAll() => tree.iScan(n => true, n => n.HasChildren, n => n.Expanded = true);

    /// <summary>
    /// DrawToBitmap raises the custom draw events the tests capture. The caller disposes the
    /// bitmap.
    /// </summary>
    Bitmap Paint()
    {
        var bmp = new Bitmap(tree.Width, tree.Height);
        tree.DrawToBitmap(bmp, new Rectangle(Point.Empty, tree.Size));
        return bmp;
    }

    /// <summary>
    /// KeyDown is raised straight on the tree, so keyboard focus is not needed.
    /// </summary>
    void Press(Keys key) => FormsUi.Raise(tree, "KeyDown", new KeyEventArgs(key));

    // A user's check: focus the node and press Space.
    void Check(int id)
    {
        tree.OptionsView.ShowCheckBoxes = true;
        tree.SetFocusedNode(Node(id));
        Press(Keys.Space);
    }

    [Fact]
    public void RunAsReader_and_RunAsEditor_set_which_columns_can_be_edited()
    {
        tree.RunAsReader();
        Assert.False(tree.OptionsBehavior.Editable);
        Assert.Equal(EGridViewRunAs.RunAsReader, tree.GetRunAsProperty());
        Assert.All(tree.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>(), c => Assert.False(c.OptionsColumn.AllowEdit));

        // "num" is in both lists and the read list wins, as the asserts show. "Checked" is in
        // neither list and stays locked.
        tree.SetEditColumnListProperty(new List<string> { "Name", "num" });
        tree.SetReadColumnListProperty(new List<string> { "num" });
        bool allow = false;
        // The callback is asked each time an editor would open. While it returns false, ShowEditor
        // opens nothing.
        tree.RunAsEditor(() => allow);
        Assert.Equal(EGridViewRunAs.RunAsEditor, tree.GetRunAsProperty());
        Assert.True(tree.Columns["Name"].OptionsColumn.AllowEdit);
        Assert.False(tree.Columns["num"].OptionsColumn.AllowEdit);
        Assert.False(tree.Columns["Checked"].OptionsColumn.AllowEdit);

        tree.FocusedColumn = tree.Columns["Name"];
        tree.ShowEditor();
        Assert.Null(tree.ActiveEditor);
        allow = true;
        tree.ShowEditor();
        Assert.NotNull(tree.ActiveEditor);
    }

    [Fact]
    public void SetRunAs_keeps_the_mode_and_switches_only_when_asked()
    {
        // With false the mode is stored but Editable is left alone. The default call applies it.
        tree.SetRunAs(EGridViewRunAs.RunAsReader, false);
        Assert.Equal(EGridViewRunAs.RunAsReader, tree.GetRunAsProperty());
        Assert.True(tree.OptionsBehavior.Editable);
        tree.SetRunAs(EGridViewRunAs.RunAsReader);
        Assert.False(tree.OptionsBehavior.Editable);
    }

    [Fact]
    public void RunAsPsiReader_opens_single_fields_with_SetCanEdit()
    {
        // The tree stays Editable but every column goes into the read list. SetCanEdit takes one
        // field out of that list and unlocks it.
        tree.RunAsPsiReader();
        Assert.Equal(EGridViewRunAs.RunAsReader, tree.GetRunAsProperty());
        Assert.True(tree.OptionsBehavior.Editable);
        Assert.Equal(new[] { "Name", "num", "Checked" }, tree.GetReadColumnListProperty());
        tree.SetCanEdit("num");
        Assert.True(tree.Columns["num"].OptionsColumn.AllowEdit);
        Assert.False(tree.Columns["Name"].OptionsColumn.AllowEdit);
        Assert.DoesNotContain("num", tree.GetReadColumnListProperty());

        tree.RunAsPsiEditor();
        Assert.Equal(EGridViewRunAs.RunAsEditor, tree.GetRunAsProperty());
        Assert.True(tree.Columns["Name"].OptionsColumn.AllowEdit);
    }

    [Fact]
    public void NodeProperties_are_kept_on_the_node()
    {
        var node = Node(3);
        Assert.Equal("dflt", node.GetProperty("color", "dflt"));
        Assert.True(node.SetProperty("color", "red"));
        Assert.True(node.SetOnlyProperty(42));
        Assert.Equal("red", node.GetProperty("color"));
        Assert.Equal(42, node.GetOnlyProperty());
        // Properties are per node, so node 4 has none.
        Assert.Null(Node(4).GetOnlyProperty());
        Assert.True(node.ExistProperty("color"));
        Assert.Contains("color = red", FormsUi.ConsoleOf(node.PrintUserData));
        Assert.True(node.RemoveProperty("color"));
        Assert.False(node.ExistProperty("color"));
        // Removing a key that is already gone returns false.
        Assert.False(node.RemoveProperty("color"));
        Assert.Equal(3, node.GetKeyId());
    }

    [Fact]
    public void BindEvent_CustomDrawRowIndicator_numbers_the_shown_nodes()
    {
        // With all nodes expanded the shown order is 1, 2, 3, 4, 5, 6. The row number therefore
        // matches the id, for example node 4 in the fourth row shows "4".
        tree.BindEvent_CustomDrawRowIndicator(40);
        var seen = new Dictionary<int, string>();
        tree.CustomDrawNodeIndicator += (s, e) => seen[e.Node.GetKeyId()] = ((IndicatorObjectInfoArgs)e.ObjectArgs).DisplayText;
        Paint().Dispose();
        Assert.Equal(40, tree.IndicatorWidth);
        Assert.Equal("1", seen[1]);
        Assert.Equal("4", seen[4]);
        Assert.Equal("6", seen[6]);
    }

    [Fact]
    public void BindEvent_CustomDrawEmptyForeground_writes_the_message_only_without_nodes()
    {
        tree.BindEvent_CustomDrawEmptyForeground("EMPTY");
        // Counts pixels darker than brightness 0.7 from row top down, then disposes the bitmap.
        // With the data shown that area stays blank, so only the empty message can darken it.
        int DarkBelow(Bitmap b, int top)
        {
            int n = 0;
            for (int x = 0; x < b.Width; x++)
                for (int y = top; y < b.Height; y++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.7f) n++;
            b.Dispose();
            return n;
        }
        Assert.Equal(0, DarkBelow(Paint(), 150));
        tree.DataSource = new List<TreeRec>();
        Assert.True(DarkBelow(Paint(), 150) > 0);
    }

    [Fact]
    public void BindEvent_AutoSelectRelNodes_reports_checks_and_collapses()
    {
        var checks = new List<(int, bool)>();
        var ids = new List<(string, bool)>();
        tree.BindEvent_AutoSelectRelNodes((n, b) => checks.Add((n.GetKeyId(), b)), (l, b) => ids.Add((string.Join(",", l), b)));
        // Node 2 is checked, so collapsing it reports "2" with true. Node 1 is unchecked and
        // reports an empty list with false.
        Check(2);
        Assert.Equal((2, true), checks.Single());
        Node(2).Expanded = false;
        Assert.Equal(("2", true), ids.Last());
        Node(1).Expanded = false;
        Assert.Equal(("", false), ids.Last());
    }

    [Fact]
    public void BindEvent_AutoSelectRelNodes_reports_a_parent_checked_through_the_bound_field()
    {
        // recs[1] is record 2. Its Checked field is set before the checkbox column is bound, so
        // node 2 counts as checked without a user check.
        recs[1].Checked = 1;
        tree.SetXPCheckboxSelectorColumn();
        var ids = new List<(string, bool)>();
        tree.BindEvent_AutoSelectRelNodes(null, (l, b) => ids.Add((string.Join(",", l), b)));
        Node(2).Expanded = false;
        Assert.Equal(("2", true), ids.Single());
    }

    [Fact]
    public void TreeListSetting_Setting_blocks_parent_checks_bolds_parents_and_deletes_leaves()
    {
        // Parents cannot be checked and are drawn bold. Leaves can be checked, and only leaves are
        // removed by Delete.
        TreeListSetting.Setting(tree);
        Check(2);
        Assert.False(Node(2).Checked);
        Check(4);
        Assert.True(Node(4).Checked);

        var fonts = new Dictionary<int, Font>();
        tree.NodeCellStyle += (s, e) => fonts[e.Node.GetKeyId()] = e.Appearance.Font;
        Paint().Dispose();
        Assert.True(fonts[2].Bold);
        Assert.False(fonts[4].Bold);

        tree.SetFocusedNode(Node(3));
        // Focusing a node copies its num into the tree's Name.
        Assert.Equal("n3", tree.Name);
        Press(Keys.Delete);
        Assert.Null(Node(3));
        tree.SetFocusedNode(Node(2));
        Press(Keys.Delete);
        Assert.NotNull(Node(2));
    }

    [Fact]
    public void SetTableScene_OnlyRead_follows_checks_up_and_down()
    {
        TreeListSetting.SetTableScene(tree, TreeListSetting.ETableSubject.OnlyRead);
        Assert.False(tree.OptionsBehavior.Editable);
        Assert.Same(CatalogAppResource.CheckBoxesImages, tree.SelectImageList);
        Assert.Equal(3, CatalogAppResource.CheckBoxesImages.Images.Count);
        // Checking leaf 4 checks its parent 2, and unchecking it clears the parent again.
        Check(4);
        Assert.True(Node(2).Checked);
        Check(4);
        Assert.False(Node(2).Checked);
    }

    [Fact]
    public void SetTableScene_CanEdit_makes_the_first_column_editable()
    {
        TreeListSetting.SetTableScene(tree, TreeListSetting.ETableSubject.CanEdit);
        Assert.True(tree.OptionsBehavior.Editable);
        Assert.False(tree.OptionsView.ShowCheckBoxes);
        tree.SetFocusedNode(Node(5));
        Press(Keys.Delete);
        Assert.Null(Node(5));
    }

    [Fact]
    public void ApplyFullShow_and_ApplyCatShow_track_the_focused_num()
    {
        // Unlike Setting, a parent can be checked here.
        TreeListSetting.ApplyFullShow(tree);
        Check(2);
        Assert.True(Node(2).Checked);
        tree.SetFocusedNode(Node(2));
        Assert.Equal("n2", tree.Name);

        // With false, focusing a node leaves the Name "keep" unchanged. other.Nodes[0].Nodes[0] is
        // node 2.
        var other = new TreeList { Name = "keep", DataSource = recs, KeyFieldName = "_TaskID", ParentFieldName = "ParentID" };
        TreeListSetting.ApplyCatShow(other, false);
        Assert.True(other.OptionsBehavior.AllowRecursiveNodeChecking);
        other.SetFocusedNode(other.Nodes[0].Nodes[0]);
        Assert.Equal("keep", other.Name);
    }

    /// <summary>
    /// Returns the given array from ResumeConf. The other members do nothing or report success.
    /// </summary>
    class WidthConf : IGridConfBase
    {
        public JArray JArrGridConf { get; set; }
        public JArray ResumeConf() => JArrGridConf;
        public void LoadCustomConf() { }
        public System.Threading.Tasks.Task<bool> SaveCustomConfAsync() => System.Threading.Tasks.Task.FromResult(true);
        public bool UpdateColumnWidthByUser(string fieldName, int width) => true;
        public List<string> GetShownFieldList() => new List<string>();
    }

    [Fact]
    public void BestFit_caps_fits_and_scales_column_widths()
    {
        tree.BestFitEx(30);
        Assert.All(tree.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>(), c => Assert.True(c.Width <= 30));

        // Name takes its stored 123. The num entry has no Width, so num keeps its fitted width of
        // at most 30.
        tree.BestFitScale(new WidthConf { JArrGridConf = JArray.Parse("[{FieldName:'Name',Width:123},{FieldName:'num'}]") });
        Assert.Equal(123, tree.Columns["Name"].Width);
        Assert.True(tree.Columns["num"].Width <= 30);

        tree.BestShow();
        // BestShow changes widths later, so messages are pumped for up to 500 × 20 ms = 10 s until
        // Name moves off 123.
        for (int i = 0; i < 500 && tree.Columns["Name"].Width == 123; i++) { Thread.Sleep(20); Application.DoEvents(); }
        Assert.NotEqual(123, tree.Columns["Name"].Width);
    }

    [Fact]
    public void SetXPCheckboxSelectorColumn_draws_the_checked_field_value()
    {
        tree.OptionsView.ShowCheckBoxes = true;
        // The box state comes from the Checked field: record 3 holds 1, and record 4 keeps the
        // default 0.
        tree.SetXPCheckboxSelectorColumn();
        var states = new Dictionary<int, CheckState>();
        tree.CustomDrawNodeCheckBox += (s, e) => states[e.Node.GetKeyId()] = ((CheckObjectInfoArgs)e.ObjectArgs).CheckState;
        Paint().Dispose();
        Assert.Equal(CheckState.Checked, states[3]);
        Assert.Equal(CheckState.Unchecked, states[4]);
    }

    [Fact]
    public void ClearSession_collapses_all_but_the_given_node()
    {
        // The given node keeps its state while the others collapse. With true the given node 1
        // stays expanded and its child 2 collapses.
        Assert.Equal(1, tree.ClearSession(2, false));
        Assert.False(Node(1).Expanded);
        Assert.True(Node(2).Expanded);

        ExpandAll();
        tree.ClearSession(1, true);
        Assert.True(Node(1).Expanded);
        Assert.False(Node(2).Expanded);
    }

    [Fact]
    public void GetFocusedModelEx_returns_the_focused_record()
    {
        tree.SetFocusedNode(Node(5));
        // recs[4] is record 5, and the same instance comes back.
        Assert.Same(recs[4], tree.GetFocusedModelEx<TreeRec>());
        tree.DataSource = new List<TreeRec>();
        Assert.Null(tree.GetFocusedModelEx<TreeRec>());
    }

    [Fact]
    public void PreOrderScan_visits_every_node_and_numbers_the_roots()
    {
        var seen = new List<string>();
        // level counts depth from 0. idx is the 1-based position among roots and 0 below them, so
        // root 6 gets 2.
        tree.PreOrderScan((n, level, idx) => seen.Add($"{n.GetKeyId()}:{level}:{idx}"));
        Assert.Equal(new[] { "1:0:1", "2:1:0", "3:2:0", "4:2:0", "5:1:0", "6:0:2" }, seen);
    }
}
