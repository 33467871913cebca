namespace SeldeTia.InvalidItem
{
    partial class dlgEmailErrorMessage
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgEmailErrorMessage));
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraTextEditorErrorMessage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorUserComments = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorEmailAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraCheckEditorContactMe = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelErrorMessage = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelUserComments = new Infragistics.Win.Misc.UltraLabel();
            this.emailValidator = new Dart.PowerTCP.EmailValidation.Validator(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorErrorMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUserComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorEmailAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorContactMe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(434, 503);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(101, 28);
            this.ultraButtonOK.TabIndex = 0;
            this.ultraButtonOK.Text = "Send";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.CausesValidation = false;
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(553, 503);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(101, 28);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraTextEditorErrorMessage
            // 
            this.ultraTextEditorErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorErrorMessage.Location = new System.Drawing.Point(12, 44);
            this.ultraTextEditorErrorMessage.Multiline = true;
            this.ultraTextEditorErrorMessage.Name = "ultraTextEditorErrorMessage";
            this.ultraTextEditorErrorMessage.ReadOnly = true;
            this.ultraTextEditorErrorMessage.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.ultraTextEditorErrorMessage.Size = new System.Drawing.Size(642, 157);
            this.ultraTextEditorErrorMessage.TabIndex = 2;
            this.ultraTextEditorErrorMessage.Text = "Error message";
            // 
            // ultraTextEditorUserComments
            // 
            this.ultraTextEditorUserComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorUserComments.Location = new System.Drawing.Point(12, 245);
            this.ultraTextEditorUserComments.Multiline = true;
            this.ultraTextEditorUserComments.Name = "ultraTextEditorUserComments";
            this.ultraTextEditorUserComments.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.ultraTextEditorUserComments.Size = new System.Drawing.Size(642, 157);
            this.ultraTextEditorUserComments.TabIndex = 3;
            this.ultraTextEditorUserComments.Text = "Your comments";
            // 
            // ultraTextEditorEmailAddress
            // 
            this.ultraTextEditorEmailAddress.Location = new System.Drawing.Point(12, 459);
            this.ultraTextEditorEmailAddress.Name = "ultraTextEditorEmailAddress";
            this.ultraTextEditorEmailAddress.Size = new System.Drawing.Size(264, 24);
            this.ultraTextEditorEmailAddress.TabIndex = 4;
            this.ultraTextEditorEmailAddress.Text = "Email address";
            this.ultraTextEditorEmailAddress.Validating += new System.ComponentModel.CancelEventHandler(this.ultraTextEditorEmailAddress_Validating);
            // 
            // ultraCheckEditorContactMe
            // 
            this.ultraCheckEditorContactMe.Location = new System.Drawing.Point(12, 433);
            this.ultraCheckEditorContactMe.Name = "ultraCheckEditorContactMe";
            this.ultraCheckEditorContactMe.Size = new System.Drawing.Size(220, 20);
            this.ultraCheckEditorContactMe.TabIndex = 6;
            this.ultraCheckEditorContactMe.Text = "Contact me at this email address:";
            this.ultraCheckEditorContactMe.CheckedChanged += new System.EventHandler(this.ultraCheckEditorContactMe_CheckedChanged);
            // 
            // ultraLabelErrorMessage
            // 
            this.ultraLabelErrorMessage.AutoSize = true;
            this.ultraLabelErrorMessage.Location = new System.Drawing.Point(12, 21);
            this.ultraLabelErrorMessage.Name = "ultraLabelErrorMessage";
            this.ultraLabelErrorMessage.Size = new System.Drawing.Size(154, 17);
            this.ultraLabelErrorMessage.TabIndex = 7;
            this.ultraLabelErrorMessage.Text = "Error message to be sent";
            // 
            // ultraLabelUserComments
            // 
            this.ultraLabelUserComments.AutoSize = true;
            this.ultraLabelUserComments.Location = new System.Drawing.Point(12, 222);
            this.ultraLabelUserComments.Name = "ultraLabelUserComments";
            this.ultraLabelUserComments.Size = new System.Drawing.Size(98, 17);
            this.ultraLabelUserComments.TabIndex = 8;
            this.ultraLabelUserComments.Text = "Your comments";
            // 
            // emailValidator
            // 
            this.emailValidator.BlackList = ((System.Collections.Specialized.StringCollection)(resources.GetObject("emailValidator.BlackList")));
            this.emailValidator.Smtp.Client = "";
            this.emailValidator.Smtp.ConnectTimeout = 10000;
            this.emailValidator.Smtp.HelloName = "DEV-WORKSTATION";
            this.emailValidator.Smtp.MailFrom = "";
            this.emailValidator.Smtp.ReceiveTimeout = 35000;
            this.emailValidator.Smtp.SendTimeout = 5000;
            this.emailValidator.SynchronizingObject = null;
            this.emailValidator.ValidationLevel = Dart.PowerTCP.EmailValidation.ValidationLevel.DomainPlus;
            this.emailValidator.WhiteList = ((System.Collections.Specialized.StringCollection)(resources.GetObject("emailValidator.WhiteList")));
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // dlgEmailErrorMessage
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButtonCancel;
            this.ClientSize = new System.Drawing.Size(666, 543);
            this.Controls.Add(this.ultraLabelUserComments);
            this.Controls.Add(this.ultraLabelErrorMessage);
            this.Controls.Add(this.ultraCheckEditorContactMe);
            this.Controls.Add(this.ultraTextEditorEmailAddress);
            this.Controls.Add(this.ultraTextEditorUserComments);
            this.Controls.Add(this.ultraTextEditorErrorMessage);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgEmailErrorMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Error Message to Support";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorErrorMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUserComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorEmailAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorContactMe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorErrorMessage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorUserComments;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorEmailAddress;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorContactMe;
        private Infragistics.Win.Misc.UltraLabel ultraLabelErrorMessage;
        private Infragistics.Win.Misc.UltraLabel ultraLabelUserComments;
        private Dart.PowerTCP.EmailValidation.Validator emailValidator;
        private System.Windows.Forms.ErrorProvider errorProvider1;

    }
}
