// Stand-in for the layout objects of Infragistics.Win.UltraWinGrid (commercial Infragistics
// WinForms library): bands, columns, rows and cells of a bound grid, the settings the program's
// dialogs give them and the grid's event arguments, written from those dialogs' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Models a bound grid's layout as plain data: a layout holds bands, and each band holds
    /// columns, override settings and card settings. Rows made for a band read and write cell
    /// values in one of two ways. A column with a property descriptor goes through that descriptor
    /// on the row's list object; a column without one keeps its values on the row. Reading the
    /// layout's Bands makes the owning grid bind first. Changes to a row's activation, visibility
    /// or expansion, cell value writes, child-row lookups and the selected rows all go back to that
    /// grid. Several enums here have fewer members than the library's.
    /// </summary>
    public enum Activation { AllowEdit, NoEdit }
    /// <summary>Default: as the layout's Override says.</summary>
    public enum AllowAddNew { Default, No, TemplateOnBottom, FixedAddRowOnTop }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum CellClickAction { Default, RowSelect }
    public enum ColumnAutoSizeMode { Default, AllRowsInBand }
    public enum ColumnStyle { Default, DropDown, DropDownValidate }
    public enum HeaderClickAction { Default, SortMulti }
    public enum Nullable { Automatic, EmptyString }
    public enum RowConnectorStyle { Default, None }
    public enum ScrollBounds { ScrollToFill, ScrollToLastItem }
    public enum ScrollStyle { Deferred, Immediate }
    public enum SelectType { Default, None, Single }
    public enum SortIndicator { None, Ascending }
    public enum TabNavigation { NextCell, NextControl }
    public enum UltraComboStyle { DropDown, DropDownList }
    /// <summary>SingleBand shows no child bands.</summary>
    public enum ViewStyle { MultiBand, SingleBand }

    public class UltraGridOverride
    {
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public Appearance RowAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
    }

    public class UltraGridCardSettings
    {
        public bool AutoFit { get; set; }
        public string CaptionField { get; set; }
        public int MaxCardAreaCols { get; set; }
        public int MaxCardAreaRows { get; set; }
        public int Width { get; set; }
    }

    public class ColumnHeader
    {
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        readonly ColumnHeader header = new ColumnHeader();

        public UltraGridColumn(string key) { Key = key; }
        /// <summary>
        /// These constructors ignore every argument except the key, unlike the library, which keeps
        /// the index and, in the longer form, the value list and sort settings it is given.
        /// </summary>
        public UltraGridColumn(string key, int index) : this(key) { }
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool descending) : this(key) { }

        public string Key { get; private set; }
        public ColumnHeader Header { get { return header; } }
        public bool Hidden { get; set; }
        public int Width { get; set; }
        public Activation CellActivation { get; set; }
        public ColumnStyle Style { get; set; }
        public ValueList ValueList { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public object DefaultCellValue { get; set; }
        public string Format { get; set; }
        public int MaxLength { get; set; }
        public Nullable Nullable { get; set; }

        /// <summary>The data property shown; null for a column the data source lacks (its values
        /// are kept by the rows).</summary>
        internal PropertyDescriptor Property { get; set; }
        internal string Caption { get { return header.Caption ?? Key; } }
    }

    public class ColumnsCollection : IEnumerable
    {
        readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        public int Count { get { return columns.Count; } }
        public UltraGridColumn this[int index] { get { return columns[index]; } }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
                if (column == null)
                    throw new ArgumentException("No column '" + key + "'.", "key");
                return column;
            }
        }

        public void AddRange(object[] range)
        {
            foreach (UltraGridColumn column in range)
                columns.Add(column);
        }

        internal bool Exists(string key)
        {
            return columns.Exists(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        internal void Add(UltraGridColumn column) { columns.Add(column); }
        internal void Remove(UltraGridColumn column) { columns.Remove(column); }

        /// <summary>The shown columns in their header order.</summary>
        internal List<UltraGridColumn> Visible()
        {
            List<UltraGridColumn> list = columns.FindAll(c => !c.Hidden);
            list.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            return list;
        }

        public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
    }

    public class UltraGridBand
    {
        readonly ColumnsCollection columns = new ColumnsCollection();
        readonly UltraGridOverride @override = new UltraGridOverride();
        readonly UltraGridCardSettings cardSettings = new UltraGridCardSettings();

        /// <summary>
        /// parentIndex is ignored in this stub, unlike the library, where it ties the band to its
        /// parent band; here a child band is linked only through Relation.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            MaxRows = int.MaxValue;
        }

        public string Key { get; internal set; }
        public ColumnsCollection Columns { get { return columns; } }
        public UltraGridOverride Override { get { return @override; } }
        public UltraGridCardSettings CardSettings { get { return cardSettings; } }
        public bool CardView { get; set; }
        /// <summary>How many child rows of one parent row are shown and may exist.</summary>
        public int MaxRows { get; set; }
        public string SummaryFooterCaption { get; set; }

        /// <summary>For a child band, the relation it shows.</summary>
        internal DataRelation Relation { get; set; }
    }

    public class BandsCollection : IEnumerable
    {
        internal readonly List<UltraGridBand> List = new List<UltraGridBand>();

        public int Count { get { return List.Count; } }
        public UltraGridBand this[int index] { get { return List[index]; } }

        public UltraGridBand this[string key]
        {
            get
            {
                UltraGridBand band = Find(key);
                if (band == null)
                    throw new ArgumentException("No band '" + key + "'.", "key");
                return band;
            }
        }

        internal UltraGridBand Find(string key)
        {
            return List.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>The bands the designer describes; binding takes their column settings.</summary>
    public class BandsSerializerCollection
    {
        internal readonly List<UltraGridBand> List = new List<UltraGridBand>();

        public void Add(UltraGridBand band) { List.Add(band); }
    }

    public class UltraGridLayout
    {
        readonly UltraGrid grid;
        readonly BandsCollection bands = new BandsCollection();
        readonly BandsSerializerCollection bandsSerializer = new BandsSerializerCollection();
        readonly UltraGridOverride @override = new UltraGridOverride();
        readonly ValueListsCollection valueLists = new ValueListsCollection();

        internal UltraGridLayout(UltraGrid grid) { this.grid = grid; }

        /// <summary>The bands of the bound data (binding first if it is still due).</summary>
        public BandsCollection Bands
        {
            get
            {
                if (grid != null)
                    grid.EnsureBound();
                return bands;
            }
        }

        internal BandsCollection BandList { get { return bands; } }
        public BandsSerializerCollection BandsSerializer { get { return bandsSerializer; } }
        public UltraGridOverride Override { get { return @override; } }
        public ValueListsCollection ValueLists { get { return valueLists; } }
        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ViewStyle ViewStyle { get; set; }
    }

    public class UltraGridCell
    {
        readonly UltraGridRow row;
        readonly UltraGridColumn column;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            this.row = row;
            this.column = column;
        }

        public UltraGridColumn Column { get { return column; } }
        public UltraGridRow Row { get { return row; } }

        /// <summary>The data value (DBNull.Value for a database null). Setting it raises
        /// BeforeCellUpdate; unless cancelled the value goes into the row, and UpdateData (or
        /// leaving the row) commits it to the data source.</summary>
        public object Value
        {
            get { return row.GetValue(column); }
            set { row.Grid.SetCellValue(this, value); }
        }

        /// <summary>The value as shown: formatted, or the value list's text for it.</summary>
        public string Text
        {
            get
            {
                object value = Value;
                if (value == null || value == DBNull.Value)
                    return string.Empty;
                if (column.ValueList != null)
                {
                    int i = column.ValueList.ValueListItems.Find(value);
                    if (i >= 0)
                        return column.ValueList.ValueListItems[i].DisplayText;
                }
                IFormattable formattable = value as IFormattable;
                if (formattable != null && !string.IsNullOrEmpty(column.Format))
                    return formattable.ToString(column.Format, null);
                return value.ToString();
            }
        }
    }

    public class CellsCollection
    {
        readonly UltraGridRow row;
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string key] { get { return this[row.Band.Columns[key]]; } }

        internal UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!cells.TryGetValue(column, out cell))
                    cells[column] = cell = new UltraGridCell(row, column);
                return cell;
            }
        }
    }

    public class ChildBandsCollection
    {
        readonly UltraGridRow row;

        internal ChildBandsCollection(UltraGridRow row) { this.row = row; }

        /// <summary>The row's first child row, or null.</summary>
        public UltraGridRow FirstRow
        {
            get
            {
                List<UltraGridRow> children = row.Grid.ChildRows(row);
                return children.Count == 0 ? null : children[0];
            }
        }
    }

    public class UltraGridRow
    {
        readonly Dictionary<UltraGridColumn, object> unboundValues = new Dictionary<UltraGridColumn, object>();
        readonly CellsCollection cells;
        readonly ChildBandsCollection childBands;
        Activation activation;
        bool hidden;

        internal UltraGridRow(UltraGrid grid, UltraGridBand band, object listObject, UltraGridRow parentRow)
        {
            Grid = grid;
            Band = band;
            ListObject = listObject;
            ParentRow = parentRow;
            cells = new CellsCollection(this);
            childBands = new ChildBandsCollection(this);
        }

        internal UltraGrid Grid { get; private set; }
        /// <summary>The data item: a DataRowView or a list element.</summary>
        internal object ListObject { get; set; }
        internal bool Expanded { get; set; }

        public UltraGridBand Band { get; private set; }
        public UltraGridRow ParentRow { get; private set; }
        public CellsCollection Cells { get { return cells; } }
        public ChildBandsCollection ChildBands { get { return childBands; } }

        public Activation Activation
        {
            get { return activation; }
            set { activation = value; Grid.RowChanged(this); }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Grid.RowChanged(this); }
        }

        /// <summary>Collapses the row and its child rows.</summary>
        public void CollapseAll()
        {
            Expanded = false;
            Grid.RowChanged(this);
        }

        public string GetCellText(UltraGridColumn column) { return cells[column].Text; }

        internal object GetValue(UltraGridColumn column)
        {
            object value;
            if (column.Property == null)
                return unboundValues.TryGetValue(column, out value) ? value : null;
            return column.Property.GetValue(ListObject);
        }

        internal void PutValue(UltraGridColumn column, object value)
        {
            if (column.Property == null)
            {
                unboundValues[column] = value;
                return;
            }
            DataRowView view = ListObject as DataRowView;
            if (view != null && !view.IsEdit && !view.IsNew)
                view.BeginEdit();
            column.Property.SetValue(ListObject, value ?? DBNull.Value);
        }

        /// <summary>Commits the row's pending edit to its DataTable.</summary>
        internal void Commit()
        {
            DataRowView view = ListObject as DataRowView;
            if (view != null && (view.IsEdit || view.IsNew))
                view.EndEdit();
        }
    }

    public class RowsCollection : IEnumerable
    {
        internal readonly List<UltraGridRow> List = new List<UltraGridRow>();

        public int Count { get { return List.Count; } }
        public UltraGridRow this[int index] { get { return List[index]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class SelectedRowsCollection
    {
        internal readonly List<UltraGridRow> List = new List<UltraGridRow>();

        public int Count { get { return List.Count; } }
        public UltraGridRow this[int index] { get { return List[index]; } }
    }

    public class Selected
    {
        readonly UltraGrid grid;

        internal Selected(UltraGrid grid) { this.grid = grid; }

        public SelectedRowsCollection Rows { get { return grid.SelectedRows(); } }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue)
        {
            Cell = cell;
            NewValue = newValue;
        }

        public UltraGridCell Cell { get; private set; }
        public object NewValue { get; private set; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows) { Rows = rows; }
        public UltraGridRow[] Rows { get; private set; }
    }

    /// <summary>
    /// Carries no data in this stub, whereas the library's arguments tell which kind of item the
    /// selection changed for.
    /// </summary>
    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
}
