/*
 * Builds a modal Windows Forms dialog that gathers the date, time, topic, info type and plugin
 * item type for a new journal item. Each constructor first fills the combo lists from the journal
 * and the plugin manager, then sets starting values. The second constructor also locks every field
 * that the given item already defines and that is found in the lists. After the dialog closes, the
 * caller reads the choices through the read-only properties. Choosing an item type refreshes the
 * disabled description box through the ValueChanged handler.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using SeldeTia.PluginManager;
using SeldeTia.SharedTypes;
using SeldeTia.BLL;

namespace SeldeTia.Dialogs
{
	/// <summary>
	/// Summary description for dlgNewItem.
	/// </summary>
	public class dlgNewItem : Form
	{
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraButton ButtonOK;
        private Infragistics.Win.Misc.UltraButton ButtonCancel;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo CalendarComboDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditorTopic;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditorInfoType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditorItemType;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit MaskedEditTime;
        /// <summary>
        /// Disabled multiline box that only displays the selected item type's description, company
        /// and version; ComboEditorItemType_ValueChanged is the only code that writes it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TextEditorInfo;
        private Infragistics.Win.Misc.UltraButton ButtonNow;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabelIntro;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private GroupBox groupBoxSeparator;

        private System.ComponentModel.IContainer components;

		public dlgNewItem()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Plain "Add Item" diaglog with 3 defaults.
        /// </summary>
        /// <param name="journal"></param>
        /// <param name="user"></param>
        /// <param name="targetDate"></param>
		public dlgNewItem( Journal journal, UserInfo user, DateTime targetDate )
		{
			InitializeComponent();

            // Runs before any defaults are set so that the assigned values can match list entries.
            InitDlgListValues( journal );

            // DateTime.MinValue means no target date was given, so the date falls back to today.
            if( targetDate != DateTime.MinValue )
            {
                this.CalendarComboDate.Value = targetDate;
            }
            else
            {
                this.CalendarComboDate.Value = DateTime.Today;
            }
            // The time always starts at the current clock time, whatever date was chosen.
            this.MaskedEditTime.Value = DateTime.Now;

            this.ComboEditorTopic.Value = user.DefaultTopic;
            this.ComboEditorInfoType.Value = user.DefaultInfoType;
            // The combo is given the display name for the user's default item type Guid, not the
            // ItemTypeInfo object itself.
            this.ComboEditorItemType.Value
                = PluginManager.PluginManager.PrettyNameFromItemType( user.DefaultItemType );
		}

        /// <summary>
        /// Dialog for finding an identical item (minus ItemText).
        /// </summary>
        /// <param name="journal">for combobox lists</param>
        /// <param name="user">for default values</param>
        /// <param name="iinfo">with known values to initialize dialog</param>
        public dlgNewItem( Journal journal, UserInfo user,
                           ItemInfoBase iinfo )
        {
            InitializeComponent();

            // Must run before the ContainsDataValue checks below, which search the lists it fills.
            InitDlgListValues( journal );

            // Each known value is shown and locked with ReadOnly and TabStop false; an unknown
            // value falls back to today or to the user's default and stays editable.
            if( iinfo.Date != DateTime.MinValue )
            {
                this.CalendarComboDate.Value = iinfo.Date;
                this.CalendarComboDate.ReadOnly = true;
                this.CalendarComboDate.TabStop = false;
            }
            else
            {
                this.CalendarComboDate.Value = DateTime.Today;
            }
            //---
            if( iinfo.Time.Ticks < 0 )
            {   // Key not specified, assume 'now':
                this.MaskedEditTime.Value = DateTime.Now;
            }
            else
            {   // Use the specified time:
                // Adds the time offset to the item's date, e.g. a date of 7 Jan 00:00 plus a time
                // of 14:30 gives 7 Jan 14:30.
                this.MaskedEditTime.Value = iinfo.Date + iinfo.Time;
                this.MaskedEditTime.ReadOnly = true;
                this.MaskedEditTime.TabStop = false;
                // Disabled so the Now shortcut cannot overwrite the locked time.
                this.ButtonNow.Enabled = false;
            }
            //---
            if( iinfo.Topic != ""
                && this.ContainsDataValue( ComboEditorTopic, iinfo.Topic ) )
            {
                // A non-empty topic is locked only if it is a data value in the list; otherwise
                // the user's default is used.
                this.ComboEditorTopic.Value = iinfo.Topic;
                this.ComboEditorTopic.ReadOnly = true;
                this.ComboEditorTopic.TabStop = false;
            }
            else
            {
                this.ComboEditorTopic.Value = user.DefaultTopic;
            }
            //---
            if( iinfo.InfoType != ""
                && this.ContainsDataValue( ComboEditorInfoType, iinfo.InfoType ) )
            {
                this.ComboEditorInfoType.Value = iinfo.InfoType;
                this.ComboEditorInfoType.ReadOnly = true;
                this.ComboEditorInfoType.TabStop = false;
            }
            else
            {
                this.ComboEditorInfoType.Value = user.DefaultInfoType;
            }
            //---
            if( iinfo.ItemType != Guid.Empty
                && this.ContainsDataValue( ComboEditorItemType, iinfo.ItemType ) )
            {
                // The Guid overload of ContainsDataValue matched an ItemTypeInfo, and the combo is
                // then given its display name.
                this.ComboEditorItemType.Value
                    = PluginManager.PluginManager.PrettyNameFromItemType( iinfo.ItemType );
                this.ComboEditorItemType.ReadOnly = true;
                this.ComboEditorItemType.TabStop = false;
            }
            else
            {
                this.ComboEditorItemType.Value
                    = PluginManager.PluginManager.PrettyNameFromItemType( user.DefaultItemType );
            }
            //---
        }

        /// <summary>
        /// Topics and info types are added as their ToString text, which the string overload of
        /// ContainsDataValue compares. Only the item type list is cleared first. Item types are
        /// added with the ItemTypeInfo as data value and the display name as text. Plugins with an
        /// empty name or the LocallyUnknownPlugin name are left out.
        /// </summary>
        private void InitDlgListValues( Journal journal )
        {
            foreach( object topic in journal.Topics )
            {
                this.ComboEditorTopic.Items.Add( topic.ToString() );
            }
            foreach( object info in journal.InfoTypes )
            {
                this.ComboEditorInfoType.Items.Add( info.ToString() );
            }
            PluginManager.ItemTypeInfo[] itemTypes = PluginManager.PluginManager.ItemTypes;
            this.ComboEditorItemType.Items.Clear();
            foreach( ItemTypeInfo ii in itemTypes )
            {
                string pretty = PluginManager.PluginManager.PrettyNameFromItemType(ii._ItemType);
                if( !String.IsNullOrEmpty( pretty )
                    && pretty != PluginManager.PluginManager.LocallyUnknownPlugin )
                {
                    this.ComboEditorItemType.Items.Add( ii, pretty );
                }
            }
            return;
        }

        protected override void Dispose( bool disposing )
        {
          if( disposing )
          {
            if( components != null )
            {
              // Releases the designer-created components, such as ultraCalendarLook1, before the
              // base form disposes its controls.
              components.Dispose();
            }
          }
          base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-built layout. OK and Cancel set DialogResult and serve as AcceptButton and
		/// CancelButton, so Enter and Esc also close the dialog. The item type combo's ValueChanged
		/// handler is wired here.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgNewItem));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.CalendarComboDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this.ComboEditorTopic = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ComboEditorInfoType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ComboEditorItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.MaskedEditTime = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ButtonNow = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxSeparator = new System.Windows.Forms.GroupBox();
            this.ultraLabelIntro = new Infragistics.Win.Misc.UltraLabel();
            this.TextEditorInfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();

            ((System.ComponentModel.ISupportInitialize)(this.CalendarComboDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboEditorTopic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboEditorInfoType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboEditorItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditorInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // CalendarComboDate
            // 
            this.CalendarComboDate.CalendarLook = this.ultraCalendarLook1;
            this.CalendarComboDate.DateButtons.Add(dateButton1);
            this.CalendarComboDate.Location = new System.Drawing.Point(82, 98);
            this.CalendarComboDate.Name = "CalendarComboDate";
            this.CalendarComboDate.NonAutoSizeHeight = 23;
            this.CalendarComboDate.Size = new System.Drawing.Size(144, 25);
            this.CalendarComboDate.SpinButtonsVisible = true;
            this.CalendarComboDate.TabIndex = 2;
            this.CalendarComboDate.Value = new System.DateTime(2005, 1, 7, 0, 0, 0, 0);
            this.CalendarComboDate.WeekNumbersVisible = true;
            // 
            // ultraCalendarLook1
            // 
            this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;
            // 
            // ComboEditorTopic
            // 
            this.ComboEditorTopic.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ComboEditorTopic.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ComboEditorTopic.Location = new System.Drawing.Point(82, 190);
            this.ComboEditorTopic.Name = "ComboEditorTopic";
            this.ComboEditorTopic.Size = new System.Drawing.Size(221, 24);
            this.ComboEditorTopic.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ComboEditorTopic.TabIndex = 4;
            // 
            // ComboEditorInfoType
            // 
            this.ComboEditorInfoType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ComboEditorInfoType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ComboEditorInfoType.Location = new System.Drawing.Point(82, 234);
            this.ComboEditorInfoType.Name = "ComboEditorInfoType";
            this.ComboEditorInfoType.Size = new System.Drawing.Size(221, 24);
            this.ComboEditorInfoType.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ComboEditorInfoType.TabIndex = 5;
            // 
            // ComboEditorItemType
            // 
            this.ComboEditorItemType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboEditorItemType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ComboEditorItemType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ComboEditorItemType.Location = new System.Drawing.Point(334, 98);
            this.ComboEditorItemType.Name = "ComboEditorItemType";
            this.ComboEditorItemType.Size = new System.Drawing.Size(288, 24);
            this.ComboEditorItemType.TabIndex = 6;
            this.ComboEditorItemType.ValueChanged += new System.EventHandler(this.ComboEditorItemType_ValueChanged);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(6, 6);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.ultraPictureBox1.Size = new System.Drawing.Size(58, 55);
            this.ultraPictureBox1.TabIndex = 7;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(430, 282);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(90, 27);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "OK";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(532, 282);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(90, 27);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Cancel";
            // 
            // MaskedEditTime
            // 
            this.MaskedEditTime.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Standard;
            this.MaskedEditTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.MaskedEditTime.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.MaskedEditTime.Location = new System.Drawing.Point(82, 146);
            this.MaskedEditTime.Name = "MaskedEditTime";
            this.MaskedEditTime.Size = new System.Drawing.Size(77, 22);
            this.MaskedEditTime.TabIndex = 3;
            this.MaskedEditTime.Text = ": ";
            // 
            // ButtonNow
            // 
            this.ButtonNow.Location = new System.Drawing.Point(169, 145);
            this.ButtonNow.Name = "ButtonNow";
            this.ButtonNow.Size = new System.Drawing.Size(57, 27);
            this.ButtonNow.TabIndex = 9;
            this.ButtonNow.TabStop = false;
            this.ButtonNow.Text = "Now";
            this.ButtonNow.Click += new System.EventHandler(this.ButtonNow_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(15, 100);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 19);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Date:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(15, 151);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(48, 15);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "Time:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(15, 192);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(48, 18);
            this.ultraLabel4.TabIndex = 13;
            this.ultraLabel4.Text = "Topic:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(15, 236);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(67, 19);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Info Type:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel1.Location = new System.Drawing.Point(334, 73);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(77, 19);
            this.ultraLabel1.TabIndex = 20;
            this.ultraLabel1.Text = "Item Type:";
            // 
            // groupBoxSeparator
            // 
            this.groupBoxSeparator.Location = new System.Drawing.Point(77, 59);
            this.groupBoxSeparator.Name = "groupBoxSeparator";
            this.groupBoxSeparator.Size = new System.Drawing.Size(547, 2);
            this.groupBoxSeparator.TabIndex = 17;
            this.groupBoxSeparator.TabStop = false;
            // 
            // ultraLabelIntro
            // 
            this.ultraLabelIntro.Location = new System.Drawing.Point(77, 23);
            this.ultraLabelIntro.Name = "ultraLabelIntro";
            this.ultraLabelIntro.Size = new System.Drawing.Size(480, 22);
            this.ultraLabelIntro.TabIndex = 18;
            this.ultraLabelIntro.Text = "For the new item you can accept the default values below or choose your own.";
            // 
            // TextEditorInfo
            // 
            this.TextEditorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance1.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TextEditorInfo.Appearance = appearance1;
            this.TextEditorInfo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.TextEditorInfo.Enabled = false;
            this.TextEditorInfo.Location = new System.Drawing.Point(334, 128);
            this.TextEditorInfo.Multiline = true;
            this.TextEditorInfo.Name = "TextEditorInfo";
            this.TextEditorInfo.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextEditorInfo.Size = new System.Drawing.Size(288, 130);
            this.TextEditorInfo.TabIndex = 19;
            this.TextEditorInfo.TabStop = false;
            // 
            // dlgNewItem
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(642, 317);
            this.Controls.Add(this.ComboEditorItemType);
            this.Controls.Add(this.TextEditorInfo);
            this.Controls.Add(this.ultraLabelIntro);
            this.Controls.Add(this.groupBoxSeparator);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ButtonNow);
            this.Controls.Add(this.MaskedEditTime);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ComboEditorInfoType);
            this.Controls.Add(this.ComboEditorTopic);
            this.Controls.Add(this.CalendarComboDate);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgNewItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create New Item";
            ((System.ComponentModel.ISupportInitialize)(this.CalendarComboDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboEditorTopic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboEditorInfoType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboEditorItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditorInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        public DateTime Date
        {
            get
            {
                // Unboxes the calendar value, which the constructors always set.
                return (DateTime) this.CalendarComboDate.Value;
            }
        }

        public DateTime Time
        {
            get
            {
                // Returns the editor value as a whole DateTime; its date part comes from wherever
                // the value was set, e.g. today's date after Now.
                return (DateTime) this.MaskedEditTime.Value;
            }
        }

        public string Topic
        {
            get
            {
                // Returns the typed text rather than the selected value, so a topic entered
                // through auto-complete but absent from the list is returned as typed.
                return this.ComboEditorTopic.Text;
            }
        }

        public string InfoType
        {
            get
            {
                return this.ComboEditorInfoType.Text;
            }
        }

        public string ItemType
        {
            get
            {
                // Returns the display name of the item type, not its Guid or ItemTypeInfo.
                return this.ComboEditorItemType.Text;
            }
        }

        private void ButtonNow_Click(object sender, EventArgs e)
        {
            this.MaskedEditTime.Value = DateTime.Now;
        }

        private void ComboEditorItemType_ValueChanged(object sender, EventArgs e)
        {
            // The cast yields null when the value is not an ItemTypeInfo, and the box then keeps
            // its previous text.
            ItemTypeInfo item = this.ComboEditorItemType.Value as ItemTypeInfo;
            if( item != null )
            {
                // For example, a description "Notes", company "X" and version "1.0" become
                // "Notes", a blank line, "Company: X", a blank line, then "Version: 1.0".
                string desc = item._Description + Environment.NewLine
                            + Environment.NewLine
                            + "Company: " + item._Company
                            + Environment.NewLine
                            + Environment.NewLine;
                desc += "Version: " + item._Version;
                this.TextEditorInfo.Text = desc;
            }
        }

        private bool ContainsDataValue(Infragistics.Win.UltraWinEditors.UltraComboEditor combo,
                                       string val)
        {
            // Used for the topic and info type combos, whose data values are strings; matching is
            // exact and case-sensitive.
            foreach( Infragistics.Win.ValueListItem item in combo.Items )
            {
                if( (string)item.DataValue == val )
                {
                    return true;
                }
            }
            return false;
        }

        private bool ContainsDataValue(Infragistics.Win.UltraWinEditors.UltraComboEditor combo,
                                       Guid guid)
        {
            foreach( Infragistics.Win.ValueListItem item in combo.Items )
            {
                // Used only for the item type combo, where every data value is an ItemTypeInfo
                // added by InitDlgListValues.
                ItemTypeInfo ii = (ItemTypeInfo) item.DataValue;
                if( ii._ItemType == guid )
                {
                    return true;
                }
            }
            return false;
        }
    }
}
