using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Editors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;


namespace SeldeTia.Dialogs
{
public partial class dlgCreateOrSelectStringFromList : System.Windows.Forms.Form {
 
        #region Windows Form Designer generated code

        private UltraLabel ultraLabelExisting;
        private UltraLabel ultraLabelNew;
        private System.Windows.Forms.ListBox listBoxExisting;
        protected UltraButton ButtonOK;
        protected UltraButton ButtonCancel;
        protected UltraPictureBox ultraPictureBox;
        private UltraLabel ultraLabelIntro;
        protected UltraTextEditor ultraTextEditorNew;
        private System.ComponentModel.Container components = null;

        protected dlgCreateOrSelectStringFromList()
        {
            // Required for Windows Form Designer support.
            InitializeComponent();
        }

        public dlgCreateOrSelectStringFromList(string title, string intro, string selectedHeader, string listHeader, string[] strings, bool pickableList)
        {
            // Required for Windows Form Designer support.
            InitializeComponent();

            this.Text = title;
            ultraLabelIntro.Text = intro;
            ultraLabelNew.Text = selectedHeader;
            ultraLabelExisting.Text = listHeader;

            if(pickableList) {
                listBoxExisting.SelectionMode = System.Windows.Forms.SelectionMode.One;
                listBoxExisting.BackColor = SystemColors.Window;
                listBoxExisting.TabStop = true;
            }

            if(strings.Length > 0) {
                foreach(string element in strings) {
                    AddString(element);
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgCreateOrSelectStringFromList));
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelIntro = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorNew = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.listBoxExisting = new System.Windows.Forms.ListBox();
            this.ultraLabelNew = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelExisting = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNew)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.DefaultImage = ((System.Drawing.Image)(resources.GetObject("ultraPictureBox.DefaultImage")));
            this.ultraPictureBox.Image = resources.GetObject("ultraPictureBox.Image");
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(6, 6);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(58, 55);
            this.ultraPictureBox.TabIndex = 0;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(231, 355);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(90, 27);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "Cancel";
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(129, 355);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(90, 27);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            // 
            // ultraLabelIntro
            // 
            this.ultraLabelIntro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabelIntro.CausesValidation = false;
            this.ultraLabelIntro.Location = new System.Drawing.Point(90, 18);
            this.ultraLabelIntro.Name = "ultraLabelIntro";
            this.ultraLabelIntro.Size = new System.Drawing.Size(221, 84);
            this.ultraLabelIntro.TabIndex = 19;
            this.ultraLabelIntro.Text = "Enter a name for the new string. For your information, existing strings are also" +
                " displayed.";
            // 
            // ultraTextEditorNew
            // 
            this.ultraTextEditorNew.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.ultraTextEditorNew.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraTextEditorNew.Location = new System.Drawing.Point(23, 115);
            this.ultraTextEditorNew.Name = "ultraTextEditorNew";
            this.ultraTextEditorNew.Nullable = false;
            this.ultraTextEditorNew.Size = new System.Drawing.Size(288, 24);
            this.ultraTextEditorNew.TabIndex = 0;
            // 
            // listBoxExisting
            // 
            this.listBoxExisting.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.listBoxExisting.BackColor = SystemColors.ControlLight;
            this.listBoxExisting.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxExisting.CausesValidation = false;
            this.listBoxExisting.ItemHeight = 16;
            this.listBoxExisting.Location = new System.Drawing.Point(23, 189);
            this.listBoxExisting.Name = "listBoxExisting";
            this.listBoxExisting.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxExisting.Size = new System.Drawing.Size(288, 144);
            this.listBoxExisting.Sorted = true;
            this.listBoxExisting.TabIndex = 21;
            this.listBoxExisting.TabStop = false;
            this.listBoxExisting.SelectedIndexChanged += new System.EventHandler(this.listBoxExisting_SelectedIndexChanged);
            this.listBoxExisting.DoubleClick += new System.EventHandler(this.listBoxExisting_DoubleClick);
            // 
            // ultraLabelNew
            // 
            this.ultraLabelNew.CausesValidation = false;
            this.ultraLabelNew.Location = new System.Drawing.Point(23, 90);
            this.ultraLabelNew.Name = "ultraLabelNew";
            this.ultraLabelNew.Size = new System.Drawing.Size(182, 19);
            this.ultraLabelNew.TabIndex = 22;
            this.ultraLabelNew.Text = "New string:";
            // 
            // ultraLabelExisting
            // 
            this.ultraLabelExisting.CausesValidation = false;
            this.ultraLabelExisting.Location = new System.Drawing.Point(23, 164);
            this.ultraLabelExisting.Name = "ultraLabelExisting";
            this.ultraLabelExisting.Size = new System.Drawing.Size(202, 19);
            this.ultraLabelExisting.TabIndex = 23;
            this.ultraLabelExisting.Text = "Existing strings:";
            // 
            // dlgCreateOrSelectStringFromList
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(330, 394);
            this.Controls.Add(this.ultraLabelExisting);
            this.Controls.Add(this.ultraLabelNew);
            this.Controls.Add(this.listBoxExisting);
            this.Controls.Add(this.ultraTextEditorNew);
            this.Controls.Add(this.ultraLabelIntro);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ultraPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgCreateOrSelectStringFromList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create or select a string";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorNew)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public string IntroText {
            set {
                ultraLabelIntro.Text = value; 
            }
        }

        public string SelectedString {
            get {
                return ultraTextEditorNew.Text;
            }
            set {
                ultraTextEditorNew.Text = value;
            }
        }

        public string SelectedStringHeader 
        {
            set { 
                ultraLabelNew.Text = value; 
            }
        }

        public string SelectedStringNullText 
        {
            set { 
                ultraTextEditorNew.NullText = value; 
            }
        }

        public string ListHeader 
        {
            set { 
                ultraLabelExisting.Text = value; 
            }
        }

        public void AddString(string element)
        {
            listBoxExisting.Items.Add(element);
        }

        private void listBoxExisting_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedString = listBoxExisting.Text;
        }

        private void listBoxExisting_DoubleClick(object sender, EventArgs e)
        {
            if(listBoxExisting.SelectedIndex < 0) return;
            SelectedString = listBoxExisting.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
	}
}
