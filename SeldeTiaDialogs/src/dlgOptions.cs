/*
 * Shows the user's option settings for editing and hands the chosen values back to the caller
 * through read-only properties. On Load it copies the shared user settings into the controls, and
 * setting each check box raises its CheckedChanged handler, which enables or disables the editor
 * that depends on it. The View Log and Clear Log buttons read or empty the log file whose path is
 * shown. Only the Report Errors check box writes to the shared settings itself, and it does so on
 * every change, so that choice holds even if the dialog is cancelled.
 */
namespace SeldeTia.Dialogs
{
	using System.Windows.Forms;

	/// <summary>
	/// The OK and Cancel buttons close the dialog with DialogResult OK or Cancel. Each property
	/// below reads its control when called, so it returns what the control holds at that moment,
	/// whichever button was pressed. Only Report Errors has already been saved to the shared
	/// settings by then.
	/// </summary>
	public class dlgOptions : Form
	{
		private System.Windows.Forms.GroupBox groupBoxJournal;
		private System.Windows.Forms.GroupBox groupBoxUI;
		private System.Windows.Forms.GroupBox groupBoxErrors;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetEmailValidation;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorAutoSave;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAutoSave;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorEmail;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDatabaseCompression;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorResetUI;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorReportErrors;
		/// <summary>
		/// The log path box is read-only and skipped by Tab. Load fills it, and nothing else in
		/// this dialog changes its text.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorLogFile;
		private System.Windows.Forms.ToolTip toolTip1;
		private Infragistics.Win.Misc.UltraButton ultraButtonViewLog;
		private Infragistics.Win.Misc.UltraButton ultraButtonClearLog;
		/// <summary>
		/// Owns the tooltip component, so Dispose releases it with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public dlgOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Components are released only when disposing is true, that is, on an explicit Dispose
		/// call rather than from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Both dependent editors start disabled here; only the check box handlers enable them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgOptions));
			this.groupBoxJournal = new System.Windows.Forms.GroupBox();
			this.ultraOptionSetEmailValidation = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraComboEditorAutoSave = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraCheckEditorDatabaseCompression = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditorEmail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraCheckEditorAutoSave = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.groupBoxUI = new System.Windows.Forms.GroupBox();
			this.ultraCheckEditorResetUI = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.groupBoxErrors = new System.Windows.Forms.GroupBox();
			this.ultraButtonClearLog = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonViewLog = new Infragistics.Win.Misc.UltraButton();
			this.ultraCheckEditorReportErrors = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraTextEditorLogFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxJournal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetEmailValidation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAutoSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDatabaseCompression)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoSave)).BeginInit();
			this.groupBoxUI.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorResetUI)).BeginInit();
			this.groupBoxErrors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorReportErrors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorLogFile)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxJournal
			// 
			this.groupBoxJournal.Controls.Add(this.ultraOptionSetEmailValidation);
			this.groupBoxJournal.Controls.Add(this.ultraLabel2);
			this.groupBoxJournal.Controls.Add(this.ultraComboEditorAutoSave);
			this.groupBoxJournal.Controls.Add(this.ultraCheckEditorDatabaseCompression);
			this.groupBoxJournal.Controls.Add(this.ultraCheckEditorEmail);
			this.groupBoxJournal.Controls.Add(this.ultraCheckEditorAutoSave);
			this.groupBoxJournal.Location = new System.Drawing.Point(10, 9);
			this.groupBoxJournal.Name = "groupBoxJournal";
			this.groupBoxJournal.Size = new System.Drawing.Size(391, 203);
			this.groupBoxJournal.TabIndex = 0;
			this.groupBoxJournal.TabStop = false;
			this.groupBoxJournal.Text = "Journal";
			// 
			// ultraOptionSetEmailValidation
			// 
			this.ultraOptionSetEmailValidation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraOptionSetEmailValidation.Enabled = false;
			valueListItem1.DataValue = "syntax";
			valueListItem1.DisplayText = "Syntax";
			valueListItem2.DataValue = "dns_lookup";
			valueListItem2.DisplayText = "DNS Lookup";
			valueListItem3.DataValue = "smtp_connect";
			valueListItem3.DisplayText = "Smtp Connect";
			this.ultraOptionSetEmailValidation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
			this.ultraOptionSetEmailValidation.ItemSpacingVertical = 3;
			this.ultraOptionSetEmailValidation.Location = new System.Drawing.Point(38, 92);
			this.ultraOptionSetEmailValidation.Name = "ultraOptionSetEmailValidation";
			this.ultraOptionSetEmailValidation.Size = new System.Drawing.Size(116, 65);
			this.ultraOptionSetEmailValidation.TabIndex = 3;
			this.ultraOptionSetEmailValidation.TextIndentation = 5;
			this.toolTip1.SetToolTip(this.ultraOptionSetEmailValidation, "Syntax: Checks if the email address is well-formed\nDNS Lookup: Checks the DNS Serv" +
					"er for the email address\'s mail server\nSmtp Connect: Attempts to connect to the " +
					"mail server");
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(211, 31);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(58, 19);
			this.ultraLabel2.TabIndex = 5;
			this.ultraLabel2.Text = "minutes";
			// 
			// ultraComboEditorAutoSave
			// 
			this.ultraComboEditorAutoSave.Enabled = false;
			valueListItem4.DataValue = 5;
			valueListItem5.DataValue = 10;
			valueListItem6.DataValue = 15;
			valueListItem7.DataValue = 20;
			valueListItem8.DataValue = 25;
			valueListItem9.DataValue = 30;
			this.ultraComboEditorAutoSave.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem4,
			valueListItem5,
			valueListItem6,
			valueListItem7,
			valueListItem8,
			valueListItem9});
			this.ultraComboEditorAutoSave.Location = new System.Drawing.Point(144, 28);
			this.ultraComboEditorAutoSave.Name = "ultraComboEditorAutoSave";
			this.ultraComboEditorAutoSave.Nullable = false;
			this.ultraComboEditorAutoSave.Size = new System.Drawing.Size(58, 24);
			this.ultraComboEditorAutoSave.TabIndex = 1;
			this.ultraComboEditorAutoSave.Text = "10";
			this.toolTip1.SetToolTip(this.ultraComboEditorAutoSave, "Select or enter AutoSave interval in minutes");
			// 
			// ultraCheckEditorDatabaseCompression
			// 
			this.ultraCheckEditorDatabaseCompression.Location = new System.Drawing.Point(19, 166);
			this.ultraCheckEditorDatabaseCompression.Name = "ultraCheckEditorDatabaseCompression";
			this.ultraCheckEditorDatabaseCompression.Size = new System.Drawing.Size(173, 23);
			this.ultraCheckEditorDatabaseCompression.TabIndex = 4;
			this.ultraCheckEditorDatabaseCompression.Text = "Database Compression";
			this.toolTip1.SetToolTip(this.ultraCheckEditorDatabaseCompression, "Database will be compressed when closing a journal");
			// 
			// ultraCheckEditorEmail
			// 
			this.ultraCheckEditorEmail.Location = new System.Drawing.Point(19, 65);
			this.ultraCheckEditorEmail.Name = "ultraCheckEditorEmail";
			this.ultraCheckEditorEmail.Size = new System.Drawing.Size(163, 23);
			this.ultraCheckEditorEmail.TabIndex = 2;
			this.ultraCheckEditorEmail.Text = "User Email Validation";
			this.toolTip1.SetToolTip(this.ultraCheckEditorEmail, "Validates the optional email adresses that can be entered under User Administrati" +
					"on");
			this.ultraCheckEditorEmail.CheckedChanged += new System.EventHandler(this.ultraCheckEditorEmail_CheckedChanged);
			// 
			// ultraCheckEditorAutoSave
			// 
			this.ultraCheckEditorAutoSave.Location = new System.Drawing.Point(19, 28);
			this.ultraCheckEditorAutoSave.Name = "ultraCheckEditorAutoSave";
			this.ultraCheckEditorAutoSave.Size = new System.Drawing.Size(125, 23);
			this.ultraCheckEditorAutoSave.TabIndex = 0;
			this.ultraCheckEditorAutoSave.Text = "AutoSave every";
			this.toolTip1.SetToolTip(this.ultraCheckEditorAutoSave, "Automatically saves changes to the journal after a specified time interval.");
			this.ultraCheckEditorAutoSave.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAutoSave_CheckedChanged);
			// 
			// groupBoxUI
			// 
			this.groupBoxUI.Controls.Add(this.ultraCheckEditorResetUI);
			this.groupBoxUI.Location = new System.Drawing.Point(10, 222);
			this.groupBoxUI.Name = "groupBoxUI";
			this.groupBoxUI.Size = new System.Drawing.Size(391, 73);
			this.groupBoxUI.TabIndex = 1;
			this.groupBoxUI.TabStop = false;
			this.groupBoxUI.Text = "User Interface";
			// 
			// ultraCheckEditorResetUI
			// 
			this.ultraCheckEditorResetUI.Location = new System.Drawing.Point(19, 28);
			this.ultraCheckEditorResetUI.Name = "ultraCheckEditorResetUI";
			this.ultraCheckEditorResetUI.Size = new System.Drawing.Size(154, 23);
			this.ultraCheckEditorResetUI.TabIndex = 0;
			this.ultraCheckEditorResetUI.Text = "Reset User Interface";
			this.toolTip1.SetToolTip(this.ultraCheckEditorResetUI, "Resets the toolbars and windows position to their default configuration. This set" +
					"ting will only take effect after restarting the program.");
			// 
			// groupBoxErrors
			// 
			this.groupBoxErrors.Controls.Add(this.ultraButtonClearLog);
			this.groupBoxErrors.Controls.Add(this.ultraButtonViewLog);
			this.groupBoxErrors.Controls.Add(this.ultraCheckEditorReportErrors);
			this.groupBoxErrors.Location = new System.Drawing.Point(10, 305);
			this.groupBoxErrors.Name = "groupBoxErrors";
			this.groupBoxErrors.Size = new System.Drawing.Size(391, 123);
			this.groupBoxErrors.TabIndex = 2;
			this.groupBoxErrors.TabStop = false;
			this.groupBoxErrors.Text = "Error Reporting";
			// 
			// ultraButtonClearLog
			// 
			this.ultraButtonClearLog.Location = new System.Drawing.Point(222, 21);
			this.ultraButtonClearLog.Name = "ultraButtonClearLog";
			this.ultraButtonClearLog.Size = new System.Drawing.Size(73, 26);
			this.ultraButtonClearLog.TabIndex = 6;
			this.ultraButtonClearLog.Text = "Clear Log";
			this.toolTip1.SetToolTip(this.ultraButtonClearLog, "Erases the log contents.");
			this.ultraButtonClearLog.Click += new System.EventHandler(this.ultraButtonClearLog_Click);
			// 
			// ultraButtonViewLog
			// 
			this.ultraButtonViewLog.Location = new System.Drawing.Point(301, 21);
			this.ultraButtonViewLog.Name = "ultraButtonViewLog";
			this.ultraButtonViewLog.Size = new System.Drawing.Size(73, 26);
			this.ultraButtonViewLog.TabIndex = 5;
			this.ultraButtonViewLog.Text = "View Log";
			this.toolTip1.SetToolTip(this.ultraButtonViewLog, "Shows the log contents.");
			this.ultraButtonViewLog.Click += new System.EventHandler(this.ultraButtonViewLog_Click);
			// 
			// ultraCheckEditorReportErrors
			// 
			this.ultraCheckEditorReportErrors.AutoSize = true;
			this.ultraCheckEditorReportErrors.Location = new System.Drawing.Point(19, 28);
			this.ultraCheckEditorReportErrors.Name = "ultraCheckEditorReportErrors";
			this.ultraCheckEditorReportErrors.Size = new System.Drawing.Size(164, 20);
			this.ultraCheckEditorReportErrors.TabIndex = 0;
			this.ultraCheckEditorReportErrors.Text = "Log Program Messages";
			this.toolTip1.SetToolTip(this.ultraCheckEditorReportErrors, "Enables logging of error messages. You will be asked what to do with the log befo" +
					"re the program exits.");
			this.ultraCheckEditorReportErrors.CheckedChanged += new System.EventHandler(this.ultraCheckEditorReportErrors_CheckedChanged);
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(215, 459);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(90, 29);
			this.ultraButtonOK.TabIndex = 3;
			this.ultraButtonOK.Text = "OK";
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(311, 459);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(90, 29);
			this.ultraButtonCancel.TabIndex = 4;
			this.ultraButtonCancel.Text = "Cancel";
			// 
			// ultraTextEditorLogFile
			// 
			this.ultraTextEditorLogFile.Location = new System.Drawing.Point(29, 360);
			this.ultraTextEditorLogFile.Multiline = true;
			this.ultraTextEditorLogFile.Name = "ultraTextEditorLogFile";
			this.ultraTextEditorLogFile.ReadOnly = true;
			this.ultraTextEditorLogFile.ShowOverflowIndicator = true;
			this.ultraTextEditorLogFile.Size = new System.Drawing.Size(355, 48);
			this.ultraTextEditorLogFile.TabIndex = 2;
			this.ultraTextEditorLogFile.TabStop = false;
			this.toolTip1.SetToolTip(this.ultraTextEditorLogFile, "Location of the error log file.");
			// 
			// dlgOptions
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ultraButtonCancel;
			this.ClientSize = new System.Drawing.Size(412, 500);
			this.Controls.Add(this.ultraTextEditorLogFile);
			this.Controls.Add(this.ultraButtonCancel);
			this.Controls.Add(this.ultraButtonOK);
			this.Controls.Add(this.groupBoxJournal);
			this.Controls.Add(this.groupBoxUI);
			this.Controls.Add(this.groupBoxErrors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgOptions";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.dlgOptions_Load);
			this.groupBoxJournal.ResumeLayout(false);
			this.groupBoxJournal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetEmailValidation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAutoSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDatabaseCompression)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoSave)).EndInit();
			this.groupBoxUI.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorResetUI)).EndInit();
			this.groupBoxErrors.ResumeLayout(false);
			this.groupBoxErrors.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorReportErrors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorLogFile)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Read-only Properties
		/// <summary>
		/// This returns the full CheckState rather than a bool, so an Indeterminate state loaded
		/// from the settings reaches the caller unchanged.
		/// </summary>
		public CheckState AutoSave
		{
			get
			{
				return this.ultraCheckEditorAutoSave.CheckState;
			}
		}

		public int AutoSaveInterval
		{
			get
			{
				// Minutes, chosen from the list or typed; -1 when the text is no number.
				int minutes;
				// For text "15", TryParse succeeds and 15 is returned. For "15 min" or empty text,
				// it fails and -1 is returned. A typed "0" or a negative number parses and passes
				// through as it is.
				return int.TryParse(this.ultraComboEditorAutoSave.Text, out minutes) ? minutes : -1;
			}
		}

		public CheckState UserEmailValidation
		{
			get
			{
				return this.ultraCheckEditorEmail.CheckState;
			}
		}

		public int EmailValidationTypeIndex
		{
			get
			{
				// Position of the checked option: 0 for syntax, 1 for DNS lookup, 2 for SMTP
				// connect, or -1 if none is checked.
				return this.ultraOptionSetEmailValidation.CheckedIndex;
			}
		}

		public CheckState DatabaseCompression
		{
			get
			{
				return this.ultraCheckEditorDatabaseCompression.CheckState;
			}
		}

		public CheckState ResetUI
		{
			get
			{
				return this.ultraCheckEditorResetUI.CheckState;
			}
		}

		public CheckState ReportErrors
		{
			get
			{
				return this.ultraCheckEditorReportErrors.CheckState;
			}
		}
		#endregion

		#region Events
		private void dlgOptions_Load( object sender, System.EventArgs e )
		{
			// Setting a loaded Checked state raises CheckedChanged, which enables the interval
			// combo. A loaded Unchecked state leaves the combo disabled from InitializeComponent.
			this.ultraCheckEditorAutoSave.CheckState = AppSettings.SettingsManager.UserSettings.AutoSaveCheck;
			this.ultraComboEditorAutoSave.Value = AppSettings.SettingsManager.UserSettings.AutoSaveInterval;
			// This works like the AutoSave check box: only a loaded Checked state raises the
			// handler that enables the validation options.
			this.ultraCheckEditorEmail.CheckState = AppSettings.SettingsManager.UserSettings.UserEmailValidationCheck;
			// The stored choice is applied even while the option set is disabled, so
			// EmailValidationTypeIndex still returns it when validation is off.
			this.ultraOptionSetEmailValidation.CheckedIndex = AppSettings.SettingsManager.UserSettings.EmailValidationTypeIndex;
			this.ultraCheckEditorDatabaseCompression.CheckState = AppSettings.SettingsManager.UserSettings.DatabaseCompressionCheck;
			this.ultraCheckEditorResetUI.CheckState = AppSettings.SettingsManager.UserSettings.ResetUICheck;

			System.IO.FileInfo fileInfo = new System.IO.FileInfo( AppSettings.SettingsManager.LogFile );
			// The short-circuit matters because Length is read only after File.Exists succeeds;
			// reading Length on a missing file throws FileNotFoundException.
			if ( !System.IO.File.Exists( AppSettings.SettingsManager.LogFile ) || ( fileInfo.Length == 0 ) )
			{
				// Clear Log starts enabled only for a log file that exists and is non-empty. View
				// Log stays enabled either way and reports an empty log itself.
				this.ultraButtonClearLog.Enabled = false;
			}
			else
			{
				this.ultraButtonClearLog.Enabled = true;
			}

			// This assignment raises the Report Errors handler, which writes back the value just
			// read.
			this.ultraCheckEditorReportErrors.CheckState = AppSettings.SettingsManager.UserSettings.ReportErrorsCheck;
			this.ultraTextEditorLogFile.Text = AppSettings.SettingsManager.LogFile;
		}

		/// <summary>
		/// This runs both for user clicks and for the CheckState assignment in Load, which is how
		/// the combo's starting state follows the loaded setting.
		/// </summary>
		private void ultraCheckEditorAutoSave_CheckedChanged( object sender, System.EventArgs e )
		{
			// An Indeterminate state also disables the combo, because only Checked enables it.
			if ( this.ultraCheckEditorAutoSave.CheckState == CheckState.Checked )
			{
				this.ultraComboEditorAutoSave.Enabled = true;
			}
			else
			{
				this.ultraComboEditorAutoSave.Enabled = false;
			}
		}

		private void ultraCheckEditorEmail_CheckedChanged( object sender, System.EventArgs e )
		{
			if ( this.ultraCheckEditorEmail.CheckState == CheckState.Checked )
			{
				this.ultraOptionSetEmailValidation.Enabled = true;
			}
			else
			{
				this.ultraOptionSetEmailValidation.Enabled = false;
			}
		}

		private void ultraButtonViewLog_Click( object sender, System.EventArgs e )
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo( AppSettings.SettingsManager.LogFile );
			// This check matches the one in Load, so a missing log file and an empty one get the
			// same message.
			if ( !System.IO.File.Exists( AppSettings.SettingsManager.LogFile ) || ( fileInfo.Length == 0 ) )
			{
				// Returning here skips the reload of the Report Errors check box below, so that
				// control keeps its current state.
				MessageBox.Show( AppSettings.Resources.ErrorLogIsEmpty, AppSettings.Resources.Product, MessageBoxButtons.OK );
				return;
			}
			// The using block disposes the viewer once ShowDialog returns.
			using ( dlgViewErrorLog dlgViewErrorLog = new dlgViewErrorLog() )
			{
				// The whole log file is read into memory at once and placed in the viewer's editor
				// before the viewer is shown.
				dlgViewErrorLog.ultraTextEditor1.Text = System.IO.File.ReadAllText( AppSettings.SettingsManager.LogFile );
				dlgViewErrorLog.ShowDialog();
			}
			// After the modal viewer closes, the check box is reloaded from the shared settings.
			// Any change to ReportErrorsCheck made while the viewer was open then shows here.
			this.ultraCheckEditorReportErrors.CheckState = AppSettings.SettingsManager.UserSettings.ReportErrorsCheck;
		}

		private void ultraButtonClearLog_Click( object sender, System.EventArgs e )
		{
			// For a missing file, nothing happens and both buttons keep their current state.
			if ( System.IO.File.Exists( AppSettings.SettingsManager.LogFile ) )
			{
				// Empties the file rather than deleting it, so the path still exists. Nothing in
				// this dialog enables View Log again after this.
				System.IO.File.WriteAllText( AppSettings.SettingsManager.LogFile, string.Empty );
				this.ultraButtonClearLog.Enabled = false;
				this.ultraButtonViewLog.Enabled = false;
			}
		}

		/// <summary>
		/// Besides user clicks, this runs on the assignment in Load and after the log viewer
		/// closes. In those two cases it writes back the value that was just read.
		/// </summary>
		private void ultraCheckEditorReportErrors_CheckedChanged( object sender, System.EventArgs e )
		{
			// Writes straight to the shared settings rather than waiting for OK, so Cancel does
			// not undo this change.
			AppSettings.SettingsManager.UserSettings.ReportErrorsCheck = this.ultraCheckEditorReportErrors.CheckState;
		}
		#endregion
	}
}
