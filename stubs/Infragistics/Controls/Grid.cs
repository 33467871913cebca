// Stand-in for the UltraGrid control of Infragistics.Win.UltraWinGrid (commercial Infragistics
// WinForms library), written from the program's dialogs: it binds to a DataSet table (with its
// child relation as a second band) or to a list of objects, and shows the bands in two
// DataGridViews: the rows of the first band above, the child rows of the active row below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Unlike UltraGrid, which draws child bands as expandable rows nested under their parent rows,
    /// this stub shows at most two bands, each in its own DataGridView, with the child rows of only
    /// one parent row visible at a time.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        readonly UltraGridLayout layout;
        readonly RowsCollection rows = new RowsCollection();
        readonly Dictionary<object, UltraGridRow> rowCache = new Dictionary<object, UltraGridRow>();
        readonly DataGridView parentView, childView;
        readonly Splitter splitter;
        object dataSource;
        string dataMember;
        IBindingList list, childList;
        bool initializing, bound, filling, adding;
        UltraGridRow activeRow, shownParent;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            childView = NewView();
            childView.Dock = DockStyle.Bottom;
            childView.Height = 90;
            childView.Visible = false;
            splitter = new Splitter();
            splitter.Dock = DockStyle.Bottom;
            splitter.Visible = false;
            parentView = NewView();
            parentView.Dock = DockStyle.Fill;
            Controls.Add(parentView);
            Controls.Add(splitter);
            Controls.Add(childView);
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event CancelableRowEventHandler BeforeRowExpanded;
        public event RowEventHandler AfterRowInsert;
        public event EventHandler AfterRowActivate;
        public event AfterSelectChangeEventHandler AfterSelectChange;

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public Selected Selected { get { return new Selected(this); } }
        /// <summary>
        /// ActiveRow has no setter in this stub, so code cannot activate a row, unlike UltraGrid,
        /// where setting ActiveRow activates that row.
        /// </summary>
        public UltraGridRow ActiveRow { get { return activeRow; } }

        /// <summary>The rows of the first band.</summary>
        public RowsCollection Rows
        {
            get { EnsureBound(); return rows; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value; Rebind(); }
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            if (IsHandleCreated)
                EnsureBound();
        }

        /// <summary>Ends the edit of the current cell and commits every row's pending changes to
        /// the data source.</summary>
        public void UpdateData()
        {
            if (!adding)
                foreach (DataGridView view in new[] { parentView, childView })
                {
                    view.EndEdit();
                    AddPendingRows(view);
                }
            foreach (UltraGridRow row in new List<UltraGridRow>(rowCache.Values))
                Commit(row);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            parentView.Focus();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureBound();
        }

        void Rebind()
        {
            bound = false;
            if (IsHandleCreated && !initializing)
                EnsureBound();
        }

        /// <summary>Binds to the data source unless that is done: builds the bands and rows and
        /// raises InitializeLayout and InitializeRow.</summary>
        internal void EnsureBound()
        {
            if (bound || initializing || dataSource == null)
                return;
            bound = true;
            if (list != null)
                list.ListChanged -= List_ListChanged;
            if (childList != null)
                childList.ListChanged -= ChildList_ListChanged;
            list = childList = null;
            rowCache.Clear();
            rows.List.Clear();
            activeRow = shownParent = null;
            layout.BandList.List.Clear();

            DataTable table = null;
            IList items = ResolveList(out table);
            UltraGridBand band = MakeBand(table == null ? null : table.TableName, 0, ListBindingHelper.GetListItemProperties(items));
            if (table != null)
                foreach (DataRelation relation in table.ChildRelations)
                {
                    if (band.Columns.Exists(relation.RelationName))
                        band.Columns.Remove(band.Columns[relation.RelationName]);
                    // Only the first child relation becomes a band here; the columns of any
                    // further relations are removed and those relations get no band, whereas
                    // UltraGrid adds a band for every child relation.
                    if (ChildBand != null || layout.ViewStyle == ViewStyle.SingleBand)
                        continue;
                    childList = relation.ChildTable.DefaultView;
                    MakeBand(relation.RelationName, 1, ((ITypedList)childList).GetItemProperties(null)).Relation = relation;
                    childList.ListChanged += ChildList_ListChanged;
                }

            if (InitializeLayout != null)
                InitializeLayout(this, new InitializeLayoutEventArgs(layout));
            list = items as IBindingList;
            if (list != null)
                list.ListChanged += List_ListChanged;
            SyncRows(items);
        }

        IList ResolveList(out DataTable table)
        {
            table = null;
            DataSet set = dataSource as DataSet;
            if (set != null)
            {
                if (!string.IsNullOrEmpty(dataMember) && set.Tables.Contains(dataMember))
                    table = set.Tables[dataMember];
                else if (set.Tables.Count > 0)
                    table = set.Tables[0];
                else
                    return new object[0];
            }
            else
                table = dataSource as DataTable;
            if (table != null)
                return table.DefaultView;
            IListSource source = dataSource as IListSource;
            if (source != null)
                return source.GetList();
            return dataSource as IList ?? new object[0];
        }

        /// <summary>The designer's band of that key (or position) with a column per data property;
        /// designer columns the data lacks stay as unbound columns.</summary>
        UltraGridBand MakeBand(string key, int index, PropertyDescriptorCollection properties)
        {
            List<UltraGridBand> designed = layout.BandsSerializer.List;
            UltraGridBand band = designed.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));
            if (band == null && key == null && index < designed.Count)
                band = designed[index];
            if (band == null)
                band = new UltraGridBand(key ?? "Band " + index, index - 1);
            foreach (PropertyDescriptor property in properties)
                if (!typeof(IList).IsAssignableFrom(property.PropertyType) || property.PropertyType.IsArray)
                    Attach(band, property);
            layout.BandList.List.Add(band);
            return band;
        }

        static void Attach(UltraGridBand band, PropertyDescriptor property)
        {
            if (!band.Columns.Exists(property.Name))
                band.Columns.Add(new UltraGridColumn(property.Name));
            band.Columns[property.Name].Property = property;
        }

        UltraGridBand ChildBand
        {
            get { return layout.BandList.Count > 1 ? layout.BandList[1] : null; }
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!filling && e.ListChangedType != ListChangedType.ItemChanged)
                SyncRows(list);
        }

        void ChildList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!filling && e.ListChangedType != ListChangedType.ItemChanged)
                ShowChildRows();
        }

        static object RowKey(object item)
        {
            DataRowView view = item as DataRowView;
            return view != null ? view.Row : item;
        }

        /// <summary>Matches the first band's rows to the data, raising InitializeRow for new ones.</summary>
        void SyncRows(IList items)
        {
            List<UltraGridRow> created = new List<UltraGridRow>();
            rows.List.Clear();
            foreach (object item in items)
                rows.List.Add(GetRow(layout.BandList[0], item, null, created));
            Initialize(created);
            ShowRows();
        }

        UltraGridRow GetRow(UltraGridBand band, object item, UltraGridRow parent, List<UltraGridRow> created)
        {
            UltraGridRow row;
            object key = RowKey(item);
            if (rowCache.TryGetValue(key, out row))
                row.ListObject = item;
            else
            {
                rowCache[key] = row = new UltraGridRow(this, band, item, parent);
                created.Add(row);
            }
            return row;
        }

        void Initialize(List<UltraGridRow> created)
        {
            bool wasFilling = filling;
            filling = true;
            try
            {
                foreach (UltraGridRow row in created)
                    if (InitializeRow != null)
                        InitializeRow(this, new InitializeRowEventArgs(row));
            }
            finally
            {
                filling = wasFilling;
            }
        }

        /// <summary>The child rows of a first-band row (at most the child band's MaxRows).</summary>
        internal List<UltraGridRow> ChildRows(UltraGridRow parent)
        {
            List<UltraGridRow> children = new List<UltraGridRow>();
            UltraGridBand band = ChildBand;
            DataRowView view = parent.ListObject as DataRowView;
            if (band == null || view == null || parent.Band == band)
                return children;
            List<UltraGridRow> created = new List<UltraGridRow>();
            foreach (DataRowView child in view.CreateChildView(band.Relation))
                if (children.Count < band.MaxRows)
                    children.Add(GetRow(band, child, parent, created));
            Initialize(created);
            return children;
        }

        internal void SetCellValue(UltraGridCell cell, object value)
        {
            if (Equals(cell.Value, value))
                return;
            BeforeCellUpdateEventArgs e = new BeforeCellUpdateEventArgs(cell, value);
            if (BeforeCellUpdate != null)
                BeforeCellUpdate(this, e);
            if (e.Cancel)
                return;
            bool wasFilling = filling;
            filling = true;
            try
            {
                cell.Row.PutValue(cell.Column, value);
            }
            finally
            {
                filling = wasFilling;
            }
            foreach (DataGridView view in new[] { parentView, childView })
                foreach (DataGridViewRow viewRow in view.Rows)
                    if (viewRow.Tag == cell.Row)
                        foreach (DataGridViewColumn viewColumn in view.Columns)
                            if (viewColumn.Tag == cell.Column)
                                viewRow.Cells[viewColumn.Index].Value = cell.Text;
        }

        internal void RowChanged(UltraGridRow row)
        {
            if (!filling && bound)
                ShowRows();
        }

        internal SelectedRowsCollection SelectedRows()
        {
            SelectedRowsCollection selected = new SelectedRowsCollection();
            foreach (DataGridView view in new[] { parentView, childView })
                foreach (DataGridViewRow viewRow in view.Rows)
                    if (viewRow.Selected && viewRow.Tag is UltraGridRow)
                        selected.List.Add((UltraGridRow)viewRow.Tag);
            return selected;
        }

        AllowAddNew AddNewOf(UltraGridBand band)
        {
            AllowAddNew allow = band.Override.AllowAddNew;
            return allow == AllowAddNew.Default ? layout.Override.AllowAddNew : allow;
        }

        DefaultableBoolean Allowed(DefaultableBoolean band, DefaultableBoolean grid)
        {
            return band == DefaultableBoolean.Default ? grid : band;
        }

        // ---- display ----

        DataGridView NewView()
        {
            DataGridView view = new GridView();
            view.AllowUserToResizeRows = false;
            // With MultiSelect off the user selects one row at a time, whereas UltraGrid lets the
            // user select several rows by default.
            view.MultiSelect = false;
            view.RowHeadersWidth = 24;
            view.BackgroundColor = SystemColors.Window;
            view.CellValueChanged += View_CellValueChanged;
            view.CurrentCellChanged += View_CurrentCellChanged;
            view.SelectionChanged += View_SelectionChanged;
            view.Enter += View_Enter;
            view.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            return view;
        }

        void ShowRows()
        {
            Fill(parentView, layout.BandList.Count > 0 ? layout.BandList[0] : null, rows.List, AddNewOf(layout.BandList[0]) != AllowAddNew.No);
            ShowChildRows();
        }

        /// <summary>Shows the child rows of the active first-band row below the first band.</summary>
        void ShowChildRows()
        {
            UltraGridBand band = ChildBand;
            childView.Visible = splitter.Visible = band != null;
            if (band == null)
                return;
            UltraGridRow parent = activeRow == null ? null : activeRow.ParentRow ?? activeRow;
            shownParent = parent != null && parent.Expanded ? parent : null;
            List<UltraGridRow> children = shownParent == null ? new List<UltraGridRow>() : ChildRows(shownParent);
            Fill(childView, band, children, shownParent != null && shownParent.Activation == Activation.AllowEdit
                && AddNewOf(band) != AllowAddNew.No && children.Count < band.MaxRows);
        }

        void Fill(DataGridView view, UltraGridBand band, List<UltraGridRow> list, bool allowAdd)
        {
            if (band == null)
                return;
            bool wasFilling = filling;
            filling = true;
            try
            {
                view.CancelEdit();
                view.Rows.Clear();
                view.Columns.Clear();
                bool readOnly = Allowed(band.Override.AllowUpdate, layout.Override.AllowUpdate) == DefaultableBoolean.False;
                foreach (UltraGridColumn column in band.Columns.Visible())
                {
                    DataGridViewColumn viewColumn;
                    if (column.ValueList != null && !readOnly)
                    {
                        DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                        foreach (ValueListItem item in column.ValueList.ValueListItems)
                            combo.Items.Add(item.DisplayText);
                        combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        viewColumn = combo;
                    }
                    else
                        viewColumn = new DataGridViewTextBoxColumn();
                    viewColumn.HeaderText = column.Caption;
                    viewColumn.Tag = column;
                    viewColumn.Width = column.Width > 0 ? column.Width : 100;
                    viewColumn.ReadOnly = column.CellActivation == Activation.NoEdit;
                    view.Columns.Add(viewColumn);
                }
                view.AutoSizeColumnsMode = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns
                    ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                view.ReadOnly = readOnly;
                view.SelectionMode = readOnly ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                view.AllowUserToDeleteRows = !readOnly && Allowed(band.Override.AllowDelete, layout.Override.AllowDelete) != DefaultableBoolean.False;
                view.AllowUserToAddRows = !readOnly && allowAdd && band.Columns.Visible().Count > 0;
                foreach (UltraGridRow row in list)
                {
                    int index = view.Rows.Add();
                    DataGridViewRow viewRow = view.Rows[index];
                    viewRow.Tag = row;
                    foreach (DataGridViewColumn viewColumn in view.Columns)
                        viewRow.Cells[viewColumn.Index].Value = row.GetCellText((UltraGridColumn)viewColumn.Tag);
                    viewRow.ReadOnly = row.Activation == Activation.NoEdit;
                    viewRow.Visible = !row.Hidden;
                    if (row == activeRow && !row.Hidden && view.Columns.Count > 0)
                        view.CurrentCell = viewRow.Cells[0];
                }
                if (readOnly || activeRow == null)
                {
                    view.ClearSelection();
                    if (activeRow == null)
                        view.CurrentCell = null;
                }
            }
            finally
            {
                filling = wasFilling;
            }
        }

        static UltraGridRow RowOf(DataGridView view, int index)
        {
            return index < 0 || index >= view.Rows.Count ? null : view.Rows[index].Tag as UltraGridRow;
        }

        void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            if (filling || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= view.Rows.Count || view.Rows[e.RowIndex].IsNewRow)
                return;
            DataGridViewCell viewCell = view.Rows[e.RowIndex].Cells[e.ColumnIndex];
            UltraGridRow row = RowOf(view, e.RowIndex);
            if (row == null && Convert.ToString(viewCell.Value).Length > 0)
                row = AddRow(view, view.Rows[e.RowIndex]);
            if (row != null)
                Push(row, viewCell);
        }

        /// <summary>Gives the cell's row the value shown in a grid cell (unless BeforeCellUpdate
        /// cancels it), then shows the row's value again.</summary>
        void Push(UltraGridRow row, DataGridViewCell viewCell)
        {
            UltraGridCell cell = row.Cells[(UltraGridColumn)viewCell.OwningColumn.Tag];
            string text = Convert.ToString(viewCell.Value);
            if (text != cell.Text)
            {
                try
                {
                    cell.Value = Parse(cell.Column, text);
                }
                catch (Exception ex)
                {
                    // A value that cannot be converted is dropped without any message and the cell
                    // shows the row's value again, unlike UltraGrid, which reports a data error to
                    // the user.
                    if (!(ex is FormatException || ex is ArgumentException || ex is InvalidCastException || ex is OverflowException))
                        throw;
                }
            }
            filling = true;
            viewCell.Value = cell.Text;
            filling = false;
        }

        /// <summary>The value for a typed or picked text: the value list's data value for it, else
        /// the text converted to the column's type (empty text gives DBNull).</summary>
        static object Parse(UltraGridColumn column, string text)
        {
            if (column.ValueList != null)
            {
                int i = column.ValueList.ValueListItems.Find(text);
                if (i >= 0)
                    return column.ValueList.ValueListItems[i].DataValue;
            }
            Type type = column.Property == null ? typeof(string) : column.Property.PropertyType;
            if (type == typeof(string) || type == typeof(object))
                return text;
            if (text.Length == 0)
                return DBNull.Value;
            return TypeDescriptor.GetConverter(type).ConvertFromString(text);
        }

        /// <summary>A row the user started in the add-row gets its data item (and raises
        /// InitializeRow and AfterRowInsert) once a first value is entered in it.</summary>
        UltraGridRow AddRow(DataGridView view, DataGridViewRow viewRow)
        {
            UltraGridBand band = view == parentView ? layout.BandList[0] : ChildBand;
            UltraGridRow parent = view == parentView ? null : shownParent;
            DataRowView newView = null;
            bool wasFilling = filling;
            filling = adding = true;
            try
            {
                if (parent == null)
                    newView = list == null ? null : list.AddNew() as DataRowView;
                else
                {
                    DataRowView parentData = (DataRowView)parent.ListObject;
                    newView = parentData.CreateChildView(band.Relation).AddNew();
                    DataColumn[] keys = band.Relation.ParentColumns, foreign = band.Relation.ChildColumns;
                    for (int i = 0; i < keys.Length; i++)
                        newView[foreign[i].ColumnName] = parentData[keys[i].ColumnName];
                }
            }
            finally
            {
                filling = wasFilling;
                adding = false;
            }
            if (newView == null)
                return null;
            UltraGridRow row = new UltraGridRow(this, band, newView, parent);
            rowCache[newView.Row] = row;
            if (parent == null)
                rows.List.Add(row);
            viewRow.Tag = row;
            Initialize(new List<UltraGridRow> { row });
            filling = true;
            foreach (DataGridViewCell viewCell in viewRow.Cells)
                if (Convert.ToString(viewCell.Value).Length == 0)
                    viewCell.Value = row.GetCellText((UltraGridColumn)viewCell.OwningColumn.Tag);
            filling = wasFilling;
            activeRow = row;
            if (AfterRowInsert != null)
                AfterRowInsert(this, new RowEventArgs(row));
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(ShowAddRows));
            return row;
        }

        /// <summary>Offers an add-row where the bands' settings (changed by event handlers) allow.</summary>
        void ShowAddRows()
        {
            UltraGridBand band = ChildBand;
            parentView.AllowUserToAddRows = !parentView.ReadOnly && AddNewOf(layout.BandList[0]) != AllowAddNew.No;
            if (band != null)
                childView.AllowUserToAddRows = !childView.ReadOnly && shownParent != null && AddNewOf(band) != AllowAddNew.No
                    && ChildRows(shownParent).Count < band.MaxRows;
        }

        /// <summary>The Delete key deletes the selected rows (or the active one) after
        /// BeforeRowsDeleted.</summary>
        sealed class GridView : DataGridView
        {
            /// <summary>Making the handle and binding move the current cell; a grid starts with no
            /// row active or selected.</summary>
            protected override void OnHandleCreated(EventArgs e) { Quietly(delegate { base.OnHandleCreated(e); }); }

            protected override void OnBindingContextChanged(EventArgs e) { Quietly(delegate { base.OnBindingContextChanged(e); }); }

            void Quietly(MethodInvoker action)
            {
                UltraGrid grid = Parent as UltraGrid;
                if (grid == null)
                {
                    action();
                    return;
                }
                bool wasFilling = grid.filling;
                grid.filling = true;
                try
                {
                    action();
                    if (grid.activeRow == null)
                    {
                        ClearSelection();
                        CurrentCell = null;
                    }
                }
                finally
                {
                    grid.filling = wasFilling;
                }
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete && AllowUserToDeleteRows && !IsCurrentCellInEditMode)
                {
                    ((UltraGrid)Parent).DeleteRows(this);
                    e.Handled = true;
                    return;
                }
                base.OnKeyDown(e);
            }
        }

        void DeleteRows(DataGridView view)
        {
            List<DataGridViewRow> viewRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow viewRow in view.SelectedRows)
                if (viewRow.Tag is UltraGridRow)
                    viewRows.Add(viewRow);
            if (viewRows.Count == 0 && view.CurrentRow != null && view.CurrentRow.Tag is UltraGridRow)
                viewRows.Add(view.CurrentRow);
            if (viewRows.Count == 0)
                return;
            // No confirmation prompt is shown before the rows are deleted; UltraGrid shows one by
            // default unless a BeforeRowsDeleted handler turns off DisplayPromptMsg.
            BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs(viewRows.ConvertAll(r => (UltraGridRow)r.Tag).ToArray());
            if (BeforeRowsDeleted != null)
                BeforeRowsDeleted(this, args);
            if (args.Cancel)
                return;
            filling = true;
            try
            {
                foreach (DataGridViewRow viewRow in viewRows)
                {
                    UltraGridRow row = (UltraGridRow)viewRow.Tag;
                    DataRowView data = row.ListObject as DataRowView;
                    if (data != null)
                        data.Delete();
                    rows.List.Remove(row);
                    rowCache.Remove(RowKey(row.ListObject));
                    if (activeRow == row)
                        activeRow = null;
                    view.Rows.Remove(viewRow);
                }
            }
            finally
            {
                filling = false;
            }
            ShowAddRows();
        }

        /// <summary>Rows the user started in the add-row get their data items once they hold
        /// values; ones left empty go away.</summary>
        void AddPendingRows(DataGridView view)
        {
            foreach (DataGridViewRow viewRow in new List<DataGridViewRow>(EachRow(view)))
            {
                if (viewRow.Tag != null || viewRow.IsNewRow)
                    continue;
                UltraGridRow row = null;
                foreach (DataGridViewCell viewCell in viewRow.Cells)
                    if (row == null && Convert.ToString(viewCell.Value).Length > 0)
                        row = AddRow(view, viewRow);
                if (row != null)
                    foreach (DataGridViewCell viewCell in viewRow.Cells)
                        Push(row, viewCell);
                else if (IsHandleCreated && (view.CurrentCell == null || view.CurrentCell.RowIndex != viewRow.Index))
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        if (viewRow.Tag == null && viewRow.Index >= 0 && !viewRow.IsNewRow)
                            view.Rows.Remove(viewRow);
                    }));
            }
        }

        static IEnumerable<DataGridViewRow> EachRow(DataGridView view)
        {
            foreach (DataGridViewRow viewRow in view.Rows)
                yield return viewRow;
        }

        void Commit(UltraGridRow row)
        {
            bool wasFilling = filling;
            filling = true;
            try { row.Commit(); }
            finally { filling = wasFilling; }
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(ShowAddRows));
        }

        /// <summary>An editable grid activates its first row when it takes the focus.</summary>
        void View_Enter(object sender, EventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            if (view.CurrentCell != null)
                View_CurrentCellChanged(view, e);
            else if (!view.ReadOnly && view.Columns.Count > 0)
                foreach (DataGridViewRow viewRow in view.Rows)
                    if (viewRow.Visible && viewRow.Tag != null)
                    {
                        view.CurrentCell = viewRow.Cells[0];
                        break;
                    }
        }

        /// <summary>A newly active row raises AfterRowActivate; a first-band row is expanded (after
        /// BeforeRowExpanded) and its child rows are shown below.</summary>
        void View_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            if (filling)
                return;
            AddPendingRows(view);
            UltraGridRow row = view.CurrentCell == null ? null : RowOf(view, view.CurrentCell.RowIndex);
            if (row == null || row == activeRow)
                return;
            if (activeRow != null)
                Commit(activeRow);
            activeRow = row;
            if (AfterRowActivate != null)
                AfterRowActivate(this, EventArgs.Empty);
            if (view != parentView || ChildBand == null || row == shownParent)
                return;
            // Activating a first-band row here also expands it and collapses the row shown before,
            // while in UltraGrid activating a row leaves its expansion alone and the user expands
            // rows through their expansion indicators.
            if (shownParent != null)
                shownParent.Expanded = false;
            CancelableRowEventArgs args = new CancelableRowEventArgs(row);
            if (BeforeRowExpanded != null)
                BeforeRowExpanded(this, args);
            row.Expanded = !args.Cancel;
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(ShowChildRows));
            else
                ShowChildRows();
        }

        void View_SelectionChanged(object sender, EventArgs e)
        {
            if (!filling && AfterSelectChange != null)
                AfterSelectChange(this, new AfterSelectChangeEventArgs());
        }
    }
}
