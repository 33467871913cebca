/*
 * Shows a read-only licence agreement whose text the constructor reads from Docs\EULA.txt in the
 * folder of the running assembly. If the file cannot be read, a sound plays, the exception is
 * published and the box stays empty, but the dialog still opens. Links clicked in the text are
 * passed to the shell to open.
 */
#region Using declarations
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ApplicationBlocks.ExceptionManagement;
#endregion //Using declarations

namespace SeldeTia.Plugins.DefaultItem.Dialogs
{
	/// <summary>
	/// Summary description for EULA.
	/// </summary>
	public class dlgEULA : System.Windows.Forms.Form
	{
		#region Member Declarations

		private System.Windows.Forms.RichTextBox richTextBoxEULA;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private System.ComponentModel.Container components = null;

		#endregion //Member Declarations
		#region Construction & Destruction

		/// <summary>
		/// dlgEULA
		/// </summary>
		public dlgEULA()
		{
			// InitializeComponent has to run first so that richTextBoxEULA exists before its text
			// is set.
			InitializeComponent();

			try
			{
				// The path is built from the assembly's own location, not the working directory,
				// so the file sits in a Docs folder beside the add-on.
				string AssemblyPath = Assembly.GetExecutingAssembly().Location;
				string AssemblyDirectoryPath = Path.GetDirectoryName(AssemblyPath);
				string DocsPath = Path.Combine(AssemblyDirectoryPath, "Docs");
				string EULAPath = Path.Combine(DocsPath, "EULA.txt");

				using (StreamReader streamReader = new StreamReader(EULAPath))
				{
					string SourceLine;
					StringBuilder Builder = new StringBuilder();

					// ReadLine drops line endings, so each line gets Environment.NewLine again; an
					// empty file leaves the box empty.
					while ((SourceLine = streamReader.ReadLine()) != null)
					{
						Builder.Append(SourceLine);
						Builder.Append(Environment.NewLine);
					}

					richTextBoxEULA.Text = Builder.ToString();
				}
			}
			catch(Exception e)
			{
				// A missing or unreadable file is reported here instead of being thrown.
				SystemSounds.Question.Play();
				ExceptionManager.Publish(e);
			}
		}

		#endregion //Construction & Destruction
		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
        	this.richTextBoxEULA = new System.Windows.Forms.RichTextBox();
        	this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
        	this.SuspendLayout();
        	// 
        	// ultraButtonOK
        	// 
        	this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.ultraButtonOK.Location = new System.Drawing.Point(316, 315);
        	this.ultraButtonOK.Name = "ultraButtonOK";
        	this.ultraButtonOK.Size = new System.Drawing.Size(90, 27);
        	this.ultraButtonOK.TabIndex = 1;
        	this.ultraButtonOK.Text = "Close";
        	// 
        	// richTextBoxEULA
        	// 
        	this.richTextBoxEULA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        	            | System.Windows.Forms.AnchorStyles.Left) 
        	            | System.Windows.Forms.AnchorStyles.Right)));
        	this.richTextBoxEULA.BorderStyle = System.Windows.Forms.BorderStyle.None;
        	this.richTextBoxEULA.Location = new System.Drawing.Point(7, 9);
        	this.richTextBoxEULA.Name = "richTextBoxEULA";
        	this.richTextBoxEULA.ReadOnly = true;
        	this.richTextBoxEULA.Size = new System.Drawing.Size(414, 288);
        	this.richTextBoxEULA.TabIndex = 2;
        	this.richTextBoxEULA.TabStop = false;
        	this.richTextBoxEULA.Text = "";
        	this.richTextBoxEULA.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxEULA_LinkClicked);
        	// 
        	// ultraButtonCancel
        	// 
        	this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        	this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.ultraButtonCancel.Location = new System.Drawing.Point(213, 251);
        	this.ultraButtonCancel.Name = "ultraButtonCancel";
        	this.ultraButtonCancel.Size = new System.Drawing.Size(90, 26);
        	this.ultraButtonCancel.TabIndex = 3;
        	this.ultraButtonCancel.Text = "Cancel";
        	// 
        	// dlgEULA
        	// 
        	this.AcceptButton = this.ultraButtonOK;
        	this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
        	this.CancelButton = this.ultraButtonCancel;
        	this.ClientSize = new System.Drawing.Size(426, 352);
        	this.ControlBox = false;
        	this.Controls.Add(this.richTextBoxEULA);
        	this.Controls.Add(this.ultraButtonOK);
        	this.Controls.Add(this.ultraButtonCancel);
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "dlgEULA";
        	this.ShowInTaskbar = false;
        	this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        	this.Text = "Standard Text Editor End-User License Agreement";
        	this.ResumeLayout(false);
        }
        #endregion //Component Designer Generated Code
		#endregion //Methods
		#region EventHandlers

		private void richTextBoxEULA_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// The clicked text goes to Process.Start, which opens it with its associated program.
			System.Diagnostics.Process.Start(e.LinkText);
		}

		#endregion //EventHandlers
	} //dlgEULA
} //namespace
