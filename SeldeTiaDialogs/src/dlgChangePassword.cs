/*
 * Asks for a new password twice. OK is refused, with the error shown beside the second box, while
 * the two entries differ or are empty (an empty password is kept as "no password", which only a
 * new user has). The caller reads the plain text through NewPassword and encrypts it the way the
 * logon dialog does before storing it.
 */
using System;
using System.Windows.Forms;

using SeldeTia.SharedTypes;

namespace SeldeTia.Dialogs
{
	public class dlgChangePassword : Form
	{
		#region Fields
		private Infragistics.Win.Misc.UltraLabel ultraLabelIntro;
		private Infragistics.Win.Misc.UltraLabel ultraLabelNewPassword;
		private Infragistics.Win.Misc.UltraLabel ultraLabelConfirmPassword;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditorNewPassword;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditorConfirmPassword;
		private Infragistics.Win.Misc.UltraButton ButtonOK;
		private Infragistics.Win.Misc.UltraButton ButtonCancel;
		/// <summary>
		/// Shows the refusal message as an icon beside the confirm box.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor
		/// <summary>
		/// The user whose password changes is the one the caller has chosen, so the controller is
		/// not consulted here.
		/// </summary>
		public dlgChangePassword(IController controller)
		{
			InitializeComponent();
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
			this.components = new System.ComponentModel.Container();
			this.ultraLabelIntro = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelNewPassword = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelConfirmPassword = new Infragistics.Win.Misc.UltraLabel();
			this.TextEditorNewPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.TextEditorConfirmPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.TextEditorNewPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditorConfirmPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			this.ultraLabelIntro.Location = new System.Drawing.Point(12, 12);
			this.ultraLabelIntro.Name = "ultraLabelIntro";
			this.ultraLabelIntro.Size = new System.Drawing.Size(330, 22);
			this.ultraLabelIntro.TabIndex = 4;
			this.ultraLabelIntro.Text = "Enter the new password twice";
			this.ultraLabelNewPassword.Location = new System.Drawing.Point(12, 48);
			this.ultraLabelNewPassword.Name = "ultraLabelNewPassword";
			this.ultraLabelNewPassword.Size = new System.Drawing.Size(110, 19);
			this.ultraLabelNewPassword.TabIndex = 5;
			this.ultraLabelNewPassword.Text = "New password:";
			this.ultraLabelConfirmPassword.Location = new System.Drawing.Point(12, 84);
			this.ultraLabelConfirmPassword.Name = "ultraLabelConfirmPassword";
			this.ultraLabelConfirmPassword.Size = new System.Drawing.Size(110, 19);
			this.ultraLabelConfirmPassword.TabIndex = 6;
			this.ultraLabelConfirmPassword.Text = "Confirm:";
			this.TextEditorNewPassword.Location = new System.Drawing.Point(124, 45);
			this.TextEditorNewPassword.Name = "TextEditorNewPassword";
			this.TextEditorNewPassword.PasswordChar = '*';
			this.TextEditorNewPassword.Size = new System.Drawing.Size(200, 24);
			this.TextEditorNewPassword.TabIndex = 0;
			this.TextEditorConfirmPassword.Location = new System.Drawing.Point(124, 81);
			this.TextEditorConfirmPassword.Name = "TextEditorConfirmPassword";
			this.TextEditorConfirmPassword.PasswordChar = '*';
			this.TextEditorConfirmPassword.Size = new System.Drawing.Size(200, 24);
			this.TextEditorConfirmPassword.TabIndex = 1;
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
			this.ButtonOK.Location = new System.Drawing.Point(156, 124);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(90, 27);
			this.ButtonOK.TabIndex = 2;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(252, 124);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(90, 27);
			this.ButtonCancel.TabIndex = 3;
			this.ButtonCancel.Text = "Cancel";
			this.errorProvider1.ContainerControl = this;
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(354, 160);
			this.Controls.Add(this.ultraLabelIntro);
			this.Controls.Add(this.ultraLabelNewPassword);
			this.Controls.Add(this.ultraLabelConfirmPassword);
			this.Controls.Add(this.TextEditorNewPassword);
			this.Controls.Add(this.TextEditorConfirmPassword);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgChangePassword";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Password";
			((System.ComponentModel.ISupportInitialize)(this.TextEditorNewPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditorConfirmPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Properties
		public string NewPassword
		{
			// The text is returned exactly as typed, with no trimming; Cancel closes the dialog
			// with whatever was entered, so read it only after ShowDialog returned OK.
			get { return this.TextEditorNewPassword.Text; }
		}
		#endregion

		#region EventHandlers
		/// <summary>
		/// Closes the dialog with OK only for an accepted entry; a refused one keeps it open.
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// Null means no error; passing null to SetError also clears a message left by an
			// earlier refused click.
			string error = null;
			// Checked first, so two empty boxes are reported as a missing password rather than
			// accepted as a match.
			if (this.TextEditorNewPassword.Text.Length == 0)
			{
				error = "Please enter a password";
			}
			else if (this.TextEditorNewPassword.Text != this.TextEditorConfirmPassword.Text)
			{
				// The comparison is ordinal and case-sensitive: "abc" against "ABC" is refused.
				error = "The two passwords differ";
			}
			// Runs on both paths so that an accepted entry also clears the icon.
			this.errorProvider1.SetError(this.TextEditorConfirmPassword, error);
			if (error == null)
			{
				// ButtonOK has no DialogResult of its own, so setting the form's DialogResult here
				// is what closes the modal dialog; Enter reaches this handler through AcceptButton
				// and gets the same checks.
				this.DialogResult = DialogResult.OK;
			}
		}
		#endregion
	}
}
