/*
 * Hosts a multi-month calendar as a tool and keeps its day highlighting in step with the journal
 * held by the controller. InitTool stores the controller and subscribes the handlers, so no
 * journal or item events reach this control before it is called. Opening a journal clears all day
 * looks and then marks every entry date; closing clears them again. Creating or deleting items and
 * days marks or resets single dates, and item events act only when the controller reports the
 * date's day as not open. Clicking or entering the control reports it to ToolManager, and
 * double-clicking a day asks the controller to navigate there.
 */
using System.Windows.Forms;
using SeldeTia.ToolManager;
using SeldeTia.SharedTypes;
using Infragistics.Win.UltraWinSchedule;
using System;

namespace SeldeTia.Tools
{

	/// <summary>
    /// Summary description for MonthCalendar.
	/// </summary>
    public class MonthCalendar : System.Windows.Forms.UserControl, ITool
	{
        /// <summary>
        /// Uses ultraCalendarInfo1 and ultraCalendarLook1 (wired in InitializeComponent), so day
        /// looks fetched through its CalendarLook are those of ultraCalendarLook1.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
        private System.Windows.Forms.ImageList imageListTool;
        private string toolKey;
        /// <summary>
        /// Null until InitTool runs; the event handlers and the double-click handler call through
        /// it.
        /// </summary>
        private IController controller;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		public MonthCalendar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            this.Dock = DockStyle.Fill;
		}

        public IController Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        #region ITool implementation

        public string Caption
        {
            // Tag is set to a string in InitializeComponent, so the cast yields that caption.
            get { return (string)Tag; }
        }

        public string Key
        {
            get { return toolKey; }
            set { toolKey = value; }
        }

        public UserControl ToolControl
        {
            get { return this; }
        }

        public System.Drawing.Image Image
        {
            // First image of the list loaded from the resource stream in InitializeComponent.
            get { return imageListTool.Images[0]; }
        }

        public void InitTool(IController controller)
        {
            // Checked before storing, so nothing is subscribed against a null controller.
            if (controller == null)
            {
                throw new ArgumentNullException();
            }

            this.Controller = controller;
            // Each call adds a further subscription, so calling InitTool twice runs every handler
            // twice per event.
            this.Controller.JournalOpened += new JournalOpenedEventHandler(OnJournalOpened);
            this.Controller.JournalClosed += new JournalClosedEventHandler(OnJournalClosed);
            this.Controller.ActiveItemChanged += new ActiveItemChangedEventHandler(OnActiveItemChanged);
            this.Controller.ItemCreated += new ItemCreatedEventHandler(OnItemCreated);
            this.Controller.ItemDeleted += new ItemDeletedEventHandler(OnItemDeleted);
            this.Controller.ItemClosed += new ItemClosedEventHandler(OnItemClosed);
            this.Controller.DayCreated += new DayCreatedEventHandler(OnDayCreated);
            this.Controller.DayDeleted += new DayDeletedEventHandler(OnDayDeleted);
        }

        public void ItemDoubleClicked(ItemInfo iinfo, ItemTreeNodeInfo leafInfo)
        {
            ; // not used
        }

        public void NodeMouseHover(ItemTreeNodeInfo nodeInfo)
        {
            ; // not used
        }

        public void ToolActivated()
        {
            ultraMonthViewMulti1.Focus();
        }

        #endregion


        /// <summary>
        /// Marks the dates of all items currently in the journal.
        /// </summary>
        private void OnJournalOpened()
        {
            // Clears looks left from any earlier journal before marking the new one's dates.
            ultraMonthViewMulti1.CalendarLook.ResetDateLooks(LookObjects.DayLook);

            ItemInfo[] items = Controller.GetJournalContent();

            foreach (ItemInfo x in items)
            {
                // Passing true asks for the look to be created when the date has none; several
                // entries on one date mark the same look again with the same result.
                DayLook dl = ultraMonthViewMulti1.CalendarLook.GetDayLook(x.Date, true);
                MarkDate(dl);
            }
        }


        /// <summary>
        /// Removes all date markings.
        /// </summary>
        private void OnJournalClosed()
        {
            ultraMonthViewMulti1.CalendarLook.ResetDateLooks(LookObjects.DayLook);
        }


        private void OnActiveItemChanged(object sender, ItemEventArgs e)
        {
            // The active day takes ActiveDayAppearance (white on orange, set in
            // InitializeComponent); clearing the selection leaves that as the only highlight for
            // the new entry.
            ultraCalendarInfo1.ActiveDay = ultraCalendarInfo1.GetDay(e.ItemInfo.Date, true);
            ultraCalendarInfo1.SelectedDateRanges.Clear();
        }


        private void OnItemCreated(object sender, ItemEventArgs e)
        {
            // Marks the date only when the controller reports its day as not open.
            if (!Controller.IsDayOpen(e.ItemInfo.Date))
            {
                DayLook dl = ultraMonthViewMulti1.CalendarLook.GetDayLook(e.ItemInfo.Date, true);
                MarkDate(dl);
            }
        }


        private void OnItemClosed(object sender, ItemEventArgs e)
        {
            // only un-select date, since it may be changed by selection
            if (!Controller.IsDayOpen(e.ItemInfo.Date))
            {
                ultraCalendarInfo1.SelectedDateRanges.Clear();
            }
        }


        private void OnItemDeleted(object sender, ItemEventArgs e)
        {
            // Resets the date only when the controller reports its day as not open.
            if (!Controller.IsDayOpen(e.ItemInfo.Date))
            {
                DayLook dl = ultraMonthViewMulti1.CalendarLook.GetDayLook(e.ItemInfo.Date, true);
                dl.ResetAppearance();
            }
        }


        private void OnDayDeleted(object sender, DayEventArgs e)
        {
            // Resets unconditionally, whatever entries the date had.
            DayLook dl = ultraMonthViewMulti1.CalendarLook.GetDayLook(e.Date, true);
            dl.ResetAppearance();
        }


        private void OnDayCreated(object sender, DayEventArgs e)
        {
            DayLook dl = ultraMonthViewMulti1.CalendarLook.GetDayLook(e.Date, true);
            // New days are marked at once, independent of the item events.
            MarkDate(dl);
        }

        
        /// <summary>
        /// Activates this tool.
        /// </summary>
        private void ultraMonthViewMulti1_Click(object sender, System.EventArgs e)
        {
            // Wired to Click and Enter of both this control and the calendar view.
            ToolManager.ToolManager.ToolAreaClicked(this);
        }

        private void ultraMonthViewMulti1_DoubleClick(object sender, EventArgs e)
        {
            // Only the view's DoubleClick is wired here, so the cast succeeds.
            UltraMonthViewMulti umvm = sender as UltraMonthViewMulti;

            // MousePosition is in screen coordinates; hit-testing needs the view's client
            // coordinates.
            System.Drawing.Point p = umvm.PointToClient(System.Windows.Forms.Control.MousePosition);

            Infragistics.Win.UltraWinSchedule.Day d = umvm.GetDayFromPoint(p);

            // Null when the pointer is over no day cell; then only a sound plays.
            if (d != null)
            {
                // The second .Date drops any time part, so navigation gets midnight of the clicked
                // day.
                Controller.NavigateTo(d.Date.Date);
            }
            else
            {
                Infragistics.Win.UltraControlBase.PlaySound(Infragistics.Win.SoundEvents.Exit);
            }
        }

        /// <summary>
        /// Creates the special apperance for a date that we have.
        /// </summary>
        private void MarkDate(DayLook dayLook)
        {
            // Bold text plus a fixed RGB background; OnItemDeleted and OnDayDeleted undo it with
            // ResetAppearance.
            dayLook.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            dayLook.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
        }




		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                // components owns the calendar info, calendar look and image list created in
                // InitializeComponent.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthCalendar));
            this.ultraMonthViewMulti1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.imageListTool = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraMonthViewMulti1
            // 
            this.ultraMonthViewMulti1.AllowMonthSelection = false;
            this.ultraMonthViewMulti1.AllowWeekSelection = false;
            this.ultraMonthViewMulti1.BackColor = System.Drawing.SystemColors.Window;
            this.ultraMonthViewMulti1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraMonthViewMulti1.CalendarLook = this.ultraCalendarLook1;
            this.ultraMonthViewMulti1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraMonthViewMulti1.Location = new System.Drawing.Point(0, 0);
            this.ultraMonthViewMulti1.MonthDimensions = new System.Drawing.Size(1, 5);
            this.ultraMonthViewMulti1.Name = "ultraMonthViewMulti1";
            this.ultraMonthViewMulti1.ResizeMode = Infragistics.Win.UltraWinSchedule.ResizeMode.ResizeView;
            this.ultraMonthViewMulti1.Size = new System.Drawing.Size(219, 227);
            this.ultraMonthViewMulti1.TabIndex = 0;
            this.ultraMonthViewMulti1.WeekNumbersVisible = true;
            this.ultraMonthViewMulti1.DoubleClick += new System.EventHandler(this.ultraMonthViewMulti1_DoubleClick);
            this.ultraMonthViewMulti1.Enter += new System.EventHandler(this.ultraMonthViewMulti1_Click);
            this.ultraMonthViewMulti1.Click += new System.EventHandler(this.ultraMonthViewMulti1_Click);
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            // 
            // ultraCalendarLook1
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance1.ForeColor = System.Drawing.Color.White;
            this.ultraCalendarLook1.ActiveDayAppearance = appearance1;
            this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.MonthView;
            // 
            // imageListTool
            // 
            this.imageListTool.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTool.ImageStream")));
            this.imageListTool.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListTool.Images.SetKeyName(0, "");
            // 
            // MonthCalendar
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.ultraMonthViewMulti1);
            this.Name = "MonthCalendar";
            this.Size = new System.Drawing.Size(219, 227);
            this.Tag = "Calendar";
            this.Click += new System.EventHandler(this.ultraMonthViewMulti1_Click);
            this.Enter += new System.EventHandler(this.ultraMonthViewMulti1_Click);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
