/*
 * Chooses a date range (From, To) for the print dialog and shows the journal's own span
 * (FirstDate, LastDate) above it for reference. An emptied From or To box stands for the journal's
 * first or last date.
 */
using System;
using System.Windows.Forms;

namespace SeldeTia.Dialogs
{
	public class DateRangeSelector : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabelSpan;
		private Infragistics.Win.Misc.UltraLabel ultraLabelFrom;
		private Infragistics.Win.Misc.UltraLabel ultraLabelTo;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo CalendarComboFrom;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo CalendarComboTo;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Both dates stay default(DateTime) until the host sets FirstDate and LastDate, so an
		/// empty box read before then yields that default.
		/// </summary>
		private DateTime firstDate;
		private DateTime lastDate;

		public DateRangeSelector()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ultraLabelSpan = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelFrom = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelTo = new Infragistics.Win.Misc.UltraLabel();
			this.CalendarComboFrom = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.CalendarComboTo = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			((System.ComponentModel.ISupportInitialize)(this.CalendarComboFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalendarComboTo)).BeginInit();
			this.SuspendLayout();
			this.ultraLabelSpan.Location = new System.Drawing.Point(0, 4);
			this.ultraLabelSpan.Name = "ultraLabelSpan";
			this.ultraLabelSpan.Size = new System.Drawing.Size(350, 36);
			this.ultraLabelSpan.TabIndex = 2;
			this.ultraLabelFrom.Location = new System.Drawing.Point(0, 48);
			this.ultraLabelFrom.Name = "ultraLabelFrom";
			this.ultraLabelFrom.Size = new System.Drawing.Size(40, 19);
			this.ultraLabelFrom.TabIndex = 3;
			this.ultraLabelFrom.Text = "From:";
			this.CalendarComboFrom.Location = new System.Drawing.Point(44, 45);
			this.CalendarComboFrom.Name = "CalendarComboFrom";
			this.CalendarComboFrom.NonAutoSizeHeight = 23;
			this.CalendarComboFrom.Size = new System.Drawing.Size(130, 25);
			this.CalendarComboFrom.TabIndex = 0;
			this.ultraLabelTo.Location = new System.Drawing.Point(186, 48);
			this.ultraLabelTo.Name = "ultraLabelTo";
			this.ultraLabelTo.Size = new System.Drawing.Size(30, 19);
			this.ultraLabelTo.TabIndex = 4;
			this.ultraLabelTo.Text = "To:";
			this.CalendarComboTo.Location = new System.Drawing.Point(220, 45);
			this.CalendarComboTo.Name = "CalendarComboTo";
			this.CalendarComboTo.NonAutoSizeHeight = 23;
			this.CalendarComboTo.Size = new System.Drawing.Size(130, 25);
			this.CalendarComboTo.TabIndex = 1;
			this.Controls.Add(this.ultraLabelSpan);
			this.Controls.Add(this.ultraLabelFrom);
			this.Controls.Add(this.CalendarComboFrom);
			this.Controls.Add(this.ultraLabelTo);
			this.Controls.Add(this.CalendarComboTo);
			this.Name = "DateRangeSelector";
			this.Size = new System.Drawing.Size(355, 101);
			((System.ComponentModel.ISupportInitialize)(this.CalendarComboFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalendarComboTo)).EndInit();
			this.ResumeLayout(false);
		}

		public DateTime FirstDate
		{
			get { return this.firstDate; }
			// Each setter rewrites the span label at once, so after setting only FirstDate the
			// label still shows the default last date until LastDate is set too.
			set { this.firstDate = value; ShowSpan(); }
		}

		public DateTime LastDate
		{
			get { return this.lastDate; }
			set { this.lastDate = value; ShowSpan(); }
		}

		public DateTime FromDate
		{
			// A Value that is not a DateTime, such as a cleared box, falls back to firstDate; a
			// picked value is returned as is, without trimming it to the day.
			get { return this.CalendarComboFrom.Value is DateTime ? (DateTime)this.CalendarComboFrom.Value : this.firstDate; }
			set { this.CalendarComboFrom.Value = value; }
		}

		public DateTime ToDate
		{
			get { return this.CalendarComboTo.Value is DateTime ? (DateTime)this.CalendarComboTo.Value : this.lastDate; }
			set { this.CalendarComboTo.Value = value; }
		}

		private void ShowSpan()
		{
			// ToShortDateString follows the current culture, so the label's date format changes
			// with the user's regional settings.
			this.ultraLabelSpan.Text = "The journal's items run from " + this.firstDate.ToShortDateString()
				+ " to " + this.lastDate.ToShortDateString() + ".";
		}
	}
}
