/*
 * Collects the user's comments and an optional reply address, then mails them with an error text
 * over SMTP to the support address from SettingsManager. The constructor fills the read-only error
 * box. The Send click builds the subject and body, checks the address with the PowerTCP validator
 * when contact is requested, and sends. The Validating and CheckedChanged handlers only keep the
 * ErrorProvider icon beside the address box in step with the check box. They never cancel
 * validation or hold focus.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeTia.AppSettings;
using Dart.PowerTCP.EmailValidation;
using System.Net.Mail;

namespace SeldeTia.InvalidItem
{
    public partial class dlgEmailErrorMessage : Form
    {
        /// <summary>
        /// SMTP server that every send goes through.
        /// </summary>
        private const string emailHost = "mail.fabrikam-software.example";
        /// <summary>
        /// From address used unless the user asked to be contacted and gave an address that passed
        /// validation.
        /// </summary>
        private const string defaultSender = "callazo.4.life@fabrikam-software.example";

        private ErrorSource errorSource;

        public dlgEmailErrorMessage(ErrorSource errorSource, string errorMessage)
        {
            InitializeComponent();

            this.errorSource = errorSource;
            this.ultraTextEditorErrorMessage.Text = errorMessage;
            // Clears the designer's placeholder text so it is not mailed as the user's comments.
            this.ultraTextEditorUserComments.Text = "";
        }

        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            string sbj = "Error Notification: " + errorSource.ToString();
            // For comments "Crashes on open" and error "X", the body is "Crashes on open", a
            // newline, the asterisk line, a newline, then "X".
            string msg = ultraTextEditorUserComments.Text + Environment.NewLine + "************************************" +
                Environment.NewLine + ultraTextEditorErrorMessage.Text;
            string senderAddress = defaultSender;

            if (ultraCheckEditorContactMe.Checked)
            {
                ValidationState vs = this.emailValidator.Validate(this.ultraTextEditorEmailAddress.Text);
                if (null != vs.Exception)
                {
                    errorProvider1.SetError(ultraTextEditorEmailAddress, vs.Exception.Message);
                    // The Send button's DialogResult is OK, so without this reset the form would
                    // close after a rejected address.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                    senderAddress = ultraTextEditorEmailAddress.Text;
            }

            SmtpClient sc = new SmtpClient(emailHost);
            try
            {
                // The send is synchronous, so the form waits until the server accepts the message
                // or the call throws.
                sc.Send(senderAddress, SettingsManager.SupportEmail, sbj, msg);
            }
            catch (Exception ex)
            {
                // A failure is shown and its full exception is appended to the log file instead of
                // propagating. The dialog then still closes with OK.
                MessageBox.Show(SeldeTia.AppSettings.Resources.EmailFailed, SeldeTia.AppSettings.Resources.Product, MessageBoxButtons.OK);
                System.IO.File.AppendAllText(SettingsManager.LogFile, Environment.NewLine + ex.ToString());
            }
            finally
            {
                sc.Dispose();
            }
        }

        private void ultraTextEditorEmailAddress_Validating(object sender, CancelEventArgs e)
        {
            string errorMsg = null;
            // When contact is not requested, the address is not checked and any earlier error icon
            // is cleared.
            if (!this.ultraCheckEditorContactMe.Checked)
            {
                errorProvider1.SetError(((Control)sender), errorMsg);
                return;
            }
            ValidationState vs = this.emailValidator.Validate(this.ultraTextEditorEmailAddress.Text);
            if (null != vs.Exception)
                errorMsg = vs.Exception.Message;

            errorProvider1.SetError(((Control)sender), errorMsg);
        }

        private void ultraCheckEditorContactMe_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.ultraCheckEditorContactMe.Checked)
                errorProvider1.SetError(this.ultraTextEditorEmailAddress, null);
        }
    }
}
