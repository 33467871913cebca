using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace SeldeTia.Dialogs
{
    public partial class dlgNavOptionAsk : Form
    {
        public UltraOptionSet ultraOptionSet1;
        private UltraLabel ultraLabel1;
        private UltraButton ButtonCancel;
        private UltraButton ButtonOK;
        public UltraCheckEditor ultraCheckEditor1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.Container components = null;

        public dlgNavOptionAsk()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ultraLabel1 = new UltraLabel();
            ultraOptionSet1 = new UltraOptionSet();
            ButtonCancel = new UltraButton();
            ButtonOK = new UltraButton();
            groupBox1 = new System.Windows.Forms.GroupBox();
            ultraCheckEditor1 = new UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(ultraOptionSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraCheckEditor1)).BeginInit();
            SuspendLayout();
            // 
            // ultraLabel1
            // 
            ultraLabel1.Location = new System.Drawing.Point(19, 18);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(288, 47);
            ultraLabel1.TabIndex = 0;
            ultraLabel1.Text = "For the date you were trying to navigate to, no item exists in the active journal.";
            // 
            // ultraOptionSet1
            // 
            ultraOptionSet1.BorderStyle = UIElementBorderStyle.None;
            ultraOptionSet1.CheckedIndex = 0;
            ValueListItem valueListItem1 = new ValueListItem();
            valueListItem1.DataValue = "Ignore";
            valueListItem1.DisplayText = "Ignore (Cancel)";
            ValueListItem valueListItem2 = new ValueListItem();
            valueListItem2.DataValue = "CreateDefault";
            valueListItem2.DisplayText = "Create a new day with default values";
            ValueListItem valueListItem3 = new ValueListItem();
            valueListItem3.DataValue = "CreateSelect";
            valueListItem3.DisplayText = "Create a new day with values you supply";
            ValueListItem valueListItem4 = new ValueListItem();
            valueListItem4.DataValue = "Closest";
            valueListItem4.DisplayText = "Go to closest day in journal";
            ultraOptionSet1.Items.AddRange(new ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            ultraOptionSet1.ItemSpacingVertical = 7;
            ultraOptionSet1.Location = new System.Drawing.Point(38, 92);
            ultraOptionSet1.Name = "ultraOptionSet1";
            ultraOptionSet1.Size = new System.Drawing.Size(269, 102);
            ultraOptionSet1.TabIndex = 1;
            ultraOptionSet1.Text = "Ignore (Cancel)";
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(228, 282);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(90, 26);
            ButtonCancel.TabIndex = 8;
            ButtonCancel.Text = "Cancel";
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            ButtonOK.Location = new System.Drawing.Point(122, 282);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(90, 26);
            ButtonOK.TabIndex = 7;
            ButtonOK.Text = "OK";
            // 
            // groupBox1
            // 
            groupBox1.Location = new System.Drawing.Point(19, 65);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(298, 138);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "What would you like to do?";
            // 
            // ultraCheckEditor1
            // 
            ultraCheckEditor1.Checked = true;
            ultraCheckEditor1.CheckState = System.Windows.Forms.CheckState.Checked;
            ultraCheckEditor1.Location = new System.Drawing.Point(19, 231);
            ultraCheckEditor1.Name = "ultraCheckEditor1";
            ultraCheckEditor1.Size = new System.Drawing.Size(317, 23);
            ultraCheckEditor1.TabIndex = 10;
            ultraCheckEditor1.Text = "Use above choice as Navigation Options setting";
            // 
            // dlgNavOptionAsk
            // 
            AcceptButton = ButtonOK;
            AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(333, 317);
            Controls.Add(ultraCheckEditor1);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Controls.Add(ultraOptionSet1);
            Controls.Add(ultraLabel1);
            Controls.Add(groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "dlgNavOptionAsk";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Date not Found in Journal";
            ((System.ComponentModel.ISupportInitialize)(ultraOptionSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraCheckEditor1)).EndInit();
            ResumeLayout(false);
        }
    }
}
