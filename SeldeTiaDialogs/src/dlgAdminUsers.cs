/*
 * Lets a user administer the journal's accounts in a two-band grid, where each User row has at
 * most one UserSettings child row. Two OleDb adapters share one connection and fill both tables of
 * the typed dataset. The constructor points that connection at the active journal file, and Load
 * fills the tables and hooks the row events. Grid events then decide who may see, edit, add or
 * delete which rows, keep at least one owner, and optionally validate e-mail. On Close, item-type
 * names are turned back into GUIDs and grid edits committed; then users are written before
 * settings, so new users get their database ID, which is copied into their settings row before
 * that row is saved.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dart.PowerTCP.EmailValidation;
using SeldeTia.SharedTypes;
using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.PluginManager;
using SeldeTia.Crypto;
using SeldeTia.AppSettings;
using System.Text;

namespace SeldeTia.Dialogs
{
    public class dlgAdminUsers : Form
    {
        #region Variables

        /// <summary>
        /// Supplies the active journal (its file path, topics and info types) and the logged-in
        /// user, whose name and access level drive every permission check in this dialog.
        /// </summary>
        private IController _Controller;
        /// <summary>
        /// The one connection used by all eight adapter commands; the constructor replaces its
        /// designer-set connection string.
        /// </summary>
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        /// <summary>
        /// Holds the User and UserSettings tables and the UserUserSettings relation, which the grid
        /// shows as a parent band and a child band.
        /// </summary>
        private dsUser dsUser1;
        private UltraGrid ultraGrid1;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonChangePassword;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
        private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
        /// <summary>
        /// Writes the User table; it must be updated before the settings adapter so inserted users
        /// have received their IDs first.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapterUser;
        /// <summary>
        /// Writes UserSettings; its insert sends UserID, which for a new user is only set once the
        /// User adapter's RowUpdated handler has run.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapterUserSettings;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
        private System.Data.OleDb.OleDbCommand oleDbUpdateCommand2;
        private System.Data.OleDb.OleDbCommand oleDbDeleteCommand2;
        /// <summary>
        /// Used only when e-mail validation is switched on in the user settings; its validation
        /// level is reset from those settings before each check.
        /// </summary>
        private Dart.PowerTCP.EmailValidation.Validator emailValidator;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        public dlgAdminUsers(IController controller)
        {
            // Must run first, because it creates oleDbConnection1, whose connection string is
            // replaced just below.
            this.InitializeComponent();

            _Controller = controller;
            
            // well, this sucks. The Access connection editor
            // makes directly placing configuration setting information
            // in app.config impossible, as the connectiostring is
            // modified to crazy user protected format
            string pathToJournalFile = _Controller.ActiveJournal.JournalPath;
            // The whole designer string is discarded: provider settings from SettingsManager plus
            // the active journal file as Data Source, so every adapter command reads and writes
            // that journal.
            this.oleDbConnection1.ConnectionString = SettingsManager.ConnectionString + ";Data Source=" + pathToJournalFile;
        }

        #endregion
        
        #region Dispose

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container also owns the e-mail validator, which was created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        //Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgAdminUsers));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefaultItemTypePrettyName", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            oleDbDataAdapterUser = new System.Data.OleDb.OleDbDataAdapter();
            oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            ultraButtonChangePassword = new Infragistics.Win.Misc.UltraButton();
            oleDbDataAdapterUserSettings = new System.Data.OleDb.OleDbDataAdapter();
            oleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
            oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
            oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
            oleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
            emailValidator = new Dart.PowerTCP.EmailValidation.Validator(this.components);
            ultraGrid1 = new UltraGrid();
            dsUser1 = new dsUser();
            ((System.ComponentModel.ISupportInitialize)(ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dsUser1)).BeginInit();
            this.SuspendLayout();
            //
            // oleDbConnection1
            //
            this.oleDbConnection1.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"C:\\Users\\Jane Roe\\Documents" +
                "\\Visual Studio 2008\\Projects\\iwr4\\Templates\\iwrJournalTemplate.accdb\";Persist Secu" +
                "rity Info=True";
            //
            // oleDbDataAdapterUser
            //
            this.oleDbDataAdapterUser.DeleteCommand = this.oleDbDeleteCommand1;
            this.oleDbDataAdapterUser.InsertCommand = this.oleDbInsertCommand1;
            this.oleDbDataAdapterUser.SelectCommand = this.oleDbSelectCommand1;
            this.oleDbDataAdapterUser.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "User", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("AccessLevel", "AccessLevel"),
                        new System.Data.Common.DataColumnMapping("AppVersion", "AppVersion"),
                        new System.Data.Common.DataColumnMapping("Email", "Email"),
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Password", "Password"),
                        new System.Data.Common.DataColumnMapping("UserName", "UserName")})});
            this.oleDbDataAdapterUser.UpdateCommand = this.oleDbUpdateCommand1;
            //
            // oleDbDeleteCommand1
            //
            this.oleDbDeleteCommand1.CommandText = resources.GetString("oleDbDeleteCommand1.CommandText");
            this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
            this.oleDbDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("IsNull_AccessLevel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "AccessLevel", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_AccessLevel", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AccessLevel", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_AppVersion", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "AppVersion", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_AppVersion", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AppVersion", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_Email", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "Email", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_Email", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Email", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_UserName", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "UserName", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_UserName", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "UserName", System.Data.DataRowVersion.Original, null)});
            //
            // oleDbInsertCommand1
            //
            this.oleDbInsertCommand1.CommandText = @"INSERT INTO `User` (`AccessLevel`, `AppVersion`, `Email`, `Password`, `UserName`) VALUES (?, ?, ?, ?, ?)";
            this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
            this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("AccessLevel", System.Data.OleDb.OleDbType.VarWChar, 0, "AccessLevel"),
            new System.Data.OleDb.OleDbParameter("AppVersion", System.Data.OleDb.OleDbType.VarWChar, 0, "AppVersion"),
            new System.Data.OleDb.OleDbParameter("Email", System.Data.OleDb.OleDbType.VarWChar, 0, "Email"),
            new System.Data.OleDb.OleDbParameter("Password", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Password"),
            new System.Data.OleDb.OleDbParameter("UserName", System.Data.OleDb.OleDbType.VarWChar, 0, "UserName")});
            //
            // oleDbSelectCommand1
            //
            this.oleDbSelectCommand1.CommandText = "SELECT AccessLevel, AppVersion, Email, ID, [Password], UserName FROM [User]";
            this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
            //
            // oleDbUpdateCommand1
            //
            this.oleDbUpdateCommand1.CommandText = resources.GetString("oleDbUpdateCommand1.CommandText");
            this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
            this.oleDbUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("AccessLevel", System.Data.OleDb.OleDbType.VarWChar, 0, "AccessLevel"),
            new System.Data.OleDb.OleDbParameter("AppVersion", System.Data.OleDb.OleDbType.VarWChar, 0, "AppVersion"),
            new System.Data.OleDb.OleDbParameter("Email", System.Data.OleDb.OleDbType.VarWChar, 0, "Email"),
            new System.Data.OleDb.OleDbParameter("Password", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Password"),
            new System.Data.OleDb.OleDbParameter("UserName", System.Data.OleDb.OleDbType.VarWChar, 0, "UserName"),
            new System.Data.OleDb.OleDbParameter("IsNull_AccessLevel", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "AccessLevel", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_AccessLevel", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AccessLevel", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_AppVersion", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "AppVersion", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_AppVersion", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "AppVersion", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_Email", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "Email", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_Email", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Email", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_UserName", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "UserName", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_UserName", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "UserName", System.Data.DataRowVersion.Original, null)});
            //
            // ultraButtonOK
            //
            this.ultraButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(446, 332);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(90, 27);
            this.ultraButtonOK.TabIndex = 2;
            this.ultraButtonOK.Text = "Close";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            //
            // ultraButtonChangePassword
            //
            this.ultraButtonChangePassword.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ultraButtonChangePassword.AutoSize = true;
            this.ultraButtonChangePassword.Location = new System.Drawing.Point(401, 279);
            this.ultraButtonChangePassword.Name = "ultraButtonChangePassword";
            this.ultraButtonChangePassword.Size = new System.Drawing.Size(135, 27);
            this.ultraButtonChangePassword.TabIndex = 3;
            this.ultraButtonChangePassword.Text = "Change Password...";
            this.ultraButtonChangePassword.Click += new System.EventHandler(this.ultraButtonChangePassword_Click);
            //
            // oleDbDataAdapterUserSettings
            //
            this.oleDbDataAdapterUserSettings.DeleteCommand = this.oleDbDeleteCommand2;
            this.oleDbDataAdapterUserSettings.InsertCommand = this.oleDbInsertCommand2;
            this.oleDbDataAdapterUserSettings.SelectCommand = this.oleDbSelectCommand2;
            this.oleDbDataAdapterUserSettings.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "UserSettings", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("DefaultInfoType", "DefaultInfoType"),
                        new System.Data.Common.DataColumnMapping("DefaultItemType", "DefaultItemType"),
                        new System.Data.Common.DataColumnMapping("DefaultTopic", "DefaultTopic"),
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("UserID", "UserID")})});
            this.oleDbDataAdapterUserSettings.UpdateCommand = this.oleDbUpdateCommand2;
            //
            // oleDbDeleteCommand2
            //
            this.oleDbDeleteCommand2.CommandText = resources.GetString("oleDbDeleteCommand2.CommandText");
            this.oleDbDeleteCommand2.Connection = this.oleDbConnection1;
            this.oleDbDeleteCommand2.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("IsNull_DefaultInfoType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "DefaultInfoType", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_DefaultInfoType", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DefaultInfoType", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_DefaultItemType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "DefaultItemType", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_DefaultItemType", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DefaultItemType", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_DefaultTopic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "DefaultTopic", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_DefaultTopic", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DefaultTopic", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_UserID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "UserID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_UserID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "UserID", System.Data.DataRowVersion.Original, null)});
            //
            // oleDbInsertCommand2
            //
            this.oleDbInsertCommand2.CommandText = @"INSERT INTO `UserSettings` (`DefaultInfoType`, `DefaultItemType`, `DefaultTopic`, `UserID`) VALUES (?, ?, ?, ?)";
            this.oleDbInsertCommand2.Connection = this.oleDbConnection1;
            this.oleDbInsertCommand2.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("DefaultInfoType", System.Data.OleDb.OleDbType.VarWChar, 0, "DefaultInfoType"),
            new System.Data.OleDb.OleDbParameter("DefaultItemType", System.Data.OleDb.OleDbType.Guid, 0, "DefaultItemType"),
            new System.Data.OleDb.OleDbParameter("DefaultTopic", System.Data.OleDb.OleDbType.VarWChar, 0, "DefaultTopic"),
            new System.Data.OleDb.OleDbParameter("UserID", System.Data.OleDb.OleDbType.Integer, 0, "UserID")});
            //
            // oleDbSelectCommand2
            //
            this.oleDbSelectCommand2.CommandText = "SELECT DefaultInfoType, DefaultItemType, DefaultTopic, ID, UserID FROM UserSetting" +
                "s";
            this.oleDbSelectCommand2.Connection = this.oleDbConnection1;
            //
            // oleDbUpdateCommand2
            //
            this.oleDbUpdateCommand2.CommandText = resources.GetString("oleDbUpdateCommand2.CommandText");
            this.oleDbUpdateCommand2.Connection = this.oleDbConnection1;
            this.oleDbUpdateCommand2.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("DefaultInfoType", System.Data.OleDb.OleDbType.VarWChar, 0, "DefaultInfoType"),
            new System.Data.OleDb.OleDbParameter("DefaultItemType", System.Data.OleDb.OleDbType.Guid, 0, "DefaultItemType"),
            new System.Data.OleDb.OleDbParameter("DefaultTopic", System.Data.OleDb.OleDbType.VarWChar, 0, "DefaultTopic"),
            new System.Data.OleDb.OleDbParameter("UserID", System.Data.OleDb.OleDbType.Integer, 0, "UserID"),
            new System.Data.OleDb.OleDbParameter("IsNull_DefaultInfoType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "DefaultInfoType", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_DefaultInfoType", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DefaultInfoType", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_DefaultItemType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "DefaultItemType", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_DefaultItemType", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DefaultItemType", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_DefaultTopic", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "DefaultTopic", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_DefaultTopic", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DefaultTopic", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_UserID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "UserID", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_UserID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "UserID", System.Data.DataRowVersion.Original, null)});
            //
            // emailValidator
            //
            this.emailValidator.BlackList = ((System.Collections.Specialized.StringCollection)(resources.GetObject("emailValidator.BlackList")));
            this.emailValidator.Smtp.Client = "";
            this.emailValidator.Smtp.ConnectTimeout = 10000;
            this.emailValidator.Smtp.HelloName = "devbox.example";
            this.emailValidator.Smtp.MailFrom = "";
            this.emailValidator.Smtp.ReceiveTimeout = 35000;
            this.emailValidator.Smtp.SendTimeout = 5000;
            this.emailValidator.SynchronizingObject = null;
            this.emailValidator.WhiteList = ((System.Collections.Specialized.StringCollection)(resources.GetObject("emailValidator.WhiteList")));
            //
            // ultraGrid1
            //
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraGrid1.DataMember = "User";
            this.ultraGrid1.DataSource = this.dsUser1;
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Access Level";
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn1.Width = 120;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.DefaultCellValue = "";
            ultraGridColumn2.Header.Caption = "Used Version";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn2.Width = 134;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 143;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.MaxLength = 319;
            ultraGridColumn5.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn5.Width = 85;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.Caption = "User Name";
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 111;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.Header.Caption = "InfoType";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ultraGridColumn8.Width = 155;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "ItemType (GUID)";
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 150;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.Header.Caption = "Topic";
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ultraGridColumn10.Width = 148;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 40;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 44;
            ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn37.Header.Caption = "ItemType";
            ultraGridColumn37.Header.VisiblePosition = 5;
            ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn37.Width = 186;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn37});
            ultraGridBand2.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand2.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance2;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 3;
            appearance3.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BorderColor = System.Drawing.Color.LightGray;
            appearance4.TextVAlignAsString = "Middle";
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance5.BorderColor = System.Drawing.Color.Black;
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance5;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(548, 263);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid1_BeforeRowsDeleted);
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ultraGrid1_BeforeRowExpanded);
            this.ultraGrid1.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowInsert);
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid1_BeforeCellUpdate);
            //
            // dsUser1
            //
            this.dsUser1.DataSetName = "dsUser";
            this.dsUser1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsUser1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // dlgAdminUsers
            //
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.ultraButtonOK;
            this.ClientSize = new System.Drawing.Size(548, 371);
            this.Controls.Add(this.ultraButtonChangePassword);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.ultraGrid1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAdminUsers";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Administration";
            this.Load += new System.EventHandler(this.dlgAdminUsers_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.dlgAdminUsers_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsUser1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 

        #region User and grid loading and validation

        private void dlgAdminUsers_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Users are filled first, then settings, into the same dataset; each Fill opens
                // and closes the shared connection on its own.
                oleDbDataAdapterUser.Fill(dsUser1);
                oleDbDataAdapterUserSettings.Fill(dsUser1);
                // Limits each user to showing a single settings row.
                this.ultraGrid1.DisplayLayout.Bands["UserUserSettings"].MaxRows = 1;

                // Hooked only after the initial fill; from here on, new user rows, new settings
                // rows and inserted users pass through the handlers below.
                dsUser1.User.TableNewRow += new System.Data.DataTableNewRowEventHandler(this.User_TableNewRow);
                dsUser1.UserSettings.TableNewRow += new System.Data.DataTableNewRowEventHandler(this.UserSettings_TableNewRow);
                // Needed so that users inserted by the User adapter receive their AutoNumber ID in
                // the dataset.
                oleDbDataAdapterUser.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.oleDbDataAdapterUser_RowUpdated);
            }
            catch (System.Exception ex)
            {
                // A failed load is signalled and published, and the dialog closes without
                // saving anything.
                System.Media.SystemSounds.Exclamation.Play();
                ExceptionManager.Publish(ex);
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void User_TableNewRow(object sender, System.Data.DataTableNewRowEventArgs e)
        {
            // Names are turned into GUIDs before UpdateData pushes pending grid edits into the
            // dataset; otherwise the settings rows would keep stale GUIDs.
            UpdateDefaultItemTypes();
            ultraGrid1.UpdateData();
            // At this point the new row is still detached, so this writes the users added or
            // changed earlier, not the row being created.
            oleDbDataAdapterUser.Update(dsUser1.User);
        }

        private void UserSettings_TableNewRow(object sender, System.Data.DataTableNewRowEventArgs e)
        {
            // Every new settings row starts with the plug-in manager's default item type, so
            // DefaultItemType is set even if the user never picks one.
            e.Row["DefaultItemType"] = PluginManager.PluginManager.GetDefaultItemGuid();
        }

        private void oleDbDataAdapterUser_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
        {
            // Only inserts need handling; updates and deletes keep the ID they already have.
            if (e.StatementType == System.Data.StatementType.Insert)
            {
                // Get the Connection object.
                System.Data.OleDb.OleDbConnection connection = oleDbConnection1;

                // Retrieve the IDENTITY value for the newly inserted row.
                System.Data.OleDb.OleDbCommand idCMD = new System.Data.OleDb.OleDbCommand("SELECT @@IDENTITY", connection);
                // Runs on the connection the adapter still holds open during Update, so it returns
                // the AutoNumber of the insert just made; the cast expects an Int32.
                int i = (int)idCMD.ExecuteScalar();

                // Set the value of the AutoNumber column in the RowUpdated
                // event handler. This value is now available to your client
                // application because the AutoNumber column was mapped to
                // a column in the DataSet.
                e.Row["ID"] = i;

                // and now, after the user has been inserted, insert the settings for that user
                System.Data.DataRow[] userSettingsRows = e.Row.GetChildRows("UserUserSettings");
                // Only the first child row takes the new ID, matching the one-row limit; a user
                // without settings needs nothing more.
                if (userSettingsRows.Length > 0)
                {
                    System.Data.DataRow userSettingsRow = userSettingsRows[0];
                    if (userSettingsRow != null)
                        userSettingsRow["UserID"] = i;
                }
            }
        }

        private void dlgAdminUsers_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The Close button is both accept and cancel button and returns OK, so Enter and
            // Escape also save; closing with the window's X button gives Cancel and saves nothing.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {

                    // pretty neat: this takes completely care of inserting,
                    // updating and deleting users from and to the database
                    // User's settings are always updated 
                    this.oleDbDataAdapterUser.Update(dsUser1.User);
                    // Saved after users so that settings rows of new users carry the UserID set in
                    // RowUpdated.
                    this.oleDbDataAdapterUserSettings.Update(dsUser1.UserSettings);

                }
                catch (System.Exception ex)
                {
                    System.Media.SystemSounds.Exclamation.Play();
                    // A failed save is published and shown; Closing is cancelled, so the dialog
                    // stays open with the unsaved changes.
                    ExceptionManager.Publish(ex);
                    e.Cancel = true;
                    MessageBox.Show(ex.Message, "The changes could not be saved");
                }
            }
        }

        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.ValueList vlAccessLevel = ultraGrid1.DisplayLayout.ValueLists.Add("ValueListAccessLevel");
            Infragistics.Win.ValueList vlTopic = ultraGrid1.DisplayLayout.ValueLists.Add("ValueListTopic");
            Infragistics.Win.ValueList vlInfoType = ultraGrid1.DisplayLayout.ValueLists.Add("ValueListInfoType");
            Infragistics.Win.ValueList vlItemType = ultraGrid1.DisplayLayout.ValueLists.Add("ValueListItemType");
            // The access-level list holds every AccessLevel name; cells store that name as text,
            // and the handlers below parse it back with Enum.Parse, ignoring case.
            string[] names = System.Enum.GetNames(typeof(AccessLevel));
            foreach (string name in names)
            {
                vlAccessLevel.ValueListItems.Add(name);
            }
            foreach (string topic in _Controller.ActiveJournal.Topics)
            {
                vlTopic.ValueListItems.Add(topic);
            }
            foreach (string infoType in _Controller.ActiveJournal.InfoTypes)
            {
                vlInfoType.ValueListItems.Add(infoType);
            }
            foreach (string itemType in PluginManager.PluginManager.ItemTypeNames)
            {
                vlItemType.ValueListItems.Add(itemType);
            }

            Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColumn;
            ugcColumn = e.Layout.Bands[0].Columns["AccessLevel"];
            ugcColumn.ValueList = vlAccessLevel;
            ugcColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ugcColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

            ugcColumn = e.Layout.Bands[1].Columns["DefaultTopic"];
            ugcColumn.ValueList = vlTopic;
            ugcColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ugcColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

            ugcColumn = e.Layout.Bands[1].Columns["DefaultInfoType"];
            ugcColumn.ValueList = vlInfoType;
            ugcColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ugcColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

            ugcColumn = e.Layout.Bands[1].Columns["DefaultItemTypePrettyName"];
            ugcColumn.ValueList = vlItemType;
            ugcColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ugcColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;


            // Relies on AccessLevel values being ordered by rank, as every comparison in this
            // dialog does: admin and above may edit access levels and add users, everyone else
            // may do neither.
            if (_Controller.ActiveUser.AccessLevel >= AccessLevel.Admin)
            {
                ugcColumn = e.Layout.Bands[0].Columns["AccessLevel"];
                ugcColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            }
            else
            {
                ugcColumn = e.Layout.Bands[0].Columns["AccessLevel"];
                ugcColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            }


        }

        private void ultraGrid1_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                if (e.Row.Band.Key == "User")
                {
                    if (e.Row.Cells["UserName"].Text == _Controller.ActiveUser.UserName)
                    {
                        // Stamps the running application version into the active user's own row;
                        // this edits the row, so the save on close writes it.
                        e.Row.Cells["AppVersion"].Value = Application.ProductVersion;
                    }

                    // Below admin, only the user's own row stays visible; other rows are hidden,
                    // not removed, so they stay in the dataset and are saved unchanged.
                    if (_Controller.ActiveUser.AccessLevel < AccessLevel.Admin)
                    {
                        if (e.Row.Cells["UserName"].Text != _Controller.ActiveUser.UserName)
                        {
                            e.Row.Hidden = true;
                        }

                        // adjust edit permissions such that lesser users cannot change greater users
                        // because we disallow editing but allow expansion of any lesser user records it is possible to
                        // expand a record without being able to change it -  but we only allow expansion upon creation
                        // of a user record and hence this is not a problem in this context'
                        ultraGrid1.DisplayLayout.Bands["UserUserSettings"].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;

                        // A row without an access level, such as a newly added one, skips the rank
                        // check.
                        string comparand = e.Row.Cells["AccessLevel"].Value as string;
                        if(!string.IsNullOrEmpty(comparand))
                        {
                            AccessLevel accessLevelOfRow =
                                (AccessLevel)System.Enum.Parse(typeof(AccessLevel), comparand, true);
                            // A row ranked above the active user becomes read-only, together with
                            // its first settings row.
                            if (_Controller.ActiveUser.AccessLevel < accessLevelOfRow)
                            {
                                e.Row.Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                Infragistics.Win.UltraWinGrid.UltraGridRow childRow = e.Row.ChildBands.FirstRow;
                                childRow.Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            }
                        }
                    }
                }
                else if (e.Row.Band.Key == "UserUserSettings")
                {

                    // fill in item type as prettyname
                    if (e.Row.Cells["DefaultItemType"].Value is Guid)
                    {
                        // Shows the plug-in's readable name for the stored GUID;
                        // UpdateDefaultItemTypes does the reverse before saving.
                        Guid itemType = (Guid)e.Row.Cells["DefaultItemType"].Value;
                        e.Row.Cells["DefaultItemTypePrettyName"].Value = PluginManager.PluginManager.PrettyNameFromItemType(itemType);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure on one row is published without stopping the grid from initialising
                // the other rows.
                ExceptionManager.Publish(ex);
            }
        }

        private void ultraGrid1_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Only one row at a time may be deleted, so each deletion passes the checks below.
            if (e.Rows.Length != 1)
            {
                e.Cancel = true;
                System.Media.SystemSounds.Question.Play();
                return;
            }

            string userName = e.Rows[0].Cells["UserName"].Value as string;
            string userAccessLevelAsString = e.Rows[0].Cells["AccessLevel"].Value as string;
            AccessLevel userAccessLevel = AccessLevel.None;
            if (!string.IsNullOrEmpty(userAccessLevelAsString))
                userAccessLevel =
                    (AccessLevel)System.Enum.Parse(typeof(AccessLevel), userAccessLevelAsString, true);

            // Users cannot delete their own record; the row must match both the active user's name
            // and their access level.
            if (userName == _Controller.ActiveUser.UserName && userAccessLevel == _Controller.ActiveUser.AccessLevel)
            {
                e.Cancel = true;
                System.Media.SystemSounds.Question.Play();
                return;
            }

            // Below admin, every row except the user's own is refused, and the own row is also
            // refused if it is ranked above the active user.
            if (_Controller.ActiveUser.AccessLevel < AccessLevel.Admin)
            {
                if (userName != _Controller.ActiveUser.UserName)
                {
                    // Trying to delete user, access level changes are handled in the before cell update handler
                    e.Cancel = true;
                    System.Media.SystemSounds.Question.Play();
                    return;
                }
                
                if (userAccessLevel > _Controller.ActiveUser.AccessLevel)
                {
                    // this should never happen
                    e.Cancel = true;
                    System.Media.SystemSounds.Question.Play();
                    return;
                }
            }
            else if (userAccessLevel == AccessLevel.Owner)
            {
                // Admins and owners may delete other rows, but not the last owner; with two
                // owners, HasSingleOwner is false, so one may go and one remains.
                if (HasSingleOwner)
                {
                    e.Cancel = true;
                    System.Media.SystemSounds.Question.Play();
                }
            }
        }

        private void ultraGrid1_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "AccessLevel")
            {
                string newAccessLevelAsString = e.NewValue as string;
                AccessLevel newAccessLevel = AccessLevel.None;
                if (!string.IsNullOrEmpty(newAccessLevelAsString))
                    newAccessLevel =
                        (AccessLevel)System.Enum.Parse(typeof(AccessLevel), newAccessLevelAsString, true);

                // Granting owner is allowed only to an owner; for anyone else the edit is
                // cancelled and a message shown.
                if (newAccessLevel == AccessLevel.Owner)
                {
                    // grant owner rights

                    if (_Controller.ActiveUser.AccessLevel == AccessLevel.Owner)
                    {
                        // owner can grant owner rights
                    }
                    else
                    { 
                        e.Cancel = true;
                        MessageBox.Show("Only owner can grant owner rights");
                        System.Media.SystemSounds.Question.Play();
                        return;
                    }
                }
                else
                {
                    // change away from owner rights only allowed if there are more than one owner
                    if (HasSingleOwner)
                    {
                        // Reached only with one owner or none; the cell's current value tells
                        // whether this change would demote that owner.
                        string lastAccessLevelAsString = e.Cell.Value as string;

                        if (string.IsNullOrEmpty(lastAccessLevelAsString))
                        {
                            // we've probably got the new user row. nothing to see here
                            return;
                        }

                        AccessLevel lastAccessLevel =
                            (AccessLevel)System.Enum.Parse(typeof(AccessLevel), lastAccessLevelAsString, true);

                        // Example: with one owner, changing that row from owner to admin is
                        // cancelled; with two owners the check above is skipped and the change
                        // goes through.
                        if (lastAccessLevel == AccessLevel.Owner)
                        {
                            e.Cancel = true;
                            MessageBox.Show("There must always remain at least one user with access level owner");
                        }
                    }
                }
            }

            if (e.Cell.Column.Key == "Email")
            {
                // Runs only when validation is switched on in the user settings; a null new value
                // skips the check.
                if (SettingsManager.UserSettings.UserEmailValidationCheck == CheckState.Checked)
                {
                    string email = e.NewValue as string;
                    if (email != null)
                    {
                        // The setting is mapped onto the validator's ValidationLevel by member
                        // name, with case-sensitive parsing, so both enums must use the same
                        // names.
                        this.emailValidator.ValidationLevel = (ValidationLevel)System.Enum.Parse(typeof(ValidationLevel), SettingsManager.UserSettings.EmailValidationType.ToString(), false);
                        // Validate runs synchronously and may wait on the network up to the SMTP
                        // timeouts set in the designer, so the form is disabled and a wait cursor
                        // shown meanwhile.
                        this.Enabled = false;
                        Cursor savedCursor = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;
                        ValidationState vs = emailValidator.Validate(email);
                        this.Enabled = true;
                        Cursor.Current = savedCursor;

                        // Any exception recorded in the validation state rejects the address; the
                        // cell keeps its old value and the message is shown.
                        if (vs.Exception != null)
                        {
                            e.Cancel = true;
                            MessageBox.Show(vs.Exception.Message, "Not a valid email address");
                        }
                    }
                }
            }
        }

        private void ultraGrid1_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            // determine if the current row has child rows. Since infare only throws
            // initialize row events only when expand ing we use this to set allowaddnew for the active row
            // as needed. This way inserting new rows at random location becomes no problem anymore

            Infragistics.Win.UltraWinGrid.UltraGridRow rowChild = e.Row.ChildBands.FirstRow;
            try
            {
                if (rowChild == null)
                {
                    // AllowAddNew applies to the whole child band, so all user rows are collapsed
                    // first; the add-row then appears only under the row being expanded.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow rowParent in ultraGrid1.Rows)
                    {
                        rowParent.CollapseAll();
                    }
                    // no settings record: user is expanding, we must allow an insert otherwise the inserting user
                    // would not be able to get his settings in the grid
                    ultraGrid1.DisplayLayout.Bands["UserUserSettings"].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
                }
                else
                {
                    // ok, there is a record in the respective childBand: disable further inserts
                    ultraGrid1.DisplayLayout.Bands["UserUserSettings"].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Publish(ex);
            }
        }


        private void ultraGrid1_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // After a row is added in either band, the settings band stops offering an add-row, so
            // the grid gives a user at most one settings row.
            ultraGrid1.DisplayLayout.Bands["UserUserSettings"].Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow rowUser = ultraGrid1.ActiveRow; 
            // An active settings row is resolved to its parent user row, whose access level
            // decides.
            if (rowUser.Band.Key != "User")
            {
                // this could be a userSetting record. In that case we need to lookup the
                // userAccess level within the UserRecord
                rowUser = rowUser.ParentRow;
            }

            AccessLevel accessLevelOfRow = AccessLevel.None; // None is the lowest access level, perfect as a start value
            string accessLevel = rowUser.Cells["AccessLevel"].Value as string;
            if (accessLevel != null)
            {
                accessLevelOfRow = (AccessLevel)System.Enum.Parse(typeof(AccessLevel), accessLevel, true);
            }

            // Example: an admin on an owner row finds owner above admin, so the button is
            // disabled; on a read row it is enabled.
            if (_Controller.ActiveUser.AccessLevel == AccessLevel.Owner)
            {
                // owner can change anyone's password
                ultraButtonChangePassword.Enabled = true;
            }
            else if (_Controller.ActiveUser.AccessLevel == AccessLevel.Admin)
            {
                // admin can change passwords up to admin level
                if (accessLevelOfRow > AccessLevel.Admin)
                {
                    ultraButtonChangePassword.Enabled = false;
                }
                else
                {
                    ultraButtonChangePassword.Enabled = true;
                }
            }
            else
            {
                // anything of lower status can change own password
                if (rowUser.Cells["UserName"].Text == _Controller.ActiveUser.UserName && accessLevelOfRow <= _Controller.ActiveUser.AccessLevel)
                {
                    ultraButtonChangePassword.Enabled = true;
                }
                else
                {
                    ultraButtonChangePassword.Enabled = false;
                }
            }
        }

        #endregion

        #region Button Click handlers

        private void ultraButtonChangePassword_Click(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow row = ultraGrid1.ActiveRow;

            // this could be a userSetting record. In that case we need to lookup the parent user record
            if (row.Band.Key != "User")
            {
                // A settings row is replaced by its parent user row, so the password always goes
                // into the User table.
                row = row.ParentRow;
            }

            // The dialog gets only the controller; which user receives the new password is decided
            // by the active grid row resolved above.
            dlgChangePassword DialogChangePassword = new dlgChangePassword(_Controller);
            if (DialogChangePassword.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                PDSASymmetric encrypter = new PDSASymmetric(PDSASymmetric.PDSAEncryptionType.TripleDES);
                // Only the cipher text (as the logon dialog makes it) is stored in the row; UpdateData commits it to the
                // dataset, and the save on close writes it.
                row.Cells["PassWord"].Value = encrypter.Encrypt(DialogChangePassword.NewPassword);
                ultraGrid1.UpdateData();
            }
        }
        
        private void ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Runs before Closing saves the data: names become GUIDs and grid edits are
                // committed to the dataset, so Closing writes the final values.
                UpdateDefaultItemTypes();
                ultraGrid1.UpdateData();
            }
            catch (Exception ex)
            {
                // An error here is published only; the dialog still closes with OK and Closing
                // still tries to save.
                ExceptionManager.Publish(ex);
            }
        }

        /// <summary>
        /// Replace the prettyNames of the defaultItemTypes with their corresponding guid in the childband
        /// </summary>
        private void UpdateDefaultItemTypes()
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow settingsRow;
            string defaultItemType;

            // Walks only the top-level user rows and, for each, its first settings row; a row with
            // no chosen name keeps the GUID it already has.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow userRow in ultraGrid1.Rows)
            {
                settingsRow = userRow.ChildBands.FirstRow;

                // it is possible no record has been created yet
                if (settingsRow != null)
                {

                    defaultItemType = settingsRow.Cells["DefaultItemTypePrettyName"].Value as string;

                    // it is possible the user never selected an item type... bummer
                    if (defaultItemType != null)
                    {
                        // The GUID goes into the hidden DefaultItemType column, which the settings
                        // adapter saves as a Guid parameter.
                        settingsRow.Cells["DefaultItemType"].Value =
                            PluginManager.PluginManager.ItemTypeFromPrettyName(defaultItemType);
                    }
                }
            }
        }
        #endregion


        #region Helper Functions

        private bool HasSingleOwner
        {
            get
            {
                int nOwnerCount = 0;
                string SingleRowAccessLevel;
                AccessLevel saccessLevel;

                // Counts owners across all user rows, hidden ones included; rows without an access
                // level are skipped.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGrid1.Rows)
                {

                    SingleRowAccessLevel = row.Cells["AccessLevel"].Value as string;
                    if (SingleRowAccessLevel != null)
                    {
                        saccessLevel = (AccessLevel)System.Enum.Parse(typeof(AccessLevel), SingleRowAccessLevel, true);
                        if (saccessLevel == AccessLevel.Owner)
                        {
                            nOwnerCount++;
                        }
                    }
                }
                // True for zero or one owner. Called from BeforeCellUpdate, it still sees the
                // edited cell's old value, so the row being changed counts at its former level.
                if (nOwnerCount < 2)
                    return true;
                else
                    return false;

            }
        }


        /// <summary>
        /// Builds a string that can be used as where clause in an SQL select.
        /// The basic rules are:
        /// Admins see what Owners see (minus the actual owners) and all access levels accordingly
        /// Everybody else just sees his own record
        /// </summary>
        private string BuildWhereClauseFromAccessLevel(string userName, AccessLevel accessLevel)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            string whereClause = "";
            if (accessLevel == AccessLevel.Owner)
            {
                whereClause = string.Empty;
            }
            else if (accessLevel == AccessLevel.Admin)
            {
                whereClause = "WHERE (User.AccessLevel<>'owner')";
            }
            else
            {
                sb.Append("WHERE (User.UserName='");
                sb.Append(userName == null ? null : userName.Replace("'", "''"));
                sb.Append("')");

                whereClause = sb.ToString();
            }

            return whereClause;
        }

        #endregion
    }
}
