/*
 * Pins down the behaviour of the Infragistics editors, grid, combo and tree that the program
 * relies on. It covers how a combo editor maps values to items, how an option set reports its
 * checked item, how a two-band grid bound to a DataSet with a parent–child relation shows and
 * commits edits, how a table-bound combo reports its value, and how tree levels sort. Users builds
 * the shared two-table DataSet. The grid and combo tests add rows after binding, so the controls
 * must pick up later data changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace SeldeTia.Tests.Infragistics
{
    public class ControlsTests
    {
        [Fact]
        public void ComboEditorSelectsByDataValueAndReportsCodeSetChanges()
        {
            UltraComboEditor combo = new UltraComboEditor();
            combo.Items.Add(5, "5 minutes");
            combo.Items.Add(10, "10 minutes");
            int changes = 0;
            combo.ValueChanged += delegate { changes++; };

            // The value 10 matches the second item's DataValue, so index 1 is selected and
            // ValueChanged fires once.
            combo.Value = 10;
            Assert.Equal("10 minutes", combo.Text);
            Assert.Equal(1, combo.SelectedIndex);
            combo.Value = "5 minutes"; // no such data value: the item showing that text
            // The match by text selects the first item, whose DataValue 5 becomes Value. This
            // raises the second ValueChanged, for two in total.
            Assert.Equal(5, combo.Value);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void OptionSetReportsTheCheckedItemsDataValue()
        {
            UltraOptionSet options = new UltraOptionSet();
            options.CheckedIndex = 0; // the designer sets it before the items
            // A CheckedIndex set before any items exist takes effect once the items arrive, so the
            // first item's DataValue is reported.
            options.Items.AddRange(new[] { new ValueListItem("OneDocument", "One"), new ValueListItem("DocumentPerItem", "Per item") });
            Assert.Equal("OneDocument", options.CheckedItem.DataValue);
            options.Value = "DocumentPerItem";
            Assert.Equal(1, options.CheckedIndex);
        }

        /// <summary>
        /// Builds a User table and a UserSettings table joined by the UserUserSettings relation
        /// from ID to UserID. The grid's child band key must match that relation name.
        /// </summary>
        static DataSet Users()
        {
            DataSet ds = new DataSet();
            DataTable user = ds.Tables.Add("User");
            user.Columns.Add("ID", typeof(int));
            user.Columns.Add("UserName", typeof(string));
            user.Columns.Add("AccessLevel", typeof(string));
            DataTable settings = ds.Tables.Add("UserSettings");
            settings.Columns.Add("UserID", typeof(int));
            settings.Columns.Add("DefaultTopic", typeof(string));
            ds.Relations.Add("UserUserSettings", user.Columns["ID"], settings.Columns["UserID"]);
            return ds;
        }

        [Fact]
        public void GridShowsTwoBandsAndCommitsOnlyAcceptedEdits()
        {
            DataSet ds = Users();
            UltraGrid grid = new UltraGrid();
            ((ISupportInitialize)grid).BeginInit();
            grid.DataMember = "User";
            grid.DataSource = ds;
            // The child band's key is the relation name, and its parent index 0 ties it to the
            // User band. PrettyName has no matching data column.
            UltraGridBand settingsBand = new UltraGridBand("UserUserSettings", 0);
            settingsBand.Columns.AddRange(new object[] { new UltraGridColumn("DefaultTopic"), new UltraGridColumn("PrettyName", 0) });
            grid.DisplayLayout.BandsSerializer.Add(settingsBand);
            // Cancels any cell update whose new value is "owner", so that edit never reaches the
            // data row.
            grid.BeforeCellUpdate += (s, e) => e.Cancel = (string)e.NewValue == "owner";
            ((ISupportInitialize)grid).EndInit();
            ds.Tables["User"].Rows.Add(1, "ann", "browser");
            ds.Tables["UserSettings"].Rows.Add(1, "Work");

            Assert.Equal(2, grid.DisplayLayout.Bands.Count);
            UltraGridRow ann = grid.Rows[0];
            UltraGridRow settings = ann.ChildBands.FirstRow;
            Assert.Equal("Work", settings.Cells["DefaultTopic"].Text);
            Assert.Same(ann, settings.ParentRow);
            settings.Cells["PrettyName"].Value = "Notes"; // a column the data lacks keeps its value
            Assert.Equal("Notes", settings.Cells["PrettyName"].Value);

            // AcceptChanges sets every row to Unchanged, so the Modified state checked later can
            // come only from the accepted grid edit.
            ds.AcceptChanges();
            ann.Cells["AccessLevel"].Value = "owner";
            Assert.Equal("browser", ds.Tables["User"].Rows[0]["AccessLevel"]);
            ann.Cells["AccessLevel"].Value = "teacher";
            // UpdateData pushes the pending "teacher" edit from the grid cell into the DataRow.
            grid.UpdateData();
            Assert.Equal(DataRowState.Modified, ds.Tables["User"].Rows[0].RowState);
            Assert.Equal("teacher", ds.Tables["User"].Rows[0]["AccessLevel"]);
        }

        [Fact]
        public void ComboBoundToATableGivesTheChosenRowsValueMember()
        {
            DataSet ds = Users();
            UltraCombo combo = new UltraCombo();
            combo.DataMember = "User";
            combo.DataSource = ds;
            combo.ValueMember = "UserName";
            int changes = 0;
            combo.ValueChanged += delegate { changes++; };
            ds.Tables["User"].Rows.Add(1, "ann", "owner");
            ds.Tables["User"].Rows.Add(2, "bob", "browser");

            // Setting Text to a listed UserName selects the bob row, and ValueChanged fires
            // exactly once.
            combo.Text = "bob";
            Assert.Equal("bob", combo.Text);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void TreeFindsNodesByKeyAndSortsEachLevel()
        {
            UltraTree tree = new UltraTree();
            // The level 0 sort applies as nodes are added, so 2024 lands ahead of 2023 without a
            // refresh.
            tree.NodeLevelOverrides[0].Sort = SortType.Descending;
            UltraTreeNode y2023 = tree.Nodes.Add("2023", "2023");
            tree.Nodes.Add("2024", "2024");
            y2023.Nodes.Add("b", "b");
            y2023.Nodes.Add("a", "a");
            Assert.Equal("2024", tree.Nodes[0].Key); // added in its sorted place

            tree.NodeLevelOverrides[1].Sort = SortType.Ascending;
            // The level 1 sort was set after its children existed, and RefreshSort applies it,
            // turning b, a into a, b.
            tree.RefreshSort();
            Assert.Equal("a", y2023.Nodes[0].Text);
            // GetNodeByKey also finds nodes below the root level.
            Assert.Same(y2023, tree.GetNodeByKey("b").Parent);
        }
    }
}
