/*
 * Collects print settings for a journal and turns them into a query and a print job. The
 * constructor seeds the date selector from the journal's span and fills the topic, info type and
 * item type filters. The public properties translate control state into filter values, with null
 * or Guid.Empty meaning every value. Print and Print Preview first run DoManualValidation, which
 * makes each filter's Validating handler reject an empty choice, and then call PrintJournalItems.
 * That method builds two ItemInfoFilter bounds, fetches the matching items and hands them, with a
 * PrintInfo, to JournalItemCollection. Calculate runs the same bounds through GetItemInfos only to
 * show a count.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SeldeTia.BLL;
using SeldeTia.SharedTypes;
using SeldeTia.PluginManager;
using SeldeTia.ItemCollection;
using SeldeTia.Utilities;
using SeldeTia.AppSettings;



namespace SeldeTia.Dialogs
{
	public class dlgPrintJournalItems : System.Windows.Forms.Form
	{

		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorPrintAll;
		private System.Windows.Forms.ToolTip toolTip1;
		private DateRangeSelector dateRangeSelector1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorCoverPage;
		private Infragistics.Win.Misc.UltraButton ultraButtonCalculate;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorNumberOfItems;
		private System.Windows.Forms.GroupBox groupBox3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorOptionalTitle;
		private StringListFilter topicFilter1;
		private StringListFilter infoTypeFilter1;
		private ItemTypeFilter itemTypeFilter1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton ultraButtonPrintPreview;
		private System.Windows.Forms.GroupBox groupBox4;

		/// <summary>
		/// Holds the journal's full date span, copied back into the selector when Print complete
		/// date range is checked; the parameterless constructor leaves both at DateTime's default.
		/// </summary>
		private DateTime FirstDay;
		private DateTime LastDay;
		private Journal Journal;
		private string UserName;

		public dlgPrintJournalItems()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public dlgPrintJournalItems(Journal journal, string userName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// With a null journal the constructor stops here, so Journal, UserName and the dates
			// keep their defaults and the filters stay empty.
			if (journal == null) return;

			this.UserName = userName;

			this.Journal = journal;

			FirstDay = journal.FirstDate;
			LastDay  = journal.LastDate;

			dateRangeSelector1.FirstDate = journal.FirstDate;
			dateRangeSelector1.LastDate  = journal.LastDate;

			// From and To both start at today, so an untouched dialog selects only today's entries
			// until the user widens the range or checks Print complete date range.
			dateRangeSelector1.FromDate  = DateTime.Now.Date;
			dateRangeSelector1.ToDate    = DateTime.Now.Date;

			topicFilter1.Label         = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.Topic) + ":";
			infoTypeFilter1.Label      = MetaItemInfo.PrettyNameFromDimension(MetaItemInfo.ItemDimension.InfoType) + ":";

			// The designer sets each filter to AllSelected false and attaches an error message, so
			// each filter is switched to all here and its designer error is cleared.
			topicFilter1.AllSelected    = true;
			this.errorProvider1.SetError(this.topicFilter1, null);
			infoTypeFilter1.AllSelected = true;
			this.errorProvider1.SetError(this.infoTypeFilter1, null);
			itemTypeFilter1.AllSelected = true;
			this.errorProvider1.SetError(this.itemTypeFilter1, null);

			// The cover page box is checked in the designer, so the title editor starts enabled;
			// this is the same rule the CheckedChanged handler applies later.
			if (PrintCoverPage)
				ultraTextEditorOptionalTitle.Enabled = true;
			else
				ultraTextEditorOptionalTitle.Enabled = false;


			InitDlgListValues(journal);
		}


		/// <summary>
		/// Topics and info types come from the journal; item types come from the plugin manager,
		/// and those whose pretty name equals LocallyUnknownPlugin are left out, each kept one
		/// being added with its ItemTypeInfo as data and its name as display text.
		/// </summary>
		private void InitDlgListValues(Journal journal)
		{
			foreach (string topic in journal.Topics)
				topicFilter1.AddString(topic);

			foreach (string infoType in journal.InfoTypes)
				infoTypeFilter1.AddString(infoType);

			ItemTypeInfo[] ItemTypeObjs = PluginManager.PluginManager.ItemTypes;

			string itemTypeName;

			foreach (ItemTypeInfo ItemTypeObj in ItemTypeObjs)
			{
				itemTypeName = PluginManager.PluginManager.PrettyNameFromItemType(ItemTypeObj._ItemType);
				
				if (itemTypeName != PluginManager.PluginManager.LocallyUnknownPlugin)
					this.itemTypeFilter1.ultraComboEditorItemType.Items.Add(ItemTypeObj, itemTypeName);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgPrintJournalItems));
			Infragistics.Win.ValueListItem ultraoptionSetItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem ultraoptionSetItem2 = new Infragistics.Win.ValueListItem();
			this.ultraCheckEditorPrintAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditorOptionalTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraCheckEditorCoverPage = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ultraButtonCalculate = new Infragistics.Win.Misc.UltraButton();
			this.ultraTextEditorNumberOfItems = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.itemTypeFilter1 = new ItemTypeFilter();
			this.infoTypeFilter1 = new StringListFilter();
			this.topicFilter1 = new StringListFilter();
			this.ultraButtonPrintPreview = new Infragistics.Win.Misc.UltraButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.dateRangeSelector1 = new DateRangeSelector();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorPrintAll)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorOptionalTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorCoverPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNumberOfItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraCheckEditorPrintAll
			// 
			this.ultraCheckEditorPrintAll.Location = new System.Drawing.Point(34, 148);
			this.ultraCheckEditorPrintAll.Name = "ultraCheckEditorPrintAll";
			this.ultraCheckEditorPrintAll.Size = new System.Drawing.Size(187, 23);
			this.ultraCheckEditorPrintAll.TabIndex = 2;
			this.ultraCheckEditorPrintAll.Text = "Print complete date range";
			this.toolTip1.SetToolTip(this.ultraCheckEditorPrintAll, "All items in the journal will be printed if this option is selected");
			this.ultraCheckEditorPrintAll.CheckedChanged += new System.EventHandler(this.ultraCheckEditorPrintAll_CheckedChanged);
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(426, 405);
			this.ultraButtonOK.Name = "ultraButtonOK";
			this.ultraButtonOK.Size = new System.Drawing.Size(90, 27);
			this.ultraButtonOK.TabIndex = 0;
			this.ultraButtonOK.Text = "Print...";
			this.toolTip1.SetToolTip(this.ultraButtonOK, resources.GetString("ultraButtonOK.ToolTip"));
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraButtonCancel
			// 
			this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonCancel.CausesValidation = false;
			this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButtonCancel.Location = new System.Drawing.Point(531, 405);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(90, 27);
			this.ultraButtonCancel.TabIndex = 7;
			this.ultraButtonCancel.Text = "Cancel";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(10, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(374, 176);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Date range";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ultraLabel1);
			this.groupBox2.Controls.Add(this.ultraTextEditorOptionalTitle);
			this.groupBox2.Controls.Add(this.ultraOptionSet1);
			this.groupBox2.Controls.Add(this.ultraCheckEditorCoverPage);
			this.groupBox2.Location = new System.Drawing.Point(10, 194);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(374, 203);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "How to print";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(19, 148);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(120, 18);
			this.ultraLabel1.TabIndex = 7;
			this.ultraLabel1.Text = "Optional title:";
			// 
			// ultraTextEditorOptionalTitle
			// 
			this.ultraTextEditorOptionalTitle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ultraTextEditorOptionalTitle.Location = new System.Drawing.Point(19, 166);
			this.ultraTextEditorOptionalTitle.Name = "ultraTextEditorOptionalTitle";
			this.ultraTextEditorOptionalTitle.Size = new System.Drawing.Size(336, 24);
			this.ultraTextEditorOptionalTitle.TabIndex = 2;
			// 
			// ultraOptionSet1
			// 
			this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraOptionSet1.CheckedIndex = 0;
			this.ultraOptionSet1.ItemOrigin = new System.Drawing.Point(5, 0);
			ultraoptionSetItem1.DataValue = "OneDocument";
			ultraoptionSetItem1.DisplayText = "All items in ONE document";
			ultraoptionSetItem2.DataValue = "DocumentPerItem";
			ultraoptionSetItem2.DisplayText = "One document per item";
			this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																						 ultraoptionSetItem1,
																						 ultraoptionSetItem2});
			this.ultraOptionSet1.ItemSpacingVertical = 10;
			this.ultraOptionSet1.Location = new System.Drawing.Point(19, 28);
			this.ultraOptionSet1.Name = "ultraOptionSet1";
			this.ultraOptionSet1.Size = new System.Drawing.Size(202, 55);
			this.ultraOptionSet1.TabIndex = 0;
			this.ultraOptionSet1.Text = "All items in ONE document";
			this.ultraOptionSet1.TextIndentation = 5;
			this.toolTip1.SetToolTip(this.ultraOptionSet1, "Decide whether to collect all selected items into ONE document before printing");
			// 
			// ultraCheckEditorCoverPage
			// 
			this.ultraCheckEditorCoverPage.Checked = true;
			this.ultraCheckEditorCoverPage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ultraCheckEditorCoverPage.Location = new System.Drawing.Point(20, 107);
			this.ultraCheckEditorCoverPage.Name = "ultraCheckEditorCoverPage";
			this.ultraCheckEditorCoverPage.Size = new System.Drawing.Size(144, 23);
			this.ultraCheckEditorCoverPage.TabIndex = 1;
			this.ultraCheckEditorCoverPage.Text = "Print cover page";
			this.toolTip1.SetToolTip(this.ultraCheckEditorCoverPage, "The cover page will show: journal name and path, date range selected, items print" +
				"ed, who printed, when the printing occurred, and pages printed");
			this.ultraCheckEditorCoverPage.CheckedChanged += new System.EventHandler(this.ultraCheckEditorCoverPage_CheckedChanged);
			// 
			// ultraButtonCalculate
			// 
			this.ultraButtonCalculate.AutoSize = true;
			this.ultraButtonCalculate.Location = new System.Drawing.Point(10, 28);
			this.ultraButtonCalculate.Name = "ultraButtonCalculate";
			this.ultraButtonCalculate.Size = new System.Drawing.Size(71, 27);
			this.ultraButtonCalculate.TabIndex = 0;
			this.ultraButtonCalculate.Text = "Calculate";
			this.toolTip1.SetToolTip(this.ultraButtonCalculate, "Calculate the number of items that will be printed given your choices under Date" +
				" range and What to print");
			this.ultraButtonCalculate.Click += new System.EventHandler(this.ultraButtonCalculate_Click);
			// 
			// ultraTextEditorNumberOfItems
			// 
			this.ultraTextEditorNumberOfItems.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ultraTextEditorNumberOfItems.Location = new System.Drawing.Point(96, 30);
			this.ultraTextEditorNumberOfItems.Name = "ultraTextEditorNumberOfItems";
			this.ultraTextEditorNumberOfItems.ReadOnly = true;
			this.ultraTextEditorNumberOfItems.Size = new System.Drawing.Size(96, 24);
			this.ultraTextEditorNumberOfItems.TabIndex = 14;
			this.ultraTextEditorNumberOfItems.TabStop = false;
			this.toolTip1.SetToolTip(this.ultraTextEditorNumberOfItems, "The number of items that will be printed given your choices under Date range and " +
				"What to print");
			// 
			// itemTypeFilter1
			// 
			this.itemTypeFilter1.AllSelected = false;
			this.errorProvider1.SetError(this.itemTypeFilter1, "Please select an ItemType or check \'All ItemTypes\'");
			this.itemTypeFilter1.Location = new System.Drawing.Point(403, 174);
			this.itemTypeFilter1.Name = "itemTypeFilter1";
			this.itemTypeFilter1.Size = new System.Drawing.Size(183, 65);
			this.itemTypeFilter1.TabIndex = 5;
			this.toolTip1.SetToolTip(this.itemTypeFilter1, "Select an ItemType from the list or check All ItemTypes");
			this.itemTypeFilter1.Validating += new System.ComponentModel.CancelEventHandler(this.itemTypeFilter1_Validating);
			// 
			// infoTypeFilter1
			// 
			this.infoTypeFilter1.AllSelected = false;
			this.errorProvider1.SetError(this.infoTypeFilter1, "Please select an InfoType or check \'All InfoTypes\'");
			this.infoTypeFilter1.Label = "Select:";
			this.infoTypeFilter1.Location = new System.Drawing.Point(403, 101);
			this.infoTypeFilter1.Name = "infoTypeFilter1";
			this.infoTypeFilter1.Size = new System.Drawing.Size(183, 64);
			this.infoTypeFilter1.TabIndex = 4;
			this.toolTip1.SetToolTip(this.infoTypeFilter1, "Select an InfoType from the list or check All InfoTypes");
			this.infoTypeFilter1.Validating += new System.ComponentModel.CancelEventHandler(this.infoTypeFilter1_Validating);
			// 
			// topicFilter1
			// 
			this.topicFilter1.AllSelected = false;
			this.errorProvider1.SetError(this.topicFilter1, "Please select a Topic or check \'All Topics\'");
			this.topicFilter1.Label = "Select:";
			this.topicFilter1.Location = new System.Drawing.Point(403, 28);
			this.topicFilter1.Name = "topicFilter1";
			this.topicFilter1.Size = new System.Drawing.Size(183, 64);
			this.topicFilter1.TabIndex = 3;
			this.toolTip1.SetToolTip(this.topicFilter1, "Select a topic from the list or check All Topics");
			this.topicFilter1.Validating += new System.ComponentModel.CancelEventHandler(this.topicFilter1_Validating);
			// 
			// ultraButtonPrintPreview
			// 
			this.ultraButtonPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonPrintPreview.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonPrintPreview.Location = new System.Drawing.Point(501, 350);
			this.ultraButtonPrintPreview.Name = "ultraButtonPrintPreview";
			this.ultraButtonPrintPreview.Size = new System.Drawing.Size(120, 27);
			this.ultraButtonPrintPreview.TabIndex = 12;
			this.ultraButtonPrintPreview.Text = "Print Preview...";
			this.toolTip1.SetToolTip(this.ultraButtonPrintPreview, resources.GetString("ultraButtonPrintPreview.ToolTip"));
			this.ultraButtonPrintPreview.Click += new System.EventHandler(this.ultraButtonPrintPreview_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(394, 9);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(227, 240);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "What to print";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.ultraButtonCalculate);
			this.groupBox4.Controls.Add(this.ultraTextEditorNumberOfItems);
			this.groupBox4.Location = new System.Drawing.Point(394, 258);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(227, 74);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Number of printed items";
			// 
			// dateRangeSelector1
			// 
			this.dateRangeSelector1.FirstDate = new System.DateTime(0);
			this.dateRangeSelector1.FromDate = new System.DateTime(2006, 5, 26, 0, 0, 0, 0);
			this.dateRangeSelector1.LastDate = new System.DateTime(0);
			this.dateRangeSelector1.Location = new System.Drawing.Point(19, 28);
			this.dateRangeSelector1.Name = "dateRangeSelector1";
			this.dateRangeSelector1.Size = new System.Drawing.Size(355, 101);
			this.dateRangeSelector1.TabIndex = 1;
			this.dateRangeSelector1.ToDate = new System.DateTime(2006, 5, 26, 0, 0, 0, 0);
			// 
			// dlgPrintJournalItems
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.ultraButtonCancel;
			this.ClientSize = new System.Drawing.Size(639, 444);
			this.Controls.Add(this.ultraButtonPrintPreview);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.itemTypeFilter1);
			this.Controls.Add(this.infoTypeFilter1);
			this.Controls.Add(this.topicFilter1);
			this.Controls.Add(this.ultraButtonCancel);
			this.Controls.Add(this.ultraButtonOK);
			this.Controls.Add(this.ultraCheckEditorPrintAll);
			this.Controls.Add(this.dateRangeSelector1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgPrintJournalItems";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Journal Items";
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorPrintAll)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorOptionalTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorCoverPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNumberOfItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public string Title
		{
			get {return ultraTextEditorOptionalTitle.Text;}
		}

		public bool PrintCoverPage
		{
			get {return ultraCheckEditorCoverPage.Checked;}
		}

		public bool PrintOneDoc
		{
			get
			{
				// The designer sets CheckedIndex 0, whose DataValue is OneDocument, so this is
				// true until the user picks the second option.
				return (string)ultraOptionSet1.CheckedItem.DataValue == "OneDocument";
			}
		}

					
		public DateTime FromDate
		{
			set {this.dateRangeSelector1.FromDate = value;}
			get {return this.dateRangeSelector1.FromDate;}
		}

		public DateTime ToDate
		{
			set {this.dateRangeSelector1.ToDate = value;}
			get {return this.dateRangeSelector1.ToDate;}
		}

		/// <summary>
		/// Null means all topics; PrintJournalItems reads null as every topic in the journal for
		/// the cover page list.
		/// </summary>
		public string Topic
		{
			get
			{
				if (AllTopics)
					return null;
				else
					return topicFilter1.SelectedString;
			}
		}

		public bool AllTopics
		{
			get {return topicFilter1.AllSelected;}
		}

		public string InfoType
		{
			get
			{
				if (AllInfoTypes)
					return null;
				else
					return infoTypeFilter1.SelectedString;
			}
		}

		public bool AllInfoTypes
		{
			get {return infoTypeFilter1.AllSelected;}
		}

		/// <summary>
		/// Guid.Empty stands for all item types, and PrintJournalItems compares against it to
		/// choose the full list of names.
		/// </summary>
		public Guid ItemType
		{
			get
			{
				if (AllItemTypes)
					return Guid.Empty;
				else
					return itemTypeFilter1.ItemType;
			}
		}


		public bool AllItemTypes
		{
			get {return itemTypeFilter1.AllSelected;}
		}





		/// <summary>
		/// Both filters carry the same topic, info type and item type; only their timestamps
		/// differ. For a range of 3 to 5 March the bounds are 3 March 00:00:00 and 5 March
		/// 23:59:59, so the whole last day is included.
		/// </summary>
		private void PrintJournalItems(bool preview)
		{

			ItemInfoFilter firstDay = new ItemInfoFilter();

			firstDay.DateTimeStamp = FromDate.Date;

			firstDay.Topic    = Topic;
			firstDay.InfoType = InfoType;
			firstDay.ItemType = ItemType;

			ItemInfoFilter lastDay = new ItemInfoFilter();
			lastDay.DateTimeStamp = ToDate.Date + new TimeSpan(23,59,59); // add a time onto the date for inclusiveness

			lastDay.Topic    = Topic;
			lastDay.InfoType = InfoType;
			lastDay.ItemType = ItemType;

			JournalItem [] items;

			items = Journal.GetJournalItems(firstDay, lastDay);


			PrintInfo printInfo = new PrintInfo();

			printInfo.Preview          = preview;

			printInfo.OptionalTitle    = Title;
			printInfo.PrintOneDoc      = PrintOneDoc;
			printInfo.PrintCoverPage   = PrintCoverPage;

			printInfo.JournalName      = this.Journal.JournalName;
			printInfo.JournalPath      = this.Journal.JournalPath;

			printInfo.User             = this.UserName;

			printInfo.FromDate         = this.FromDate.Date;
			printInfo.ToDate           = this.ToDate.Date;


			// The one-element array is replaced by the journal's whole topic list when Topic is
			// null, otherwise it holds the single chosen topic; the info type and item type arrays
			// below follow the same rule.
			string [] topics           = new string[1];
			if (this.Topic == null)
				topics = this.Journal.Topics;
			else
				topics[0] = this.Topic;
			printInfo.SetTopics(topics);


			string [] infoTypes        = new string[1];
			if (this.InfoType == null)
				infoTypes = this.Journal.InfoTypes;
			else
				infoTypes[0] = this.InfoType;
			printInfo.SetInfoTypes(infoTypes);


			string [] itemTypeNames    = new string[1];
			if (this.ItemType == Guid.Empty)
				itemTypeNames = PluginManager.PluginManager.ItemTypeNames;
			else
			{
				itemTypeNames[0] = PluginManager.PluginManager.PrettyNameFromItemType(this.ItemType);
			}
			printInfo.SetItemTypes(itemTypeNames);


			// The count printed on the cover page is the number of items actually fetched, not the
			// Calculate result.
			printInfo.ItemsToPrint     = items.Length;


			JournalItemCollection jic = new JournalItemCollection(items, this.Journal.JournalPath, null, null);
			jic.PrintItems(printInfo);
		}

		private void ultraCheckEditorCoverPage_CheckedChanged(object sender, System.EventArgs e)
		{
			if (PrintCoverPage)
				ultraTextEditorOptionalTitle.Enabled = true;
			else
				ultraTextEditorOptionalTitle.Enabled = false;
		}

		/// <summary>
		/// Checking copies the full span into the selector and locks it; unchecking only unlocks
		/// it, so the full span stays selected until the user edits the dates.
		/// </summary>
		private void ultraCheckEditorPrintAll_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ultraCheckEditorPrintAll.Checked)
			{
				this.dateRangeSelector1.FromDate = this.FirstDay;
				this.dateRangeSelector1.ToDate   = this.LastDay;
				this.dateRangeSelector1.Enabled = false;
			}
			else
				this.dateRangeSelector1.Enabled = true;
		}

		/// <summary>
		/// Runs the same inclusive bounds as PrintJournalItems but through GetItemInfos, and
		/// without validating first, so an empty filter is passed to the query as it stands.
		/// </summary>
		private void ultraButtonCalculate_Click(object sender, System.EventArgs e)
		{
			ItemInfoFilter firstDay = new ItemInfoFilter();

			firstDay.DateTimeStamp = this.FromDate.Date;

			firstDay.Topic    = this.Topic;
			firstDay.InfoType = this.InfoType;
			firstDay.ItemType = this.ItemType;

			ItemInfoFilter lastDay = new ItemInfoFilter();
			lastDay.DateTimeStamp = this.ToDate.Date + new TimeSpan(23,59,59); // add a time onto the date

			lastDay.Topic    = this.Topic;
			lastDay.InfoType = this.InfoType;
			lastDay.ItemType = this.ItemType;


			ItemInfo [] items = Journal.GetItemInfos(firstDay, lastDay);

			
			this.ultraTextEditorNumberOfItems.Text = items.Length.ToString();
		}


		private void ultraButtonPrintPreview_Click(object sender, System.EventArgs e)
		{
			if (!DoManualValidation())
			{
				DialogResult = DialogResult.None;
				return;
			}

			PrintJournalItems(true);
		}

		/// <summary>
		/// Fails only when nothing is selected and all is unchecked; setting e.Cancel keeps focus
		/// on the filter, and passing a null error clears its icon.
		/// </summary>
		private void topicFilter1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string error=null;
			if (this.topicFilter1.SelectedString.Length == 0 && !this.topicFilter1.AllSelected)
			{
				error = "Please select a Topic or check 'All Topics'";
				e.Cancel=true;
			}

			this.errorProvider1.SetError((System.Windows.Forms.Control) sender, error);
	
		}

		private void infoTypeFilter1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string error=null;
			if (this.infoTypeFilter1.SelectedString.Length == 0 && !this.infoTypeFilter1.AllSelected)
			{
				error = "Please select an InfoType or check 'All InfoTypes'";
				e.Cancel=true;
			}

			this.errorProvider1.SetError((System.Windows.Forms.Control) sender, error);
		}

		private void itemTypeFilter1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string error=null;
			// Reads the combo text and the All ItemTypes checkbox directly instead of the ItemType
			// and AllSelected properties used elsewhere.
			if (this.itemTypeFilter1.ultraComboEditorItemType.Text.Length == 0 &&
				!this.itemTypeFilter1.ultraCheckEditorAllItemTypes.Checked)
			{
				error = "Please select an ItemType or check 'All ItemTypes'";
				e.Cancel=true;
			}

			this.errorProvider1.SetError((System.Windows.Forms.Control) sender, error);
		}

		/// <summary>
		/// The OK button carries DialogResult.OK and would close the form after this handler, so a
		/// failed validation resets the result to None to keep the dialog open.
		/// </summary>
		private void ultraButtonOK_Click(object sender, System.EventArgs e)
		{
			if (!DoManualValidation())
			{
				DialogResult = DialogResult.None;
				return;
			}

			PrintJournalItems(false);
		}

		/// <summary>
		/// Focuses each control in turn and calls Validate, so every filter's Validating handler
		/// runs even if the user never tabbed into it. It stops at the first control whose handler
		/// cancels, leaving focus and the error icon there.
		/// </summary>
		private bool DoManualValidation()
		{
			Form form = this;

			foreach (Control control in Utility.GetAllControls(form))
			{
				control.Focus();
				if (!form.Validate())
					return false;
			}

			return true;
		}
	}
}
