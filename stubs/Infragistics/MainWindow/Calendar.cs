// Stand-in for the Infragistics calendar controls (UltraWinSchedule.UltraMonthViewMulti,
// UltraCalendarCombo, CalendarCombo.DateButton). Own code written from the callers: a painted grid of
// months showing the day looks (bold, back colour) and the active day of InfragisticsWinUltraWinSchedule's UltraCalendarLook and
// UltraCalendarInfo, and a date box whose drop-down holds such a grid and the date buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>Months painted in MonthDimensions columns and rows (fewer rows when they do not fit).</summary>
    public class UltraMonthViewMulti : Control, ISupportInitialize
    {
        private DateTime firstMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        private Size monthDimensions = new Size(1, 1);
        private bool weekNumbersVisible;
        private readonly Timer refresh = new Timer();
        private int shownState;

        public UltraMonthViewMulti()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            // Day looks change without notice; the grid repaints when what it shows has changed.
            refresh.Interval = 500;
            refresh.Tick += (s, e) =>
            {
                if (Visible && ShownState() != shownState)
                    Invalidate();
            };
            refresh.Start();
        }

        /// <summary>Raised with the date of a day the user clicked.</summary>
        internal event Action<DateTime> DayClicked;

        public UltraCalendarInfo CalendarInfo { get; set; }
        public UltraCalendarLook CalendarLook { get; set; }
        /// <summary>
        /// AllowMonthSelection, AllowWeekSelection and ResizeMode are only stored in this stub and
        /// nothing reads them, whereas the Infragistics control lets the user select a whole month
        /// or week when these are on.
        /// </summary>
        public bool AllowMonthSelection { get; set; }
        public bool AllowWeekSelection { get; set; }
        public ResizeMode ResizeMode { get; set; }
        public Size MonthDimensions { get { return monthDimensions; } set { monthDimensions = value; Invalidate(); } }
        public bool WeekNumbersVisible { get { return weekNumbersVisible; } set { weekNumbersVisible = value; Invalidate(); } }

        /// <summary>The day under a client point, or null outside the days of the shown months.</summary>
        public Day GetDayFromPoint(Point point)
        {
            DateTime? date = DateAt(point);
            if (date == null)
                return null;
            if (CalendarInfo == null)
                CalendarInfo = new UltraCalendarInfo();
            return CalendarInfo.GetDay(date.Value, true);
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void ShowMonth(DateTime date) { firstMonth = new DateTime(date.Year, date.Month, 1); Invalidate(); }

        /// <summary>The size that shows MonthDimensions months in full.</summary>
        internal Size FullSize
        {
            get { return new Size(CellWidth * Columns * Math.Max(1, monthDimensions.Width) + 2, RowHeight * 8 * Math.Max(1, monthDimensions.Height) + 2); }
        }

        private int RowHeight { get { return Font.Height + 5; } }
        private int CellWidth { get { return TextRenderer.MeasureText("00", Font).Width + 8; } }
        private int Columns { get { return weekNumbersVisible ? 8 : 7; } }

        private int VisibleRows
        {
            get { return Math.Max(1, Math.Min(Math.Max(1, monthDimensions.Height), ClientSize.Height / (RowHeight * 8))); }
        }

        private Rectangle MonthBounds(int index)
        {
            int columns = Math.Max(1, monthDimensions.Width), width = ClientSize.Width / columns, height = ClientSize.Height / VisibleRows;
            return new Rectangle(index % columns * width, index / columns * height, width, height);
        }

        /// <summary>Calls back for each day cell of each shown month.</summary>
        private void ForEachDay(Action<DateTime, Rectangle, Rectangle> action)
        {
            int months = Math.Max(1, monthDimensions.Width) * VisibleRows;
            System.DayOfWeek firstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            for (int m = 0; m < months; m++)
            {
                Rectangle block = MonthBounds(m);
                DateTime month = firstMonth.AddMonths(m);
                int cellWidth = block.Width / Columns, cellHeight = block.Height / 8;
                DateTime start = month.AddDays(-(((int)month.DayOfWeek - (int)firstDay + 7) % 7));
                for (int i = 0; i < 42; i++)
                {
                    DateTime date = start.AddDays(i);
                    if (date.Month != month.Month)
                        continue;
                    int column = i % 7 + (weekNumbersVisible ? 1 : 0);
                    action(date, new Rectangle(block.X + column * cellWidth, block.Y + (2 + i / 7) * cellHeight, cellWidth, cellHeight), block);
                }
            }
        }

        private DateTime? DateAt(Point point)
        {
            DateTime? found = null;
            ForEachDay((date, cell, block) =>
            {
                if (cell.Contains(point))
                    found = date;
            });
            return found;
        }

        private DateTime? ActiveDate
        {
            get { return CalendarInfo == null || CalendarInfo.ActiveDay == null ? (DateTime?)null : CalendarInfo.ActiveDay.Date.Date; }
        }

        private AppearanceBase LookOf(DateTime date)
        {
            DayLook look = CalendarLook == null ? null : CalendarLook.GetDayLook(date, false);
            return look == null ? null : look.Appearance;
        }

        private int ShownState()
        {
            int state = firstMonth.GetHashCode() ^ ActiveDate.GetHashCode();
            ForEachDay((date, cell, block) =>
            {
                AppearanceBase look = LookOf(date);
                if (look != null)
                    state = state * 31 + date.GetHashCode() + look.BackColor.ToArgb() + (int)look.FontData.Bold;
            });
            return state;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            shownState = ShownState();
            Graphics g = e.Graphics;
            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
            int months = Math.Max(1, monthDimensions.Width) * VisibleRows;
            for (int m = 0; m < months; m++)
            {
                Rectangle block = MonthBounds(m);
                int cellWidth = block.Width / Columns, cellHeight = block.Height / 8;
                Rectangle header = new Rectangle(block.X, block.Y, block.Width, cellHeight);
                g.FillRectangle(SystemBrushes.Control, header);
                TextRenderer.DrawText(g, firstMonth.AddMonths(m).ToString("MMMM yyyy"), Font, header, ForeColor);
                if (m == 0)
                    TextRenderer.DrawText(g, "<", Font, new Rectangle(header.X, header.Y, cellWidth, cellHeight), ForeColor);
                if (m == Math.Max(1, monthDimensions.Width) - 1)
                    TextRenderer.DrawText(g, ">", Font, new Rectangle(header.Right - cellWidth, header.Y, cellWidth, cellHeight), ForeColor);
                for (int d = 0; d < 7; d++)
                {
                    string name = format.ShortestDayNames[((int)format.FirstDayOfWeek + d) % 7];
                    Rectangle cell = new Rectangle(block.X + (d + (weekNumbersVisible ? 1 : 0)) * cellWidth, block.Y + cellHeight, cellWidth, cellHeight);
                    TextRenderer.DrawText(g, name, Font, cell, SystemColors.GrayText);
                }
            }
            DateTime? active = ActiveDate;
            AppearanceBase activeLook = CalendarLook == null ? null : CalendarLook.ActiveDayAppearance;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                ForEachDay((date, cell, block) =>
                {
                    AppearanceBase look = LookOf(date);
                    Color back = look == null ? Color.Empty : look.BackColor, fore = ForeColor;
                    if (date == active)
                    {
                        back = activeLook == null || activeLook.BackColor.IsEmpty ? SystemColors.Highlight : activeLook.BackColor;
                        fore = activeLook == null || activeLook.ForeColor.IsEmpty ? SystemColors.HighlightText : activeLook.ForeColor;
                    }
                    if (!back.IsEmpty)
                        using (SolidBrush brush = new SolidBrush(back))
                            g.FillRectangle(brush, cell);
                    if (date == DateTime.Today)
                        g.DrawRectangle(Pens.Red, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                    bool isBold = look != null && look.FontData.Bold == DefaultableBoolean.True;
                    TextRenderer.DrawText(g, date.Day.ToString(), isBold ? bold : Font, cell, fore);
                    if (weekNumbersVisible && (date.Day == 1 || date.DayOfWeek == format.FirstDayOfWeek))
                    {
                        int week = format.Calendar.GetWeekOfYear(date, format.CalendarWeekRule, format.FirstDayOfWeek);
                        TextRenderer.DrawText(g, week.ToString(), Font, new Rectangle(block.X, cell.Y, cell.Width, cell.Height), SystemColors.GrayText);
                    }
                });
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            int columns = Math.Max(1, monthDimensions.Width);
            Rectangle first = MonthBounds(0), last = MonthBounds(columns - 1);
            int cellWidth = first.Width / Columns, cellHeight = first.Height / 8;
            if (new Rectangle(first.X, first.Y, cellWidth, cellHeight).Contains(e.Location))
                ShowMonth(firstMonth.AddMonths(-1));
            else if (new Rectangle(last.Right - cellWidth, last.Y, cellWidth, cellHeight).Contains(e.Location))
                ShowMonth(firstMonth.AddMonths(1));
            else
            {
                DateTime? date = DateAt(e.Location);
                // A left click on a day here only raises DayClicked and changes neither the active
                // day nor any selection in CalendarInfo, unlike the Infragistics control, where
                // clicking a day makes it active and selects it.
                if (date != null && DayClicked != null)
                    DayClicked(date.Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                refresh.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DateButtonsCollection
    {
        internal readonly List<DateButton> buttons = new List<DateButton>();
        public void Add(DateButton button) { buttons.Add(button); }
    }

    /// <summary>A date box: Value is a boxed DateTime or DBNull.Value; the drop-down picks a date.</summary>
    public partial class UltraCalendarCombo : ISupportInitialize
    {
        private readonly TextBox box = new TextBox();
        private readonly Button dropButton = new Button();
        private ToolStripDropDown dropDown;
        private ToolStripControlHost dropHost;
        private UltraMonthViewMulti view;
        private FlowLayoutPanel buttonPanel;
        private object value = DBNull.Value;
        private string format = "d", nullDateLabel = "";

        public UltraCalendarCombo()
        {
            box.Dock = DockStyle.Fill;
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    Commit();
                OnKeyDown(e);
            };
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.Leave += (s, e) => Commit();
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = 20;
            dropButton.Text = "\u25BE";
            dropButton.FlatStyle = FlatStyle.System;
            dropButton.Click += (s, e) =>
            {
                if (dropDown != null && dropDown.Visible)
                    dropDown.Close();
                else
                    ShowDropDown();
            };
            Controls.Add(box);
            Controls.Add(dropButton);
            Size = new Size(120, box.PreferredHeight);
            ShowValue();
        }

        /// <summary>Raised after the drop-down has closed, a picked date already in Value.</summary>
        public event EventHandler AfterCloseUp;

        public UltraCalendarInfo CalendarInfo { get; set; }
        public UltraCalendarLook CalendarLook { get; set; }
        public DateButtonsCollection DateButtons { get; } = new DateButtonsCollection();
        public bool DropDownAlignRight { get; set; }
        public Size MonthDimensions { get; set; } = new Size(1, 1);
        public int NonAutoSizeHeight { get; set; }
        public bool WeekNumbersVisible { get; set; }
        public string Format { get { return format; } set { format = value; ShowValue(); } }
        public string NullDateLabel { get { return nullDateLabel; } set { nullDateLabel = value ?? ""; ShowValue(); } }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; dropButton.Enabled = !value; } }

        /// <summary>A boxed DateTime, or DBNull.Value when empty; null clears.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value == null || value == DBNull.Value ? DBNull.Value : (object)Convert.ToDateTime(value);
                ShowValue();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void ShowValue()
        {
            box.Text = value is DateTime date ? date.ToString(string.IsNullOrEmpty(format) ? "d" : format) : nullDateLabel;
        }

        /// <summary>Takes a typed date; anything else puts the current value back.</summary>
        private void Commit()
        {
            DateTime typed;
            if (box.ReadOnly)
                return;
            if (box.Text.Trim().Length == 0 || box.Text == nullDateLabel)
                Value = null;
            else if (DateTime.TryParse(box.Text, out typed))
                Value = typed.Date;
            else
                ShowValue();
        }

        private void ShowDropDown()
        {
            if (dropDown == null)
            {
                view = new UltraMonthViewMulti();
                view.Dock = DockStyle.Fill;
                view.DayClicked += date => Pick(date);
                buttonPanel = new FlowLayoutPanel();
                buttonPanel.Dock = DockStyle.Bottom;
                buttonPanel.Height = 30;
                Panel panel = new Panel();
                panel.Controls.Add(view);
                panel.Controls.Add(buttonPanel);
                dropDown = new ToolStripDropDown();
                dropDown.Padding = Padding.Empty;
                dropDown.AutoSize = false;
                dropHost = new ToolStripControlHost(panel);
                dropHost.AutoSize = false;
                dropHost.ControlAlign = ContentAlignment.TopLeft;
                dropHost.Margin = Padding.Empty;
                dropDown.Items.Add(dropHost);
                dropDown.Closed += OnDropDownClosed;
            }
            view.CalendarInfo = CalendarInfo;
            view.CalendarLook = CalendarLook;
            view.MonthDimensions = MonthDimensions;
            view.WeekNumbersVisible = WeekNumbersVisible;
            view.Font = Font;
            view.ShowMonth(value is DateTime date ? date : DateTime.Today);
            while (buttonPanel.Controls.Count > 0)
                buttonPanel.Controls[0].Dispose();
            foreach (DateButton dateButton in DateButtons.buttons)
            {
                Button button = new Button();
                button.Text = dateButton.Caption;
                button.AutoSize = true;
                // Every date button picks today in this stub, because the stub's DateButton
                // carries only a caption, whereas Infragistics date buttons also have a type and
                // can pick a set date instead.
                button.Click += (s, e) => Pick(DateTime.Today);
                buttonPanel.Controls.Add(button);
            }
            buttonPanel.Visible = DateButtons.buttons.Count > 0;
            Size size = view.FullSize;
            size.Height += buttonPanel.Visible ? buttonPanel.Height : 0;
            dropHost.Control.Size = size;
            dropHost.Size = size;
            dropDown.Size = size;
            dropDown.Show(this, new Point(DropDownAlignRight ? Width - dropDown.Width : 0, Height));
        }

        private void OnDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }

        private void Pick(DateTime date)
        {
            Value = date;
            dropDown.Close();
        }

        /// <summary>The drop-down goes with the combo's window (a hosted combo is not always disposed).</summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (dropDown != null)
            {
                dropDown.Closed -= OnDropDownClosed;
                dropDown.Dispose();
                dropDown = null;
            }
            base.OnHandleDestroyed(e);
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    /// <summary>A button under the drop-down's months that picks today.</summary>
    public class DateButton
    {
        public string Caption { get; set; } = "Today";
    }
}
