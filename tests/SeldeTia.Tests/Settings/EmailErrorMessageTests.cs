/*
 * Tests that the e-mail error dialog refuses a reply address that is not well formed when contact
 * is requested. The dialog shows an error next to the address field and stays open without a
 * result.
 */
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using SeldeTia.InvalidItem;
using Xunit;

namespace SeldeTia.Tests.Settings
{
    public class EmailErrorMessageTests
    {
        [Fact]
        public void AMalformedReplyAddressIsRejectedWithAMessageAndNothingIsSent()
        {
            using (dlgEmailErrorMessage dialog = new dlgEmailErrorMessage(ErrorSource.Plugin, "error text"))
            {
                // The dialog is shown first so that its controls are live when the checkbox is set
                // and the OK click is performed.
                dialog.Show();
                ((CheckBox)dialog.Controls.Find("ultraCheckEditorContactMe", true)[0]).Checked = true;
                Control address = dialog.Controls.Find("ultraTextEditorEmailAddress", true)[0];
                address.Text = "someone at example.com";

                ((UltraButton)dialog.Controls.Find("ultraButtonOK", true)[0]).PerformClick();

                // The error provider is a private field, read here by reflection, so renaming
                // errorProvider1 in the dialog breaks this test.
                ErrorProvider errors = (ErrorProvider)typeof(dlgEmailErrorMessage)
                    .GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                Assert.Contains("not a well-formed e-mail address", errors.GetError(address));
                // DialogResult stays None, which means the OK click neither accepted nor closed
                // the dialog.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }
    }
}
