/*
 * Shows an About box whose title label gets the application's product version added at
 * construction. The website link opens the address from SettingsManager.WebSite. The licence link
 * opens dlgEULA modally over this dialog. OK and Cancel only set the dialog result.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeTia.AppSettings;
#endregion //Using declarations

namespace SeldeTia.Plugins.DefaultItem.Dialogs
{
	/// <summary>
	/// Summary description for dlgAbout.
	/// </summary>
	public class dlgAbout : System.Windows.Forms.Form
	{
		#region Member Declarations

		/// <summary>
		/// OK and Cancel close the dialog only through their DialogResult and the form's
		/// AcceptButton and CancelButton, so Enter and Escape act like them; no click handlers are
		/// wired.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		/// <summary>
		/// AutoSize lets the label widen to fit the version that the constructor appends.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ultraLabelProduct;
		private Infragistics.Win.Misc.UltraLabel ultraLabelProductSuite;
		private Infragistics.Win.Misc.UltraLabel ultraLabelCopyRight;
		private System.Windows.Forms.LinkLabel linkLabelWebSite;
        private System.Windows.Forms.LinkLabel linkLabelEULA;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPlugins;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		/// <summary>
		/// Stays null unless the designer adds components that need disposing, which is why Dispose
		/// checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion //Member Declarations
		#region Construction & Destruction

		/// <summary>
		/// dlgAbout
		/// </summary>
		public dlgAbout()
		{
			// The designer text for the label ends with a space, so the version appended here
			// follows the product name after that space.
			InitializeComponent();
            //Append the version dynamically.
            ultraLabelProduct.Text += Application.ProductVersion;
		}

		#endregion //Construction & Destruction
		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on a managed dispose; the base call then disposes the
			// child controls held in Controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		#region Component Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
        	this.ultraLabelProduct = new Infragistics.Win.Misc.UltraLabel();
        	this.ultraLabelProductSuite = new Infragistics.Win.Misc.UltraLabel();
        	this.ultraLabelCopyRight = new Infragistics.Win.Misc.UltraLabel();
        	this.linkLabelWebSite = new System.Windows.Forms.LinkLabel();
        	this.linkLabelEULA = new System.Windows.Forms.LinkLabel();
        	this.ultraLabelPlugins = new Infragistics.Win.Misc.UltraLabel();
        	this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
        	this.SuspendLayout();
        	// 
        	// ultraButtonOK
        	// 
        	this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.ultraButtonOK.Location = new System.Drawing.Point(296, 194);
        	this.ultraButtonOK.Name = "ultraButtonOK";
        	this.ultraButtonOK.Size = new System.Drawing.Size(90, 26);
        	this.ultraButtonOK.TabIndex = 0;
        	this.ultraButtonOK.Text = "OK";
        	// 
        	// ultraLabelProduct
        	// 
        	this.ultraLabelProduct.AutoSize = true;
        	this.ultraLabelProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        	this.ultraLabelProduct.Location = new System.Drawing.Point(19, 28);
        	this.ultraLabelProduct.Name = "ultraLabelProduct";
        	this.ultraLabelProduct.Size = new System.Drawing.Size(291, 26);
        	this.ultraLabelProduct.TabIndex = 8;
        	this.ultraLabelProduct.Text = "Bluefern Works™ Text Editor ";
        	// 
        	// ultraLabelProductSuite
        	// 
        	this.ultraLabelProductSuite.AutoSize = true;
        	this.ultraLabelProductSuite.Location = new System.Drawing.Point(19, 59);
        	this.ultraLabelProductSuite.Name = "ultraLabelProductSuite";
        	this.ultraLabelProductSuite.Size = new System.Drawing.Size(376, 17);
        	this.ultraLabelProductSuite.TabIndex = 7;
        	this.ultraLabelProductSuite.Text = "This plugin is part of the Bluefern Works callazo.4.life™ system.";
        	// 
        	// ultraLabelCopyRight
        	// 
        	this.ultraLabelCopyRight.AutoSize = true;
        	this.ultraLabelCopyRight.Location = new System.Drawing.Point(19, 95);
        	this.ultraLabelCopyRight.Name = "ultraLabelCopyRight";
        	this.ultraLabelCopyRight.Size = new System.Drawing.Size(468, 17);
        	this.ultraLabelCopyRight.TabIndex = 6;
        	this.ultraLabelCopyRight.Text = "Copyright © 2000-2010 Bluefern Works, Jane Doe. All rights reserved.";
        	// 
        	// linkLabelWebSite
        	// 
        	this.linkLabelWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.linkLabelWebSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        	this.linkLabelWebSite.Location = new System.Drawing.Point(19, 175);
        	this.linkLabelWebSite.Name = "linkLabelWebSite";
        	this.linkLabelWebSite.Size = new System.Drawing.Size(255, 28);
        	this.linkLabelWebSite.TabIndex = 3;
        	this.linkLabelWebSite.TabStop = true;
        	this.linkLabelWebSite.Text = "www.bluefern.example";
        	this.linkLabelWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebSite_LinkClicked);
        	// 
        	// linkLabelEULA
        	// 
        	this.linkLabelEULA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.linkLabelEULA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        	this.linkLabelEULA.Location = new System.Drawing.Point(19, 124);
        	this.linkLabelEULA.Name = "linkLabelEULA";
        	this.linkLabelEULA.Size = new System.Drawing.Size(313, 18);
        	this.linkLabelEULA.TabIndex = 2;
        	this.linkLabelEULA.TabStop = true;
        	this.linkLabelEULA.Text = "View the End-User License Agreement";
        	this.linkLabelEULA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEULA_LinkClicked);
        	// 
        	// ultraLabelPlugins
        	// 
        	this.ultraLabelPlugins.AutoSize = true;
        	this.ultraLabelPlugins.Location = new System.Drawing.Point(19, 77);
        	this.ultraLabelPlugins.Name = "ultraLabelPlugins";
        	this.ultraLabelPlugins.Size = new System.Drawing.Size(438, 17);
        	this.ultraLabelPlugins.TabIndex = 0;
        	this.ultraLabelPlugins.Text = "Additional plugins for the callazo.4.life system are available at our web site.";
        	// 
        	// ultraButtonCancel
        	// 
        	this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.ultraButtonCancel.Location = new System.Drawing.Point(392, 194);
        	this.ultraButtonCancel.Name = "ultraButtonCancel";
        	this.ultraButtonCancel.Size = new System.Drawing.Size(90, 26);
        	this.ultraButtonCancel.TabIndex = 1;
        	this.ultraButtonCancel.Text = "Cancel";
        	// 
        	// dlgAbout
        	// 
        	this.AcceptButton = this.ultraButtonOK;
        	this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
        	this.CancelButton = this.ultraButtonCancel;
        	this.ClientSize = new System.Drawing.Size(494, 232);
        	this.Controls.Add(this.ultraButtonCancel);
        	this.Controls.Add(this.ultraLabelPlugins);
        	this.Controls.Add(this.linkLabelEULA);
        	this.Controls.Add(this.linkLabelWebSite);
        	this.Controls.Add(this.ultraLabelCopyRight);
        	this.Controls.Add(this.ultraLabelProductSuite);
        	this.Controls.Add(this.ultraLabelProduct);
        	this.Controls.Add(this.ultraButtonOK);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "dlgAbout";
        	this.ShowInTaskbar = false;
        	this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        	this.Text = "itext™ - the callazo.4.life standard text editor";
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        #endregion //Component Designer Generated Code
		#endregion //Methods
		#region EventHandlers

		/// <summary>
		/// linkLabelWebSite_LinkClicked
		/// </summary>
		private void linkLabelWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The address comes from settings, not from the link's text, so the shown label and
			// the page that opens can differ.
			System.Diagnostics.Process.Start(SettingsManager.WebSite);
		}

		/// <summary>
		/// linkLabelEULA_LinkClicked
		/// </summary>
		private void linkLabelEULA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each click builds a new dlgEULA, so the licence file is read again every time, and
			// ShowDialog blocks this dialog until it closes.
			using (dlgEULA EULAForm = new dlgEULA())
			{
				// With no owner given, the active window, which is this dialog, becomes the owner
				// and stays disabled until the licence dialog closes.
				EULAForm.ShowDialog();
			}
		}

		#endregion //EventHandlers
	} //dlgAbout
} //namespace
