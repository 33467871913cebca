/*
 * Shows log text in a read-only editor with copy, email and clear actions, plus a check box tied
 * to the user's error-reporting setting. On load, the check box takes its state from the user
 * settings. The three action buttons are enabled only when the log file exists and is not empty.
 * Copy and email act on the editor's text, while clearing truncates the file and empties the
 * editor. Toggling the check box writes its state straight back to the settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SeldeTia.AppSettings;
using SeldeTia.InvalidItem;

namespace SeldeTia.Dialogs
{
	/// <summary>
	/// Summary description for dlgViewErrorLog.
	/// </summary>
	public class dlgViewErrorLog : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private System.ComponentModel.IContainer components;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
		private Infragistics.Win.Misc.UltraButton ultraButtonClearLog;
		private Infragistics.Win.Misc.UltraButton ultraButtonEmail;
		private Infragistics.Win.Misc.UltraButton ultraButtonCopy;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorLogging;

		public dlgViewErrorLog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void ultraButtonClearLog_Click(object sender, System.EventArgs e)
		{
			// Writing an empty string truncates the log file in place; the editor is cleared as
			// well, so Copy and Email then act on empty text.
			File.WriteAllText(SettingsManager.LogFile, string.Empty);
			this.ultraTextEditor1.Text = string.Empty;
		}

		private void ultraButtonEmail_Click(object sender, System.EventArgs e)
		{
			using (dlgEmailErrorMessage dlg = new dlgEmailErrorMessage(ErrorSource.ApplicationException, this.ultraTextEditor1.Text))
				dlg.ShowDialog();
			return;
		}

		private void ultraButtonCopy_Click(object sender, System.EventArgs e)
		{
			// Copy takes only the selected text, so the whole text is selected first.
			ultraTextEditor1.SelectAll();
			ultraTextEditor1.Copy();
		}

		private void dlgViewErrorLog_Load(object sender, System.EventArgs e)
		{
			// Assigning the state here can raise CheckedChanged, which writes the same value back
			// to the settings.
			this.ultraCheckEditorLogging.CheckState = SettingsManager.UserSettings.ReportErrorsCheck;
			FileInfo file = new FileInfo(SettingsManager.LogFile);
			// The existence test must come first: reading Length of a missing file throws, and the
			// short-circuit skips it.
			if (!File.Exists(SettingsManager.LogFile) || file.Length == 0)
			{
				ultraButtonClearLog.Enabled = false;
				ultraButtonEmail.Enabled = false;
				ultraButtonCopy.Enabled = false;
			}
			else
			{
				ultraButtonClearLog.Enabled = true;
				ultraButtonEmail.Enabled = true;
				ultraButtonCopy.Enabled = true;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgViewErrorLog));
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonClearLog = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonEmail = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCopy = new Infragistics.Win.Misc.UltraButton();
            this.ultraCheckEditorLogging = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorLogging)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditor1.Location = new System.Drawing.Point(12, 12);
            this.ultraTextEditor1.Multiline = true;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.ReadOnly = true;
            this.ultraTextEditor1.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.ultraTextEditor1.ShowOverflowIndicator = true;
            this.ultraTextEditor1.Size = new System.Drawing.Size(630, 444);
            this.ultraTextEditor1.TabIndex = 0;
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(556, 508);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(86, 33);
            this.ultraButtonOK.TabIndex = 1;
            this.ultraButtonOK.Text = "OK";
            // 
            // ultraButtonClearLog
            // 
            this.ultraButtonClearLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonClearLog.Location = new System.Drawing.Point(238, 508);
            this.ultraButtonClearLog.Name = "ultraButtonClearLog";
            this.ultraButtonClearLog.Size = new System.Drawing.Size(86, 33);
            this.ultraButtonClearLog.TabIndex = 7;
            this.ultraButtonClearLog.Text = "Clear Log";
            this.ultraButtonClearLog.Click += new System.EventHandler(this.ultraButtonClearLog_Click);
            // 
            // ultraButtonEmail
            // 
            this.ultraButtonEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonEmail.Location = new System.Drawing.Point(146, 508);
            this.ultraButtonEmail.Name = "ultraButtonEmail";
            this.ultraButtonEmail.Size = new System.Drawing.Size(86, 33);
            this.ultraButtonEmail.TabIndex = 8;
            this.ultraButtonEmail.Text = "Email Log";
            this.ultraButtonEmail.Click += new System.EventHandler(this.ultraButtonEmail_Click);
            // 
            // ultraButtonCopy
            // 
            this.ultraButtonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonCopy.Location = new System.Drawing.Point(12, 508);
            this.ultraButtonCopy.Name = "ultraButtonCopy";
            this.ultraButtonCopy.Size = new System.Drawing.Size(128, 33);
            this.ultraButtonCopy.TabIndex = 9;
            this.ultraButtonCopy.Text = "Copy to Clipboard";
            this.ultraButtonCopy.Click += new System.EventHandler(this.ultraButtonCopy_Click);
            // 
            // ultraCheckEditorLogging
            // 
            this.ultraCheckEditorLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraCheckEditorLogging.AutoSize = true;
            this.ultraCheckEditorLogging.Checked = true;
            this.ultraCheckEditorLogging.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorLogging.Location = new System.Drawing.Point(12, 462);
            this.ultraCheckEditorLogging.Name = "ultraCheckEditorLogging";
            this.ultraCheckEditorLogging.Size = new System.Drawing.Size(172, 20);
            this.ultraCheckEditorLogging.TabIndex = 10;
            this.ultraCheckEditorLogging.Text = "Keep Logging Turned On";
            this.ultraCheckEditorLogging.CheckedChanged += new System.EventHandler(this.ultraCheckEditorLogging_CheckedChanged);
            // 
            // dlgViewErrorLog
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButtonOK;
            this.ClientSize = new System.Drawing.Size(654, 553);
            this.Controls.Add(this.ultraCheckEditorLogging);
            this.Controls.Add(this.ultraButtonCopy);
            this.Controls.Add(this.ultraButtonEmail);
            this.Controls.Add(this.ultraButtonClearLog);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.ultraTextEditor1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(450, 325);
            this.Name = "dlgViewErrorLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message Log";
            this.Load += new System.EventHandler(this.dlgViewErrorLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorLogging)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void ultraCheckEditorLogging_CheckedChanged(object sender, System.EventArgs e)
		{
			SettingsManager.UserSettings.ReportErrorsCheck = ultraCheckEditorLogging.CheckState;
		}
	}
}
