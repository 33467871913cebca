namespace SeldeTia.InvalidItem
{
    partial class InvalidItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "callazo.4.life could not load a plugin", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Get support at our website", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Enter license key", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Email to Fabrikam Software support", Infragistics.Win.DefaultableBoolean.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvalidItem));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Copy error message to clipboard", Infragistics.Win.DefaultableBoolean.Default);
            this.ultraLabelError = new Infragistics.Win.Misc.UltraLabel();
            this.linkLabelWebsite = new System.Windows.Forms.LinkLabel();
            this.ultraButtonEnterLicenseKey = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonEmailErrorMessage = new Infragistics.Win.Misc.UltraButton();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraButtonCopyToClipboard = new Infragistics.Win.Misc.UltraButton();
            this.ultraTextEditorErrorMessage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorErrorMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelError
            // 
            this.ultraLabelError.AutoSize = true;
            this.ultraLabelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabelError.Location = new System.Drawing.Point(30, 32);
            this.ultraLabelError.Name = "ultraLabelError";
            this.ultraLabelError.Size = new System.Drawing.Size(123, 21);
            this.ultraLabelError.TabIndex = 4;
            this.ultraLabelError.Text = "Error message";
            ultraToolTipInfo5.ToolTipTextFormatted = resources.GetString("ultraToolTipInfo5.ToolTipTextFormatted");
            ultraToolTipInfo5.ToolTipTitle = "callazo.4.life could not load a plugin";
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraLabelError, ultraToolTipInfo5);
            // 
            // linkLabelWebsite
            // 
            this.linkLabelWebsite.AutoSize = true;
            this.linkLabelWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelWebsite.Location = new System.Drawing.Point(26, 301);
            this.linkLabelWebsite.Name = "linkLabelWebsite";
            this.linkLabelWebsite.Size = new System.Drawing.Size(189, 20);
            this.linkLabelWebsite.TabIndex = 2;
            this.linkLabelWebsite.TabStop = true;
            this.linkLabelWebsite.Text = "www.fabrikam-software.example";
            this.linkLabelWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ultraToolTipInfo4.ToolTipTextFormatted = "If you don\'t want to contact us via email <br/>with the above error message included, <br/>you can follow this link to our website <br/>and and get support there.";
            ultraToolTipInfo4.ToolTipTitle = "Get support at our website";
            this.ultraToolTipManager1.SetUltraToolTip(this.linkLabelWebsite, ultraToolTipInfo4);
            this.linkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ultraButtonEnterLicenseKey
            // 
            this.ultraButtonEnterLicenseKey.Enabled = false;
            this.ultraButtonEnterLicenseKey.Location = new System.Drawing.Point(366, 301);
            this.ultraButtonEnterLicenseKey.Name = "ultraButtonEnterLicenseKey";
            this.ultraButtonEnterLicenseKey.Size = new System.Drawing.Size(135, 30);
            this.ultraButtonEnterLicenseKey.TabIndex = 0;
            this.ultraButtonEnterLicenseKey.Text = "Enter license key...";
            ultraToolTipInfo3.ToolTipTextFormatted = resources.GetString("ultraToolTipInfo3.ToolTipTextFormatted");
            ultraToolTipInfo3.ToolTipTitle = "Enter license key";
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraButtonEnterLicenseKey, ultraToolTipInfo3);
            this.ultraButtonEnterLicenseKey.Click += new System.EventHandler(this.ultraButtonEnterLicenseKey_Click);
            // 
            // ultraButtonEmailErrorMessage
            // 
            this.ultraButtonEmailErrorMessage.Location = new System.Drawing.Point(218, 222);
            this.ultraButtonEmailErrorMessage.Name = "ultraButtonEmailErrorMessage";
            this.ultraButtonEmailErrorMessage.Size = new System.Drawing.Size(156, 30);
            this.ultraButtonEmailErrorMessage.TabIndex = 1;
            this.ultraButtonEmailErrorMessage.Text = "Email error message...";
            ultraToolTipInfo2.ToolTipTextFormatted = resources.GetString("ultraToolTipInfo2.ToolTipTextFormatted");
            ultraToolTipInfo2.ToolTipTitle = "Email to Fabrikam Software support";
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraButtonEmailErrorMessage, ultraToolTipInfo2);
            this.ultraButtonEmailErrorMessage.Click += new System.EventHandler(this.ultraButtonEmailErrorMessage_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.AutoPopDelay = 8000;
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ultraButtonCopyToClipboard
            // 
            this.ultraButtonCopyToClipboard.Location = new System.Drawing.Point(380, 222);
            this.ultraButtonCopyToClipboard.Name = "ultraButtonCopyToClipboard";
            this.ultraButtonCopyToClipboard.Size = new System.Drawing.Size(121, 30);
            this.ultraButtonCopyToClipboard.TabIndex = 3;
            this.ultraButtonCopyToClipboard.Text = "Copy to clipboard";
            ultraToolTipInfo1.ToolTipTextFormatted = "If you click this button, the above error message will be copied <br/>to the Windows clipboard. From there you can paste it into any <br/>kind of text editor or word processor.";
            ultraToolTipInfo1.ToolTipTitle = "Copy error message to clipboard";
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraButtonCopyToClipboard, ultraToolTipInfo1);
            this.ultraButtonCopyToClipboard.Click += new System.EventHandler(this.ultraButtonCopyToClipboard_Click);
            // 
            // ultraTextEditorErrorMessage
            // 
            this.ultraTextEditorErrorMessage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTextEditorErrorMessage.Enabled = false;
            this.ultraTextEditorErrorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditorErrorMessage.Location = new System.Drawing.Point(30, 59);
            this.ultraTextEditorErrorMessage.Multiline = true;
            this.ultraTextEditorErrorMessage.Name = "ultraTextEditorErrorMessage";
            this.ultraTextEditorErrorMessage.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.ultraTextEditorErrorMessage.Size = new System.Drawing.Size(471, 157);
            this.ultraTextEditorErrorMessage.TabIndex = 5;
            this.ultraTextEditorErrorMessage.TabStop = false;
            // 
            // InvalidItem
            // 
            this.CausesValidation = false;
            this.Controls.Add(this.ultraButtonCopyToClipboard);
            this.Controls.Add(this.ultraTextEditorErrorMessage);
            this.Controls.Add(this.ultraButtonEmailErrorMessage);
            this.Controls.Add(this.ultraButtonEnterLicenseKey);
            this.Controls.Add(this.linkLabelWebsite);
            this.Controls.Add(this.ultraLabelError);
            this.Name = "InvalidItem";
            this.Size = new System.Drawing.Size(527, 350);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorErrorMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelError;
        private Infragistics.Win.Misc.UltraButton ultraButtonEnterLicenseKey;
        private Infragistics.Win.Misc.UltraButton ultraButtonEmailErrorMessage;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.LinkLabel linkLabelWebsite;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorErrorMessage;
        private Infragistics.Win.Misc.UltraButton ultraButtonCopyToClipboard;
    }
}
