// Stand-in for TX Text Control's tables (see TextControl.cs): written from the program's callers.
// A table lives in the text: each cell's text is followed by one separator position ("\t" after a
// cell, "\n" after a row's last cell). Rows, columns and cells count from 1; TableCell.Start is the
// 1-based position of the cell's first character. Assigning a format to a cell or row copies only
// the attributes that were set on the assigned format, so a border set on the row beforehand stays.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class TableCollection : IEnumerable
    {
        private readonly TextControl tc;
        internal readonly List<Table> list = new List<Table>();
        internal TableCollection(TextControl tc) { this.tc = tc; }

        /// <summary>Inserts an empty table at the caret; false if the id is taken or the caret is in a table.</summary>
        public bool Add(int rows, int columns, int id)
        {
            int pos = tc.Selection.Start;
            if (rows < 1 || columns < 1 || GetItem(id) != null || list.Exists(t => t.start < pos && pos < t.End)) return false;
            Table table = new Table(tc, id, rows, columns, pos);
            string row = new string('\t', columns - 1) + "\n", s = "";
            for (int r = 0; r < rows; r++) s += row;
            tc.Select(pos, 0);
            tc.Replace(pos, 0, s, null);
            list.Add(table);
            return true;
        }

        public Table GetItem(int id) { return list.Find(t => t.ID == id); }

        /// <summary>The tables in document order.</summary>
        public IEnumerator GetEnumerator()
        {
            List<Table> sorted = new List<Table>(list);
            sorted.Sort((a, b) => a.start.CompareTo(b.start));
            return sorted.GetEnumerator();
        }

        /// <summary>Moves the tables after an edit of len positions at pos that put n in their place;
        /// a table whose separators the edit touches is no longer a table.</summary>
        internal void Shift(int pos, int len, int n, TableCell cell)
        {
            foreach (Table t in list.ToArray())
            {
                if (cell != null) { if (cell.table == t) cell.length += n - len; else if (pos + len <= t.start) t.start += n - len; continue; }
                if (pos >= t.End) continue;
                if (pos + len <= t.start) { t.start += n - len; continue; }
                TableCell c = null;
                foreach (TableCell k in t.cells)
                    if (k.Start - 1 <= pos && pos + len <= k.Start - 1 + k.Length) c = k;
                if (c != null) c.length += n - len;
                else list.Remove(t);
            }
        }
    }

    public class Table
    {
        internal readonly TextControl tc;
        internal int start;
        internal readonly TableCell[,] cells;
        internal readonly TableRow[] rows;

        internal Table(TextControl tc, int id, int rowCount, int columnCount, int start)
        {
            this.tc = tc;
            this.start = start;
            ID = id;
            cells = new TableCell[rowCount, columnCount];
            rows = new TableRow[rowCount];
            int width = (tc.PageSize.Width - tc.PageMargins.Left - tc.PageMargins.Right) * 1440 / 100 / columnCount;
            for (int r = 0; r < rowCount; r++)
            {
                TableCell[] inRow = new TableCell[columnCount];
                for (int c = 0; c < columnCount; c++) inRow[c] = cells[r, c] = new TableCell(this, width);
                rows[r] = new TableRow(r + 1, inRow);
            }
            Cells = new TableCellCollection(this);
            Rows = new TableRowCollection(this);
            Columns = new TableColumnCollection(columnCount);
        }

        public int ID { get; private set; }
        public TableCellCollection Cells { get; private set; }
        public TableRowCollection Rows { get; private set; }
        public TableColumnCollection Columns { get; private set; }

        internal int End { get { TableCell last = cells[rows.Length - 1, Columns.Count - 1]; return last.Start + last.Length; } }

        /// <summary>0-based position of a cell's first character.</summary>
        internal int Position(TableCell cell)
        {
            int pos = start;
            foreach (TableCell c in cells)
            {
                if (c == cell) return pos;
                pos += c.length + 1;
            }
            return -1;
        }
    }

    public class TableCellCollection
    {
        private readonly Table table;
        internal TableCellCollection(Table table) { this.table = table; }

        /// <summary>The cell at a 1-based row and column, null outside the table.</summary>
        public TableCell GetItem(int row, int column)
        {
            if (row < 1 || column < 1 || row > table.rows.Length || column > table.Columns.Count) return null;
            return table.cells[row - 1, column - 1];
        }
    }

    public class TableRowCollection
    {
        private readonly Table table;
        internal TableRowCollection(Table table) { this.table = table; }
        public int Count { get { return table.rows.Length; } }
        public TableRow GetItem(int row) { return row < 1 || row > Count ? null : table.rows[row - 1]; }
    }

    public class TableColumnCollection
    {
        internal TableColumnCollection(int count) { Count = count; }
        public int Count { get; private set; }
    }

    public class TableCell
    {
        internal readonly Table table;
        internal int length;
        private readonly TableCellFormat format = new TableCellFormat();

        internal TableCell(Table table, int width) { this.table = table; Width = width; }

        /// <summary>Width of the cell's text in twips (borders and text distances come on top).</summary>
        public int Width { get; set; }
        public int Start { get { return table.Position(this) + 1; } }
        public int Length { get { return length; } }

        public string Text
        {
            get { return table.tc.doc.ToString(Start - 1, length); }
            set { table.tc.Replace(Start - 1, length, value ?? "", this); }
        }

        public TableCellFormat CellFormat
        {
            get { return format; }
            set { value.CopyTo(format); }
        }
    }

    public class TableRow
    {
        internal readonly TableCell[] cells;
        private readonly TableCellFormat format;

        internal TableRow(int row, TableCell[] cells) { Row = row; this.cells = cells; format = new TableCellFormat { cells = cells }; }

        public int Row { get; private set; }
        /// <summary>In twips.</summary>
        public int MinimumHeight { get; set; }

        /// <summary>The live format of the row's cells: reads the first cell, writes them all.</summary>
        public TableCellFormat CellFormat
        {
            get { return format; }
            set { foreach (TableCell c in cells) value.CopyTo(c.CellFormat); }
        }
    }

    /// <summary>Borders and text distances of a cell, in twips.</summary>
    public class TableCellFormat
    {
        private readonly int?[] values = new int?[8];
        internal TableCell[] cells;

        private int Get(int i) { return cells != null ? cells[0].CellFormat.Get(i) : values[i] ?? 0; }

        private void Set(int i, int value)
        {
            if (cells == null) values[i] = value;
            else foreach (TableCell c in cells) c.CellFormat.values[i] = value;
        }

        internal void CopyTo(TableCellFormat target)
        {
            int?[] from = cells != null ? cells[0].CellFormat.values : values;
            for (int i = 0; i < from.Length; i++) if (from[i].HasValue) target.Set(i, from[i].Value);
        }

        public int LeftBorderWidth { get { return Get(0); } set { Set(0, value); } }
        public int TopBorderWidth { get { return Get(1); } set { Set(1, value); } }
        public int RightBorderWidth { get { return Get(2); } set { Set(2, value); } }
        public int BottomBorderWidth { get { return Get(3); } set { Set(3, value); } }
        public int LeftTextDistance { get { return Get(4); } set { Set(4, value); } }
        public int TopTextDistance { get { return Get(5); } set { Set(5, value); } }
        public int RightTextDistance { get { return Get(6); } set { Set(6, value); } }
        public int BottomTextDistance { get { return Get(7); } set { Set(7, value); } }
    }
}
