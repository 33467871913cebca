/*
 * Modal form that takes a pasted license key for one component type. OK is enabled only while the
 * text box holds text. Pressing it forces validation, where the text is decrypted, parsed into a
 * runtime license and checked through ValidateLicense. Only when that passes is the key written to
 * the type's license file and the form closed with OK, with the parsed license exposed through
 * License.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace SeldeTia.Licensing
{
	/// <summary>
	/// Dialog that asks the user to paste a purchased license key.
	/// </summary>
	public class dlgEnterLicense : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.TextBox textBoxLicense;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Type licensedType;
		/// <summary>
		/// Holds the license from the last Validating pass, reset to null when that license fails
		/// ValidateLicense; the provider reads it after an OK result.
		/// </summary>
		private CustomLicense license;
		private object instance;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.textBoxLicense = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Enabled = false;
			this.ultraButtonOK.Location = new System.Drawing.Point(224, 280);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(90, 26);
			this.ultraButtonOK.TabIndex = 1;
			this.ultraButtonOK.Text = "OK";
			this.ultraButtonOK.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonCancel.CausesValidation = false;
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(330, 280);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(90, 26);
			this.ultraButtonCancel.TabIndex = 2;
			this.ultraButtonCancel.Text = "Cancel";
			this.ultraButtonCancel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(19, 22);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(394, 37);
			this.ultraLabel1.TabIndex = 3;
			this.ultraLabel1.Text = "When you bought this callazo.4.life plugin component, you were emailed a license k" +
				"ey. Please copy and paste it here:";
			// 
			// textBoxLicense
			// 
			this.textBoxLicense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			
			this.textBoxLicense.Location = new System.Drawing.Point(19, 65);
			this.textBoxLicense.Multiline = true;
			this.textBoxLicense.Name = "textBoxLicense";
			this.textBoxLicense.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxLicense.Size = new System.Drawing.Size(394, 157);
			this.textBoxLicense.TabIndex = 0;
			this.textBoxLicense.TextChanged += new System.EventHandler(this.textBoxLicense_TextChanged);
			this.textBoxLicense.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxLicense_Validating);
			
			// 
			// dlgEnterLicense
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ultraButtonCancel;
			this.ClientSize = new System.Drawing.Size(431, 319);
			this.ControlBox = false;
			this.Controls.Add(this.textBoxLicense);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraButtonCancel);
			this.Controls.Add(this.ultraButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "dlgEnterLicense";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Enter License for ";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public dlgEnterLicense()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public dlgEnterLicense(Type licensedType, Object instance)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.licensedType = licensedType;
			this.instance = instance;

			this.Text += licensedType.Name;
			textBoxLicense.Clear();
			// The box was just cleared, so OK starts disabled until something is typed.
			ultraButtonOK.Enabled = textBoxLicense.Text.Length != 0;
		}

		public CustomLicense License
		{
			get { return license; }
		}

		public string LicenseString
		{
			get { return textBoxLicense.Text; }
		}

		private void textBoxLicense_TextChanged(object sender, System.EventArgs e)
		{
			if (textBoxLicense.Text.Length > 0)
			{				
				ultraButtonOK.Enabled = true;
			}
			else
			{
				ultraButtonOK.Enabled = false;
			}
		}

		private void ultraButtonOK_Click(object sender, System.EventArgs e)
		{
			textBoxLicense.Focus();

			// A failing Validating handler sets Cancel, Validate returns false, and resetting
			// DialogResult to None keeps the form open despite the button's OK result.
			if (!Validate())
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			// The key is written exactly as pasted, and the provider later reads back only its
			// first line.
			EvaluationLicenseProvider.WriteLicenseStringToFile(EvaluationLicenseProvider.GetLicenseFilePath(licensedType), textBoxLicense.Text);
		}

		/// <summary>
		/// Each failing step shows its own message and sets Cancel; after a decrypt failure the
		/// text stays empty, so the parse step fails and reports too.
		/// </summary>
		private void textBoxLicense_Validating(object sender, CancelEventArgs e)
		{
			EvaluationLicenseProvider elp = new EvaluationLicenseProvider();
			string decryptedLicenseString = String.Empty;

			try
			{
				decryptedLicenseString = elp.DecryptLicenseString(textBoxLicense.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show("License string could not be decrypted." + Environment.NewLine + ex.Message, "Invalid license", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
			}

			try
			{
				license = elp.CreateRunTimeLicense(textBoxLicense.Text, decryptedLicenseString, licensedType);
				// ValidateLicense also shows the evaluation warnings, so an expired evaluation key
				// or one naming another component is refused here.
				if (!elp.ValidateLicense(LicenseUsageMode.Runtime, licensedType, instance, license))
				{
					license = null;
					e.Cancel = true;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Invalid license", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				e.Cancel = true;
			}
		}
	}
}
