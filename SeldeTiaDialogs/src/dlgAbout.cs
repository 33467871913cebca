/*
 * The program's About box (Help > About): product name, edition and version, and a link to the
 * vendor's website. The default item plugin has an About box of its own.
 */
using System;
using System.Windows.Forms;

using SeldeTia.AppSettings;

namespace SeldeTia.Dialogs
{
	public class dlgAbout : Form
	{
		#region Fields
		private Infragistics.Win.Misc.UltraLabel ultraLabelProduct;
		private Infragistics.Win.Misc.UltraLabel ultraLabelVersion;
		private System.Windows.Forms.LinkLabel linkLabelWebSite;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor
		public dlgAbout()
		{
			InitializeComponent();
			// The texts are set after InitializeComponent because the labels exist only once it
			// has run.
			this.Text = "About " + SettingsManager.ProductName;
			this.ultraLabelProduct.Text = SettingsManager.ProductName + " " + SettingsManager.Edition;
			// Application.ProductVersion comes from the version attributes of the program's entry
			// assembly, not from SettingsManager.
			this.ultraLabelVersion.Text = "Version " + Application.ProductVersion;
			this.linkLabelWebSite.Text = SettingsManager.WebSite;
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
			this.ultraLabelProduct = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelVersion = new Infragistics.Win.Misc.UltraLabel();
			this.linkLabelWebSite = new System.Windows.Forms.LinkLabel();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			this.ultraLabelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.ultraLabelProduct.Location = new System.Drawing.Point(19, 18);
			this.ultraLabelProduct.Name = "ultraLabelProduct";
			this.ultraLabelProduct.Size = new System.Drawing.Size(320, 26);
			this.ultraLabelProduct.TabIndex = 1;
			this.ultraLabelVersion.Location = new System.Drawing.Point(19, 52);
			this.ultraLabelVersion.Name = "ultraLabelVersion";
			this.ultraLabelVersion.Size = new System.Drawing.Size(320, 19);
			this.ultraLabelVersion.TabIndex = 2;
			this.linkLabelWebSite.Location = new System.Drawing.Point(19, 82);
			this.linkLabelWebSite.Name = "linkLabelWebSite";
			this.linkLabelWebSite.Size = new System.Drawing.Size(320, 19);
			this.linkLabelWebSite.TabIndex = 3;
			this.linkLabelWebSite.TabStop = true;
			this.linkLabelWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebSite_LinkClicked);
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(249, 118);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(90, 27);
			this.ultraButtonOK.TabIndex = 0;
			this.ultraButtonOK.Text = "OK";
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ultraButtonOK;
			this.ClientSize = new System.Drawing.Size(356, 156);
			this.Controls.Add(this.ultraLabelProduct);
			this.Controls.Add(this.ultraLabelVersion);
			this.Controls.Add(this.linkLabelWebSite);
			this.Controls.Add(this.ultraButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgAbout";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion

		#region EventHandlers
		private void linkLabelWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Hands the WebSite string to the shell, which opens it with the program registered
			// for it; an exception from Process.Start is not caught here.
			System.Diagnostics.Process.Start(SettingsManager.WebSite);
		}
		#endregion
	}
}
