/*
 * Lets the user pick a day: any date in the calendar combo, or one of the journal's days that
 * hold items, listed newest first; picking a listed day puts it into the calendar. The caller
 * reads the chosen day through SelectedDate after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SeldeTia.SharedTypes;

namespace SeldeTia.Dialogs
{
	public class dlgSelectDay : Form
	{
		#region Fields
		private Infragistics.Win.Misc.UltraLabel ultraLabelIntro;
		private Infragistics.Win.Misc.UltraLabel ultraLabelDate;
		private Infragistics.Win.Misc.UltraLabel ultraLabelDays;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo CalendarComboDate;
		private System.Windows.Forms.ListBox listBoxDays;
		private Infragistics.Win.Misc.UltraButton ButtonOK;
		private Infragistics.Win.Misc.UltraButton ButtonCancel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the listed days in the listbox's own order, so a list index maps straight to its
		/// DateTime while the listbox holds only the display strings.
		/// </summary>
		private readonly List<DateTime> days = new List<DateTime>();
		#endregion

		#region Constructor
		/// <param name="content">The journal's items; each of their days is listed once.</param>
		public dlgSelectDay(ItemInfo[] content)
		{
			InitializeComponent();

			// Today is shown until the user picks another day, so OK without any pick returns
			// today.
			this.CalendarComboDate.Value = DateTime.Today;
			// A null content array is read as empty, which leaves the list blank.
			foreach (ItemInfo iinfo in content ?? new ItemInfo[0])
			{
				// Date strips the time, so two items at 09:00 and 17:30 on the same day add only
				// one entry.
				if (!this.days.Contains(iinfo.Date.Date))
				{
					this.days.Add(iinfo.Date.Date);
				}
			}
			this.days.Sort();
			// Sort then Reverse gives newest first: days 5, 2 and 9 become 9, 5, 2.
			this.days.Reverse();
			foreach (DateTime day in this.days)
			{
				// ToLongDateString follows the current culture, so the list text changes with the
				// user's regional settings.
				this.listBoxDays.Items.Add(day.ToLongDateString());
			}
		}
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ultraLabelIntro = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelDate = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelDays = new Infragistics.Win.Misc.UltraLabel();
			this.CalendarComboDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.listBoxDays = new System.Windows.Forms.ListBox();
			this.ButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ButtonCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.CalendarComboDate)).BeginInit();
			this.SuspendLayout();
			this.ultraLabelIntro.Location = new System.Drawing.Point(12, 12);
			this.ultraLabelIntro.Name = "ultraLabelIntro";
			this.ultraLabelIntro.Size = new System.Drawing.Size(290, 22);
			this.ultraLabelIntro.TabIndex = 4;
			this.ultraLabelIntro.Text = "Select a day";
			this.ultraLabelDate.Location = new System.Drawing.Point(12, 47);
			this.ultraLabelDate.Name = "ultraLabelDate";
			this.ultraLabelDate.Size = new System.Drawing.Size(48, 19);
			this.ultraLabelDate.TabIndex = 5;
			this.ultraLabelDate.Text = "Date:";
			this.CalendarComboDate.Location = new System.Drawing.Point(66, 44);
			this.CalendarComboDate.Name = "CalendarComboDate";
			this.CalendarComboDate.NonAutoSizeHeight = 23;
			this.CalendarComboDate.Size = new System.Drawing.Size(144, 25);
			this.CalendarComboDate.TabIndex = 0;
			this.CalendarComboDate.WeekNumbersVisible = true;
			this.ultraLabelDays.Location = new System.Drawing.Point(12, 82);
			this.ultraLabelDays.Name = "ultraLabelDays";
			this.ultraLabelDays.Size = new System.Drawing.Size(200, 19);
			this.ultraLabelDays.TabIndex = 6;
			this.ultraLabelDays.Text = "Days with items:";
			this.listBoxDays.Location = new System.Drawing.Point(12, 104);
			this.listBoxDays.Name = "listBoxDays";
			this.listBoxDays.Size = new System.Drawing.Size(290, 144);
			this.listBoxDays.TabIndex = 1;
			this.listBoxDays.SelectedIndexChanged += new System.EventHandler(this.listBoxDays_SelectedIndexChanged);
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(116, 262);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(90, 27);
			this.ButtonOK.TabIndex = 2;
			this.ButtonOK.Text = "OK";
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(212, 262);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(90, 27);
			this.ButtonCancel.TabIndex = 3;
			this.ButtonCancel.Text = "Cancel";
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(314, 298);
			this.Controls.Add(this.ultraLabelIntro);
			this.Controls.Add(this.ultraLabelDate);
			this.Controls.Add(this.CalendarComboDate);
			this.Controls.Add(this.ultraLabelDays);
			this.Controls.Add(this.listBoxDays);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgSelectDay";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Day";
			((System.ComponentModel.ISupportInitialize)(this.CalendarComboDate)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		/// <summary>The day chosen, without a time; default(DateTime) when the calendar is empty.</summary>
		public DateTime SelectedDate
		{
			get
			{
				if (this.CalendarComboDate.Value is DateTime)
				{
					// Date drops the time part, so a value at 14:00 comes back at midnight of the
					// same day.
					return ((DateTime)this.CalendarComboDate.Value).Date;
				}
				return new DateTime();
			}
		}
		#endregion

		#region EventHandlers
		private void listBoxDays_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when the selection is cleared; this guard keeps that value from
			// indexing days.
			if (this.listBoxDays.SelectedIndex >= 0)
			{
				// Items were added in the same order as days, so the index picks the matching day.
				this.CalendarComboDate.Value = this.days[this.listBoxDays.SelectedIndex];
			}
		}
		#endregion
	}
}
