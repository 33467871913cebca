/*
 * Lays out a date calendar combo, a masked time editor with a Now button, and two combo editors
 * that sort their entries in ascending order, one for topic and one for info type. The host fills
 * the combos through the public editor fields and reads the choices back through read-only
 * properties. Those properties turn an empty date or time into special values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeldeTia.Utilities;
using SeldeTia;

namespace SeldeTia.Dialogs
{	
     public class ItemSelector : System.Windows.Forms.UserControl
     {   
         private Infragistics.Win.Misc.UltraLabel ultraLabel5;
         private Infragistics.Win.Misc.UltraLabel ultraLabel4;
         private Infragistics.Win.Misc.UltraLabel ultraLabel3;
         private Infragistics.Win.Misc.UltraLabel ultraLabel2;
         public Infragistics.Win.Misc.UltraButton ButtonNow;
         public Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit MaskedEditTime;
         public Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditorInfoType;
         public Infragistics.Win.UltraWinEditors.UltraComboEditor ComboEditorTopic;
         public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo CalendarComboDate;
   
	private System.ComponentModel.Container components = null;

 	  /// <summary>
 	  /// InitializeComponent must run before any property below is read, because it creates every
 	  /// editor those properties dereference.
 	  /// </summary>
 	  public ItemSelector() 
 	  {   
 	      InitializeComponent();
     }

 	  /// <summary>
 	  /// Disposes the designer container only when called from Dispose(true) and only if it was
 	  /// created, then always lets the base class release the child controls.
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

    /// <summary>
    /// Each BeginInit is matched by an EndInit after the editors are configured and added, and
    /// layout stays suspended until then, so property changes are applied once as a batch.
    /// </summary>
    private void InitializeComponent()
    {
        Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
        this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
        this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
        this.ButtonNow = new Infragistics.Win.Misc.UltraButton();
        this.MaskedEditTime = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
        this.ComboEditorInfoType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        this.ComboEditorTopic = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
        this.CalendarComboDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
        ((System.ComponentModel.ISupportInitialize)(this.ComboEditorInfoType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ComboEditorTopic)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.CalendarComboDate)).BeginInit();
        this.SuspendLayout();
        // 
        // ultraLabel5
        // 
        this.ultraLabel5.Location = new System.Drawing.Point(8, 114);
        this.ultraLabel5.Name = "ultraLabel5";
        this.ultraLabel5.Size = new System.Drawing.Size(56, 16);
        this.ultraLabel5.TabIndex = 23;
        this.ultraLabel5.Text = "Info Type:";
        // 
        // ultraLabel4
        // 
        this.ultraLabel4.Location = new System.Drawing.Point(8, 82);
        this.ultraLabel4.Name = "ultraLabel4";
        this.ultraLabel4.Size = new System.Drawing.Size(40, 16);
        this.ultraLabel4.TabIndex = 22;
        this.ultraLabel4.Text = "Topic:";
        // 
        // ultraLabel3
        // 
        this.ultraLabel3.Location = new System.Drawing.Point(8, 44);
        this.ultraLabel3.Name = "ultraLabel3";
        this.ultraLabel3.Size = new System.Drawing.Size(40, 13);
        this.ultraLabel3.TabIndex = 21;
        this.ultraLabel3.Text = "Time:";
        // 
        // ultraLabel2
        // 
        this.ultraLabel2.Location = new System.Drawing.Point(8, 10);
        this.ultraLabel2.Name = "ultraLabel2";
        this.ultraLabel2.Size = new System.Drawing.Size(40, 16);
        this.ultraLabel2.TabIndex = 20;
        this.ultraLabel2.Text = "Date:";
        // 
        // ButtonNow
        // 
        this.ButtonNow.Location = new System.Drawing.Point(128, 39);
        this.ButtonNow.Name = "ButtonNow";
        this.ButtonNow.Size = new System.Drawing.Size(48, 23);
        this.ButtonNow.TabIndex = 19;
        this.ButtonNow.TabStop = false;
        this.ButtonNow.Text = "Now";
        this.ButtonNow.Click += new System.EventHandler(this.ButtonNow_Click);
        // 
        // MaskedEditTime
        // 
        this.MaskedEditTime.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
        this.MaskedEditTime.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
        this.MaskedEditTime.Location = new System.Drawing.Point(64, 40);
        this.MaskedEditTime.Name = "MaskedEditTime";
        this.MaskedEditTime.Size = new System.Drawing.Size(56, 20);
        this.MaskedEditTime.TabIndex = 16;
        this.MaskedEditTime.Text = ": ";
        // 
        // ComboEditorInfoType
        // 
        this.ComboEditorInfoType.Location = new System.Drawing.Point(64, 112);
        this.ComboEditorInfoType.Name = "ComboEditorInfoType";
        this.ComboEditorInfoType.Size = new System.Drawing.Size(176, 21);
        this.ComboEditorInfoType.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
        this.ComboEditorInfoType.TabIndex = 18;
        // 
        // ComboEditorTopic
        // 
        this.ComboEditorTopic.Location = new System.Drawing.Point(64, 80);
        this.ComboEditorTopic.Name = "ComboEditorTopic";
        this.ComboEditorTopic.Size = new System.Drawing.Size(176, 21);
        this.ComboEditorTopic.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
        this.ComboEditorTopic.TabIndex = 17;
        // 
        // CalendarComboDate
        // 
        dateButton1.Caption = "Today";
        this.CalendarComboDate.DateButtons.Add(dateButton1);
        this.CalendarComboDate.Location = new System.Drawing.Point(64, 8);
        this.CalendarComboDate.Name = "CalendarComboDate";
        this.CalendarComboDate.NonAutoSizeHeight = 23;
        this.CalendarComboDate.Size = new System.Drawing.Size(112, 21);
        this.CalendarComboDate.SpinButtonsVisible = true;
        this.CalendarComboDate.TabIndex = 15;
        this.CalendarComboDate.Value = new System.DateTime(2005, 1, 7, 0, 0, 0, 0);
        this.CalendarComboDate.WeekNumbersVisible = true;
        // 
        // ItemSelector
        // 
        this.Controls.Add(this.ultraLabel5);
        this.Controls.Add(this.ultraLabel4);
        this.Controls.Add(this.ultraLabel3);
        this.Controls.Add(this.ultraLabel2);
        this.Controls.Add(this.ButtonNow);
        this.Controls.Add(this.MaskedEditTime);
        this.Controls.Add(this.ComboEditorInfoType);
        this.Controls.Add(this.ComboEditorTopic);
        this.Controls.Add(this.CalendarComboDate);
        this.Name = "ItemSelector";
        this.Size = new System.Drawing.Size(248, 144);
        ((System.ComponentModel.ISupportInitialize)(this.ComboEditorInfoType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ComboEditorTopic)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.CalendarComboDate)).EndInit();
        this.ResumeLayout(false);

    }
        public DateTime Date 
        {
            get 
            {

                if(CalendarComboDate.Value == System.DBNull.Value)
                {
                    // An empty calendar yields default(DateTime), midnight of 1 January year 1, so
                    // callers must compare against that value rather than null.
                    return new DateTime();
                }

                // Any non-DBNull value is cast straight to DateTime, so the calendar must only
                // ever hold a date or DBNull.
                return (DateTime) CalendarComboDate.Value;
            }
        }

        public TimeSpan Time 
        {
            get 
            {

                if(MaskedEditTime.Value == System.DBNull.Value)
                {
                    // An empty time yields minus one tick, which no TimeOfDay can produce, so it
                    // stays distinct from a real midnight of TimeSpan.Zero.
                    return new TimeSpan(-1);
                }

                // Only the time-of-day part of the editor's DateTime is kept; a stored 09:30
                // returns a TimeSpan of nine hours thirty minutes.
                return    ((DateTime) MaskedEditTime.Value).TimeOfDay;

            }
        }

        public string Topic 
        {
            get 
            {

              // Returns the combo's displayed text rather than a data value, so an empty selection
              // yields an empty string.
              return ComboEditorTopic.Text;

            }
        }

        public string InfoType 
        {
            get 
            {

              // Like Topic, this reads the shown text, so the host must compare by string.
              return ComboEditorInfoType.Text;

            }
        }

        /// <summary>
        /// Wired to ButtonNow.Click in InitializeComponent; it updates only the time editor and
        /// leaves the date combo unchanged.
        /// </summary>
        private void ButtonNow_Click(object sender, System.EventArgs e)
        {

           // Stores the full current date and time, but the Time property keeps only the time of
           // day, so 14:05:30 today reads back as 14:05:30.
           MaskedEditTime.Value = DateTime.Now;
        }

    }
}
