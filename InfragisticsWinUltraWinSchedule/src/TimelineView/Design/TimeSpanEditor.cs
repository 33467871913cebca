/*
 * Provides a drop-down editor with three spinners for picking a whole-minute duration: days up to
 * 365, hours up to 23 and minutes up to 59. The constructor splits the starting value into those
 * parts. The OK and Cancel buttons both record which one was pressed and close the drop-down
 * through the editor service. The caller then reads DialogResult and Value.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
	/// <summary>
	/// Used to provide a design time interface for use with the <see cref="TimeSpanTypeConverter"/> and 
	/// other properties that use <see cref="TimeSpan"/> values.
	/// </summary>
	public class TimeSpanEditor : UserControl
	{
		#region Private Members

		/// <summary>
		/// Supplied by the caller and used only to close the drop-down when a button is clicked.
		/// </summary>
		private IWindowsFormsEditorService edSvc;
		private IContainer components;
		private NumericUpDown txtHours;
		private Label lblHours;
		private NumericUpDown txtMinutes;
		private Label lblMinutes;
		private Button cmdOk;
		private Button cmdCancel;
		private Label lblDays;
		private NumericUpDown txtDays;
		private TimeSpan initialValue = TimeSpan.Zero;
		/// <summary>
		/// Stays OK unless Cancel is clicked, so a drop-down closed any other way reports OK.
		/// </summary>
		private DialogResult dialogResult = DialogResult.OK;

		#endregion // Private Members

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="initialValue">The initial value the editor should be initialized to.</param>
		/// <param name="edSvc">The <see cref="IWindowsFormsEditorService"/> used to display the editor UI.</param>
		public TimeSpanEditor(TimeSpan initialValue, IWindowsFormsEditorService edSvc)
		{
			this.edSvc = edSvc;
			this.initialValue = initialValue;


			InitializeComponent();

			InitializeDialogStrings();
			// The value is split as in TimeSpanTypeConverter.Format, and seconds are dropped. For
			// a non-negative value, the hour and minute parts always fit their spinner limits. A
			// negative value would give parts below the spinners' minimum of zero, which
			// NumericUpDown rejects.
			int totalMinutes = (int)(initialValue.TotalMinutes);
			int minutes = 0;
			int totalHours = Math.DivRem(totalMinutes, 60, out minutes);
			int days = Math.DivRem(totalHours, 24, out totalHours);

			// Only days can exceed a spinner limit, so they are clamped: 400 days shows as 365.
			this.txtDays.Value = (decimal)days <= txtDays.Maximum ? (decimal)days : txtDays.Maximum;
			this.txtHours.Value = (decimal)totalHours;
			this.txtMinutes.Value = (decimal)minutes;
			this.cmdOk.Click += new EventHandler(OnButtonClick);
			this.cmdCancel.Click += new EventHandler(OnButtonClick);
		}
		#endregion // Constructor

		#region Event Handlers
		/// <summary>
		/// Shared by both buttons; the sender tells them apart.
		/// </summary>
		private void OnButtonClick(object sender, EventArgs e)
		{
			dialogResult = sender == this.cmdOk ? DialogResult.OK : DialogResult.Cancel;
			edSvc.CloseDropDown();
		}
		#endregion // Event Handlers

		#region Private Methods

		#region InitializeDialogStrings
		private void InitializeDialogStrings()
		{
			cmdOk.Text = SR.GetString("TimeSpanEditor_cmdOk_Text");
			cmdCancel.Text = SR.GetString("TimeSpanEditor_cmdCancel_Text");
			lblDays.Text = SR.GetString("TimeSpanEditor_lblDays_Text");
			lblHours.Text = SR.GetString("TimeSpanEditor_lblHours_Text");
			lblMinutes.Text = SR.GetString("TimeSpanEditor_lblMinutes_Text");
		} 
		#endregion // InitializeDialogStrings
	
		#endregion // Private Methods

		#region Public Members

		#region Value
		/// <summary>
		/// Returns the value represented by the contents of the editor.
		/// </summary>
		public TimeSpan Value
		{
			get
			{
				// Rebuilds whole minutes from the spinners: 2 days, 3 hours and 15 minutes gives
				// 51 hours, then 3075 minutes.
				int hours = (int)(txtDays.Value * 24 + txtHours.Value);
				int minutes = (int)((hours * 60) + txtMinutes.Value);
				return TimeSpan.FromMinutes(minutes);
			}
		} 
		#endregion // Value

		#region DialogResult
		/// <summary>
		/// Returns whether the user pressed 'Ok' or 'Cancel'
		/// </summary>
		public DialogResult DialogResult
		{
			get { return dialogResult; }
		}
		#endregion // DialogResult

		#endregion // Public Members

		#region Base class overrides

		#region Dispose
		/// <summary>
		/// Unhooks event handlers and then calls the base <see cref="UserControl.Dispose(Boolean)"/> method.
		/// </summary>
		/// <param name="disposing"><b>True</b> if the control is being disposed</param>
		protected override void Dispose(bool disposing)
		{
			// unhook events before disposing
			//
			this.cmdOk.Click -= new EventHandler(OnButtonClick);
			this.cmdCancel.Click -= new EventHandler(OnButtonClick);

			if (disposing && this.components != null)
				this.components.Dispose();

			base.Dispose(disposing);
		}
		#endregion // Dispose
				
		#endregion // Base class overrides

		#region Component Designer code
		/// <summary>
		/// Builds and lays out the controls; the spinner maximums set here are the limits the
		/// constructor relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtHours = new NumericUpDown();
			this.lblHours = new Label();
			this.txtMinutes = new NumericUpDown();
			this.lblMinutes = new Label();
			this.cmdOk = new Button();
			this.cmdCancel = new Button();
			this.lblDays = new Label();
			this.txtDays = new NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.txtHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDays)).BeginInit();
			this.SuspendLayout();
			// 
			// txtHours
			// 
			this.txtHours.Location = new System.Drawing.Point(115, 31);
			this.txtHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.txtHours.Name = "txtHours";
			this.txtHours.Size = new System.Drawing.Size(47, 20);
			this.txtHours.TabIndex = 3;
			this.txtHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblHours
			// 
			this.lblHours.Location = new System.Drawing.Point(14, 33);
			this.lblHours.Name = "lblHours";
			this.lblHours.Size = new System.Drawing.Size(95, 18);
			this.lblHours.TabIndex = 2;
			this.lblHours.Text = "Hours";
			this.lblHours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMinutes
			// 
			this.txtMinutes.Location = new System.Drawing.Point(115, 57);
			this.txtMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.txtMinutes.Name = "txtMinutes";
			this.txtMinutes.Size = new System.Drawing.Size(47, 20);
			this.txtMinutes.TabIndex = 5;
			this.txtMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMinutes
			// 
			this.lblMinutes.Location = new System.Drawing.Point(14, 56);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.Size = new System.Drawing.Size(95, 18);
			this.lblMinutes.TabIndex = 4;
			this.lblMinutes.Text = "Minutes";
			this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(6, 85);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 6;
			this.cmdOk.Text = "Ok";
			this.cmdOk.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(87, 85);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// lblDays
			// 
			this.lblDays.Location = new System.Drawing.Point(14, 7);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(95, 18);
			this.lblDays.TabIndex = 0;
			this.lblDays.Text = "Days";
			this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDays
			// 
			this.txtDays.Location = new System.Drawing.Point(115, 5);
			this.txtDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
			this.txtDays.Name = "txtDays";
			this.txtDays.Size = new System.Drawing.Size(47, 20);
			this.txtDays.TabIndex = 1;
			this.txtDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// TimeSpanEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblDays);
			this.Controls.Add(this.txtDays);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.lblMinutes);
			this.Controls.Add(this.txtMinutes);
			this.Controls.Add(this.lblHours);
			this.Controls.Add(this.txtHours);
			this.Name = "TimeSpanEditor";
			this.Size = new System.Drawing.Size(165, 114);
			((System.ComponentModel.ISupportInitialize)(this.txtHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDays)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion // Component Designer Code
	}

}
