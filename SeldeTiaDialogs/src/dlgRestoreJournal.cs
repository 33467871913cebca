/*
 * Lists backup log entries in a single-select grid and shows the same entries' user fields as one
 * card below it. When the form loads, both grids are bound to the array passed to the constructor.
 * Restore is enabled only while a backup row is selected. Callers then read SelectedBackup and
 * BackupActiveJournal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Text;

using Infragistics.Win.UltraWinGrid;

using SeldeTia.SharedTypes;


namespace SeldeTia.Dialogs
{
	public class dlgRestoreJournal : System.Windows.Forms.Form
	{
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbConnection oleDbConnection2;
		private dsBackupLog dsBackupLog1;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridBackup;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBackupFirst;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridUser;

		/// <summary>
		/// Set only by the array constructor and bound to both grids on load.
		/// </summary>
		private SeldeTia.SharedTypes.BackupLog[] _BackupLog;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Leaves _BackupLog null, so the Load handler sets both grids' DataSource to null.
		/// </summary>
		public dlgRestoreJournal()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the caller's array reference itself, not a copy, so both grids later bind to that
		/// same instance.
		/// </summary>
		public dlgRestoreJournal(BackupLog[] bul)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this._BackupLog = bul;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is released here, and only on an explicit
			// Dispose call, not on the finalizer path where disposing is false.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Both grids get a band named User with the same eleven columns. The backup grid shows
		/// Date Created, UserName, Status, Journal Location, Backup Location and Comment in that
		/// order and hides the rest. The user grid shows one card captioned by UserName with User
		/// ID, User Name, Email, Permission and Program Version. Restore starts disabled and closes
		/// the form with DialogResult.OK, and Cancel closes it with DialogResult.Cancel. The two
		/// buttons are also the form's AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgRestoreJournal));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("User", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccessLevel");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AppVersion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Expr1", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comment");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateCreated");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceLocation");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TargetLocation");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("User", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccessLevel");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AppVersion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Expr1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comment");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateCreated");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceLocation");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TargetLocation");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserID");
			this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbConnection2 = new System.Data.OleDb.OleDbConnection();
			this.ultraGridBackup = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsBackupLog1 = new dsBackupLog();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraCheckEditorBackupFirst = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ultraGridUser = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBackup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBackupLog1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBackupFirst)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridUser)).BeginInit();
			this.SuspendLayout();
			// 
			// oleDbDataAdapter1
			// 
			this.oleDbDataAdapter1.SelectCommand = this.oleDbSelectCommand1;
			this.oleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "User", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("AccessLevel", "AccessLevel"),
                        new System.Data.Common.DataColumnMapping("AppVersion", "AppVersion"),
                        new System.Data.Common.DataColumnMapping("Email", "Email"),
                        new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
                        new System.Data.Common.DataColumnMapping("UserName", "UserName"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("DateCreated", "DateCreated"),
                        new System.Data.Common.DataColumnMapping("SourceLocation", "SourceLocation"),
                        new System.Data.Common.DataColumnMapping("Status", "Status"),
                        new System.Data.Common.DataColumnMapping("TargetLocation", "TargetLocation"),
                        new System.Data.Common.DataColumnMapping("UserID", "UserID")})});
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = resources.GetString("oleDbSelectCommand1.CommandText");
			this.oleDbSelectCommand1.Connection = this.oleDbConnection2;
			// 
			// oleDbConnection2
			// 
			this.oleDbConnection2.ConnectionString = resources.GetString("oleDbConnection2.ConnectionString");
			// 
			// ultraGridBackup
			// 
			this.ultraGridBackup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ultraGridBackup.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraGridBackup.DataSource = this.dsBackupLog1;
			this.ultraGridBackup.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn1.Header.VisiblePosition = 7;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn2.Header.VisiblePosition = 8;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn3.Header.VisiblePosition = 9;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn4.Header.VisiblePosition = 10;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn5.Header.VisiblePosition = 1;
			ultraGridColumn5.Width = 86;
			ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Width = 92;
			ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn7.Format = "g";
			ultraGridColumn7.Header.Caption = "Date Created";
			ultraGridColumn7.Header.VisiblePosition = 0;
			ultraGridColumn7.Width = 92;
			ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn8.Header.Caption = "Journal Location";
			ultraGridColumn8.Header.VisiblePosition = 3;
			ultraGridColumn8.Width = 94;
			ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn9.Header.VisiblePosition = 2;
			ultraGridColumn9.Width = 110;
			ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn10.Header.Caption = "Backup Location";
			ultraGridColumn10.Header.VisiblePosition = 4;
			ultraGridColumn10.Width = 91;
			ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn11.Header.VisiblePosition = 6;
			ultraGridColumn11.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
			ultraGridBand1.SummaryFooterCaption = "Grand Summaries";
			this.ultraGridBackup.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridBackup.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridBackup.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBackup.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridBackup.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridBackup.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGridBackup.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.ultraGridBackup.DisplayLayout.Override.SelectedRowAppearance = appearance1;
			this.ultraGridBackup.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridBackup.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridBackup.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGridBackup.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGridBackup.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridBackup.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGridBackup.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ultraGridBackup.Location = new System.Drawing.Point(19, 37);
			this.ultraGridBackup.Name = "ultraGridBackup";
			this.ultraGridBackup.Size = new System.Drawing.Size(586, 182);
			this.ultraGridBackup.TabIndex = 0;
			this.ultraGridBackup.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridBackup_AfterSelectChange);
			// 
			// dsBackupLog1
			// 
			this.dsBackupLog1.DataSetName = "dsBackupLog";
			this.dsBackupLog1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsBackupLog1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Enabled = false;
			this.ultraButtonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraButtonOK.Location = new System.Drawing.Point(518, 478);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(90, 26);
			this.ultraButtonOK.TabIndex = 3;
			this.ultraButtonOK.Text = "Restore";
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraButtonCancel.Location = new System.Drawing.Point(413, 478);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(90, 26);
			this.ultraButtonCancel.TabIndex = 2;
			this.ultraButtonCancel.Text = "Cancel";
			// 
			// ultraCheckEditorBackupFirst
			// 
			this.ultraCheckEditorBackupFirst.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ultraCheckEditorBackupFirst.Checked = true;
			this.ultraCheckEditorBackupFirst.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ultraCheckEditorBackupFirst.Location = new System.Drawing.Point(30, 459);
			this.ultraCheckEditorBackupFirst.Name = "ultraCheckEditorBackupFirst";
			this.ultraCheckEditorBackupFirst.Size = new System.Drawing.Size(251, 45);
			this.ultraCheckEditorBackupFirst.TabIndex = 1;
			this.ultraCheckEditorBackupFirst.Text = "Backup active journal before restoring it from the selected backup";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new System.Drawing.Point(10, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(604, 441);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select a backup";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.ultraGridUser);
			this.groupBox2.Location = new System.Drawing.Point(10, 228);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(585, 203);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "User who made the backup";
			// 
			// ultraGridUser
			// 
			this.ultraGridUser.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ultraGridUser.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraGridUser.DataSource = this.dsBackupLog1;
			this.ultraGridUser.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridBand2.CardSettings.AutoFit = true;
			ultraGridBand2.CardSettings.CaptionField = "UserName";
			ultraGridBand2.CardSettings.MaxCardAreaCols = 1;
			ultraGridBand2.CardSettings.MaxCardAreaRows = 1;
			ultraGridBand2.CardSettings.Width = 285;
			ultraGridBand2.CardView = true;
			ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn12.Header.Caption = "Permission";
			ultraGridColumn12.Header.VisiblePosition = 3;
			ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn13.Header.Caption = "Program Version";
			ultraGridColumn13.Header.VisiblePosition = 4;
			ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn14.Header.VisiblePosition = 2;
			ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn15.Header.VisiblePosition = 5;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn16.Header.Caption = "User Name";
			ultraGridColumn16.Header.VisiblePosition = 1;
			ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn17.Header.VisiblePosition = 6;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn18.Header.VisiblePosition = 7;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn19.Header.VisiblePosition = 8;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn20.Header.VisiblePosition = 9;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn21.Header.VisiblePosition = 10;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
			ultraGridColumn22.Header.Caption = "User ID";
			ultraGridColumn22.Header.VisiblePosition = 0;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
			ultraGridBand2.SummaryFooterCaption = "";
			this.ultraGridUser.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ultraGridUser.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridUser.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridUser.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridUser.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridUser.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.ultraGridUser.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridUser.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridUser.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGridUser.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGridUser.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGridUser.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridUser.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.ultraGridUser.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ultraGridUser.Location = new System.Drawing.Point(10, 28);
			this.ultraGridUser.Name = "ultraGridUser";
			this.ultraGridUser.Size = new System.Drawing.Size(566, 166);
			this.ultraGridUser.TabIndex = 0;
			// 
			// dlgRestoreJournal
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ultraButtonCancel;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(624, 512);
			this.Controls.Add(this.ultraCheckEditorBackupFirst);
			this.Controls.Add(this.ultraButtonCancel);
			this.Controls.Add(this.ultraButtonOK);
			this.Controls.Add(this.ultraGridBackup);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgRestoreJournal";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Restore Journal";
			this.Load += new System.EventHandler(this.dlgRestoreJournal_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBackup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBackupLog1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBackupFirst)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridUser)).EndInit();
			this.ResumeLayout(false);

		}

		private void dlgRestoreJournal_Load(object sender, System.EventArgs e)
		{
			// This replaces the designer's dsBackupLog1 binding, so both grids show these same
			// entries.
			ultraGridBackup.DataSource = this._BackupLog;
			ultraGridUser.DataSource = this._BackupLog;
		}

		private void ultraGridBackup_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// SelectTypeRow is Single, so any selection is exactly one row; when the selection
			// clears, Restore is disabled again, as it is at start.
			if (ultraGridBackup.Selected.Rows.Count == 1)
				ultraButtonOK.Enabled = true;
			else
				ultraButtonOK.Enabled = false;
		}

		public string SelectedBackup
		{
			get
			{
				// Returns the displayed Backup Location text of the selected row, or an empty
				// string when no row is selected.
				UltraGridColumn colTargetLocation = this.ultraGridBackup.DisplayLayout.Bands[0].Columns["TargetLocation"];
				// ViewStyle is SingleBand, so Bands[0] is the only band, and with single row
				// selection Rows[0] is the one selected row.
				if (this.ultraGridBackup.Selected.Rows.Count > 0)
				{
					return this.ultraGridBackup.Selected.Rows[0].GetCellText(colTargetLocation);
				}
				else
				{
					return "";
				}
			}
		}

		public bool BackupActiveJournal
		{
			get
			{
				// The box is checked in the designer, so this is true unless the user unticks it.
				return this.ultraCheckEditorBackupFirst.Checked;
			}
		}
	}
}
