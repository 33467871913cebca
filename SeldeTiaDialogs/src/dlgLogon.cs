/*
 * Logon dialog for one journal database file. The constructor points the OLE DB connection at the
 * given file. Loading fills the user table so the combo lists user names. After the dialog closes,
 * the caller reads User and the encrypted Password. If the table holds exactly one user, that name
 * is preselected and focus goes to the password box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;

using SeldeTia.AppSettings;
using SeldeTia.Crypto;

using Infragistics.Win;

namespace SeldeTia.Dialogs
{
public class dlgLogon : Form
	{
		#region Fields
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraButton ButtonOK;
		private Infragistics.Win.Misc.UltraButton ButtonCancel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditorPassword;
		private Infragistics.Win.Misc.UltraLabel ultraLabelUserName;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPassword;
		private Infragistics.Win.Misc.UltraLabel ultraLabelIntro;
		private System.Windows.Forms.GroupBox groupBoxSeparator;
		private dsUser dsUser1;
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		private Infragistics.Win.UltraWinGrid.UltraCombo ultraComboUserName;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor
		public dlgLogon(string journalPathAndName)
		{
			// InitializeComponent must run first, because it creates the connection and assigns a
			// resource connection string that the next statement replaces.
			InitializeComponent();
			// set the connection string to refer to the correct file
			oleDbConnection1.ConnectionString = SettingsManager.ConnectionString + ";" + "Data Source=" + journalPathAndName;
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(dlgLogon) );
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("User", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccessLevel");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AppVersion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Password");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserUserSettings");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("UserUserSettings", 0);			
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefaultInfoType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefaultItemType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefaultTopic");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelUserName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelPassword = new Infragistics.Win.Misc.UltraLabel();
			this.ButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.dsUser1 = new SeldeTia.Dialogs.dsUser();
			this.TextEditorPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabelIntro = new Infragistics.Win.Misc.UltraLabel();
			this.groupBoxSeparator = new System.Windows.Forms.GroupBox();
			this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.ultraComboUserName = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.dsUser1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditorPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboUserName)).BeginInit();
			this.SuspendLayout();
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(6, 6);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.ultraPictureBox1.Size = new System.Drawing.Size(58, 55);
			this.ultraPictureBox1.TabIndex = 4;
			this.ultraLabelUserName.Location = new System.Drawing.Point(86, 75);
			this.ultraLabelUserName.Name = "ultraLabelUserName";
			this.ultraLabelUserName.Size = new System.Drawing.Size(77, 18);
			this.ultraLabelUserName.TabIndex = 7;
			this.ultraLabelUserName.Text = "User Name:";
			this.ultraLabelPassword.Location = new System.Drawing.Point(86, 113);
			this.ultraLabelPassword.Name = "ultraLabelPassword";
			this.ultraLabelPassword.Size = new System.Drawing.Size(77, 19);
			this.ultraLabelPassword.TabIndex = 8;
			this.ultraLabelPassword.Text = "Password:";
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(206, 200);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(90, 27);
			this.ButtonOK.TabIndex = 2;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(302, 200);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(90, 27);
			this.ButtonCancel.TabIndex = 3;
			this.ButtonCancel.Text = "Cancel";
			this.dsUser1.DataSetName = "dsUser";
			this.dsUser1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsUser1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.TextEditorPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.TextEditorPassword.Location = new System.Drawing.Point(163, 111);
			this.TextEditorPassword.Name = "TextEditorPassword";
			this.TextEditorPassword.PasswordChar = '*';
			this.TextEditorPassword.Size = new System.Drawing.Size(227, 24);
			this.TextEditorPassword.TabIndex = 1;
			this.ultraLabelIntro.Location = new System.Drawing.Point(86, 23);
			this.ultraLabelIntro.Name = "ultraLabelIntro";
			this.ultraLabelIntro.Size = new System.Drawing.Size(304, 22);
			this.ultraLabelIntro.TabIndex = 5;
			this.ultraLabelIntro.Text = "Enter your user name and password to log on";
			this.groupBoxSeparator.Location = new System.Drawing.Point(86, 48);
			this.groupBoxSeparator.Name = "groupBoxSeparator";
			this.groupBoxSeparator.Size = new System.Drawing.Size(304, 10);
			this.groupBoxSeparator.TabIndex = 6;
			this.groupBoxSeparator.TabStop = false;
			this.oleDbDataAdapter1.SelectCommand = this.oleDbSelectCommand1;
			this.oleDbDataAdapter1.TableMappings.AddRange( new System.Data.Common.DataTableMapping[] {  new System.Data.Common.DataTableMapping("Table", "User", new System.Data.Common.DataColumnMapping[] {
																																					 new System.Data.Common.DataColumnMapping("AccessLevel", "AccessLevel"),
																																					 new System.Data.Common.DataColumnMapping("Email", "Email"),
																																					 new System.Data.Common.DataColumnMapping("UserName", "UserName")})});
			this.oleDbSelectCommand1.CommandText = "SELECT AccessLevel, Email, UserName FROM [User]";
			this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
			this.oleDbConnection1.ConnectionString = ((string)(resources.GetObject("oleDbConnection1.ConnectionString")));
			this.ultraComboUserName.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ultraComboUserName.CheckedListSettings.CheckStateMember = "";
			this.ultraComboUserName.DataMember = "User";
			this.ultraComboUserName.DataSource = this.dsUser1;
			ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn2.Header.VisiblePosition = 3;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn4.Header.VisiblePosition = 4;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn5.Header.VisiblePosition = 5;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridBand1.Columns.AddRange(new object[] {ultraGridColumn1, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn7});
			ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn8.Header.VisiblePosition = 0;
			ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn9.Header.VisiblePosition = 1;
			ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn10.Header.VisiblePosition = 2;
			ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn11.Header.VisiblePosition = 3;
			ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn12.Header.VisiblePosition = 4;
			ultraGridBand2.Columns.AddRange(new object[] {ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12});
			this.ultraComboUserName.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraComboUserName.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ultraComboUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ultraComboUserName.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.ultraComboUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.ultraComboUserName.Location = new System.Drawing.Point(163, 74);
			this.ultraComboUserName.MaxDropDownItems = 20;
			this.ultraComboUserName.Name = "ultraComboUserName";
			this.ultraComboUserName.Size = new System.Drawing.Size(227, 26);
			this.ultraComboUserName.TabIndex = 0;
			this.ultraComboUserName.ValueMember = "UserName";
			this.ultraComboUserName.ValueChanged += new System.EventHandler(this.ultraComboUserName_ValueChanged);
			this.ultraLabel1.Location = new System.Drawing.Point(163, 141);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(185, 43);
			this.ultraLabel1.TabIndex = 9;
			this.ultraLabel1.Text = "Press Enter if you haven\'t set a password";
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(402, 235);
			this.ControlBox = false;
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraComboUserName);
			this.Controls.Add(this.ultraLabelIntro);
			this.Controls.Add(this.groupBoxSeparator);
			this.Controls.Add(this.TextEditorPassword);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ultraLabelPassword);
			this.Controls.Add(this.ultraLabelUserName);
			this.Controls.Add(this.ultraPictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "dlgLogon";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Logon to Journal";
			this.Load += new System.EventHandler(this.dlgLogon_Load);
			((System.ComponentModel.ISupportInitialize)(this.dsUser1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextEditorPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboUserName)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties
		public string User
		{
			// Returns the combo's text, whose value column is UserName.
			get { return this.ultraComboUserName.Text; }
		}
		public string Password
		{
            get
            {
                // An empty password comes back as an empty string without encryption, which is
                // what pressing Enter with no password relies on.
                if (String.IsNullOrEmpty(this.TextEditorPassword.Text))
                {
                    return string.Empty;
                }
                PDSASymmetric symmetric =
                new PDSASymmetric(PDSASymmetric.PDSAEncryptionType.TripleDES);
                    // Other input is TripleDES-encrypted, so callers get only the encrypted form
                    // and never the typed text.
                    return symmetric.Encrypt(this.TextEditorPassword.Text);
            }
		}
		#endregion

		#region EventHandlers
		private void dlgLogon_Load(object sender, System.EventArgs e)
		{
			// Filling happens on load, using the connection string set in the constructor.
			oleDbDataAdapter1.Fill(dsUser1, "User");

			// if only one user in table auto select that user and enter pasword
			if(dsUser1.User.Count == 1)
			{
				ultraComboUserName.Text = dsUser1.User[0].UserName;
				TextEditorPassword.Focus();
			}
		}

		private void ultraComboUserName_ValueChanged(object sender, System.EventArgs e)
		{
			// Choosing a user moves the cursor to the password box.
			TextEditorPassword.Focus();
		}
		#endregion
	}
}
