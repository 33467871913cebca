/*
 * Drives the program's dialogs through DialogUser on a fresh journal file created from the DAL's
 * template. The journal is opened with the connection string from SettingsManager. Logon wraps
 * Journal.RegisterUser, and Controller hands dialogs a proxy that answers only ActiveJournal and
 * ActiveUser (the owner). The tests fill controls, click buttons and answer nested dialogs from
 * inside DialogUser.Run, then check the dialog's properties or re-read users from the journal.
 * Some tests change the shared SettingsManager.UserSettings and put values back afterwards, since
 * those settings outlive a single test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SeldeTia.AppSettings;
using SeldeTia.BLL;
using SeldeTia.Crypto;
using SeldeTia.DAL.Jet;
using SeldeTia.Dialogs;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using Xunit;
using Plugins = SeldeTia.PluginManager.PluginManager;

namespace SeldeTia.Tests.Dialogs
{
    /// <summary>
    /// Each test drives dialogs as a user would (see DialogUser) on a new journal created from the
    /// schema shipped with the DAL, which holds the owner "Owner" without a password.
    /// </summary>
    public class DialogsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));
        private readonly string path;
        private readonly Journal journal;

        public DialogsTests()
        {
            Directory.CreateDirectory(folder);
            path = Path.Combine(folder, "My Journal.iwr");
            JournalTemplate.CreateJournal(path);
            // The Data Source part is appended to the provider settings kept by SettingsManager.
            journal = new Journal(SettingsManager.ConnectionString + ";Data Source=" + path);
        }

        public void Dispose()
        {
            journal.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>The user the journal logs on with that name and (encrypted) password, or null.</summary>
        private UserInfo Logon(string userName, string password)
        {
            return journal.RegisterUser(userName, password);
        }

        private IController Controller()
        {
            // Any dialog call on the controller other than ActiveJournal or ActiveUser throws
            // NotSupportedException, so dialogs tested with it may use only those two.
            return ControllerOf.Make(journal, Logon("Owner", ""));
        }

        private static DataGridViewCell Cell(DataGridView view, int row, string column)
        {
            // Grid columns are found by the key of the UltraGridColumn kept in each view column's
            // Tag, not by the column's index or header.
            return view.Rows[row].Cells[view.Columns.Cast<DataGridViewColumn>().Single(c => ((UltraGridColumn)c.Tag).Key == column).Index];
        }

        /// <summary>Clicks a cell of the grid's first (users) or second (their settings) band.</summary>
        private static void Activate(DataGridView view, int row, string column)
        {
            view.CurrentCell = Cell(view, row, column);
            // DoEvents lets the grid process the cell change, such as committing a row or showing
            // its band, before the test goes on.
            Application.DoEvents();
        }

        [Fact]
        public void LogonListsTheUsers_PreselectsTheOnlyOne_AndGivesItsNameAndEncryptedPassword()
        {
            dlgLogon dlg = new dlgLogon(path);
            string[] listed = null;
            Assert.Equal(DialogResult.OK, DialogUser.Run(dlg, () =>
            {
                listed = ((UltraCombo)DialogUser.Find(dlg, "ultraComboUserName")).Items.Cast<string>().ToArray();
                DialogUser.Find(dlg, "TextEditorPassword").Text = "secret";
                DialogUser.Click(dlg, "ButtonOK");
            }));
            Assert.Equal(new[] { "Owner" }, listed);
            Assert.Equal("Owner", dlg.User);
            // The dialog returns the password encrypted with TripleDES, so the test compares it
            // with its own encryption of the typed text.
            Assert.Equal(new PDSASymmetric(PDSASymmetric.PDSAEncryptionType.TripleDES).Encrypt("secret"), dlg.Password);
        }

        [Fact]
        public void UserAdministrationAddsAUserWithLevelAndSettings_ThatTheJournalKeeps()
        {
            dlgAdminUsers dlg = new dlgAdminUsers(Controller());
            DialogUser.Run(dlg, () =>
            {
                UltraGrid grid = (UltraGrid)DialogUser.Find(dlg, "ultraGrid1");
                // Child 0 shows the users band and child 2 shows the settings band of the selected
                // user.
                DataGridView users = (DataGridView)grid.Controls[0], settings = (DataGridView)grid.Controls[2];
                int bob = users.Rows.Add(); // typing into the add-row
                Cell(users, bob, "UserName").Value = "bob";
                Cell(users, bob, "AccessLevel").Value = "Write";
                // Moving to another row first makes the grid commit bob's new row before returning
                // to it.
                Activate(users, 0, "Email");
                Activate(users, bob, "UserName"); // shows bob's (empty) settings band
                int row = settings.Rows.Add();
                Cell(settings, row, "DefaultTopic").Value = "Work";
                Cell(settings, row, "DefaultInfoType").Value = "Notes";
                DialogUser.Click(dlg, "ultraButtonOK");
            });
            // bob gets an empty password, so Logon with an empty password finds him.
            UserInfo added = Logon("bob", "");
            Assert.Equal(AccessLevel.Write, added.AccessLevel);
            Assert.Equal("Work", added.DefaultTopic);
            Assert.Equal("Notes", added.DefaultInfoType);
            // The default item type was never entered in the dialog, yet bob's settings hold the
            // default plugin's type.
            Assert.Equal(Plugins.GetDefaultItemGuid(), added.DefaultItemType);
        }

        [Fact]
        public void UserAdministrationRefusesAnInvalidEmailAddress_WhenValidationIsOn()
        {
            // These settings are shared, so the finally block below turns validation off again
            // even if the test fails.
            UserSettings settings = SettingsManager.UserSettings;
            settings.UserEmailValidation = true;
            settings.EmailValidationTypeIndex = 0; // syntax
            string refusal = null;
            try
            {
                dlgAdminUsers dlg = new dlgAdminUsers(Controller());
                DialogUser.Run(dlg, () =>
                {
                    UltraGridCell email = ((UltraGrid)DialogUser.Find(dlg, "ultraGrid1")).Rows[0].Cells["Email"];
                    // The answer is registered before the invalid value is set, because the
                    // refusal opens a modal message box that would otherwise block.
                    DialogUser.Answer("MessageBoxForm", box => refusal = box.Text);
                    email.Value = "owner at home";
                    // The refused value is cleared from the cell rather than kept.
                    Assert.Equal("", email.Text);
                    email.Value = "owner@example.com";
                    DialogUser.Click(dlg, "ultraButtonOK");
                });
            }
            finally
            {
                settings.UserEmailValidation = false;
            }
            Assert.Equal("Not a valid email address", refusal);
            // The valid address reached the journal once OK was clicked.
            Assert.Equal("owner@example.com", Logon("Owner", "").Email);
        }

        [Fact]
        public void ChangedPasswordIsAcceptedByLogon_AndTwoDifferentEntriesAreRefused()
        {
            dlgAdminUsers admin = new dlgAdminUsers(Controller());
            bool stayedOpen = false;
            DialogUser.Run(admin, () =>
            {
                UltraGrid grid = (UltraGrid)DialogUser.Find(admin, "ultraGrid1");
                Activate((DataGridView)grid.Controls[0], 0, "UserName");
                // Registered before the click on the change-password button, since that click
                // blocks until the modal dialog closes.
                DialogUser.Answer("dlgChangePassword", dlg =>
                {
                    DialogUser.Find(dlg, "TextEditorNewPassword").Text = "pass word";
                    DialogUser.Find(dlg, "TextEditorConfirmPassword").Text = "pass wort";
                    DialogUser.Click(dlg, "ButtonOK");
                    // Two different entries leave the dialog open, so the second, matching entry
                    // can still be accepted.
                    stayedOpen = dlg.Visible;
                    DialogUser.Find(dlg, "TextEditorConfirmPassword").Text = "pass word";
                    DialogUser.Click(dlg, "ButtonOK");
                });
                DialogUser.Click(admin, "ultraButtonChangePassword");
                DialogUser.Click(admin, "ultraButtonOK");
            });
            Assert.True(stayedOpen);
            // The empty password no longer logs on, so the new password was stored.
            Assert.Null(Logon("Owner", ""));

            dlgLogon logon = new dlgLogon(path);
            DialogUser.Run(logon, () =>
            {
                DialogUser.Find(logon, "TextEditorPassword").Text = "pass word";
                DialogUser.Click(logon, "ButtonOK");
            });
            // logon.Password is already in the encrypted form RegisterUser accepts, so the logon
            // dialog's output logs on directly.
            Assert.Equal("Owner", Logon(logon.User, logon.Password).UserName);
        }

        [Fact]
        public void OptionsShowTheSettings_AndReturnTheChosenAutoSaveAndValidation()
        {
            UserSettings settings = SettingsManager.UserSettings;
            settings.AutoSave = false;
            settings.EmailValidationTypeIndex = 2;
            dlgOptions dlg = new dlgOptions();
            int shownValidation = -1;
            DialogUser.Run(dlg, () =>
            {
                UltraOptionSet validation = (UltraOptionSet)DialogUser.Find(dlg, "ultraOptionSetEmailValidation");
                // Read before any change, this shows the dialog opened with the stored index 2.
                shownValidation = validation.CheckedIndex;
                ((UltraCheckEditor)DialogUser.Find(dlg, "ultraCheckEditorAutoSave")).Checked = true;
                ((UltraComboEditor)DialogUser.Find(dlg, "ultraComboEditorAutoSave")).Value = 15;
                ((UltraCheckEditor)DialogUser.Find(dlg, "ultraCheckEditorEmail")).Checked = true;
                validation.CheckedIndex = 1;
                DialogUser.Click(dlg, "ultraButtonOK");
            });
            // The shared settings are put back before the asserts. Settings now hold index 0 while
            // the dialog reports 1, so its properties reflect the choices made in it, not the
            // current settings.
            settings.AutoSave = true;
            settings.EmailValidationTypeIndex = 0;
            Assert.Equal(2, shownValidation);
            Assert.Equal(CheckState.Checked, dlg.AutoSave);
            Assert.Equal(15, dlg.AutoSaveInterval);
            ((UltraComboEditor)DialogUser.Find(dlg, "ultraComboEditorAutoSave")).Value = "12";   // typed, not in the list
            // Text typed outside the list is parsed into the interval too.
            Assert.Equal(12, dlg.AutoSaveInterval);
            Assert.Equal(CheckState.Checked, dlg.UserEmailValidation);
            Assert.Equal(1, dlg.EmailValidationTypeIndex); // DNS lookup
        }

        [Fact]
        public void ErrorLogViewerShowsTheLogFilesText()
        {
            // A unique line, so the assert cannot match text already in the log file.
            string entry = "Failure " + Guid.NewGuid();
            File.AppendAllText(SettingsManager.LogFile, entry + Environment.NewLine);
            dlgOptions options = new dlgOptions();
            string shown = null;
            DialogUser.Run(options, () =>
            {
                // Registered before the button click, which shows the viewer modally; the viewer's
                // text is read while it is open.
                DialogUser.Answer("dlgViewErrorLog", viewer => shown = ((dlgViewErrorLog)viewer).ultraTextEditor1.Text);
                DialogUser.Click(options, "ultraButtonViewLog");
            });
            Assert.Contains(entry, shown);
        }

        [Fact]
        public void NewItemReturnsDateTimeTopicInfoTypeAndItemType_AndAnEmptyTopicIsRefused()
        {
            DateTime day = new DateTime(2024, 3, 4);
            string itemType = Plugins.PrettyNameFromItemType(Plugins.GetDefaultItemGuid());
            Func<string, dlgNewItem> create = topic =>
            {
                dlgNewItem dlg = new dlgNewItem(journal, Logon("Owner", ""), day);
                Assert.Equal(DialogResult.OK, DialogUser.Run(dlg, () =>
                {
                    DialogUser.Find(dlg, "ComboEditorTopic").Text = topic;
                    DialogUser.Find(dlg, "MaskedEditTime").Text = "14:30";
                    // The item type list shows pretty names, so the default type's pretty name
                    // selects it.
                    DialogUser.Find(dlg, "ComboEditorItemType").Text = itemType;
                    DialogUser.Click(dlg, "ButtonOK");
                }));
                return dlg;
            };
            dlgNewItem chosen = create("Travel");
            Assert.Equal(day, chosen.Date);
            Assert.Equal(new TimeSpan(14, 30, 0), chosen.Time.TimeOfDay);
            Assert.Equal("Travel", chosen.Topic);
            // No info type was entered, so the owner's default fills it.
            Assert.Equal("Notes", chosen.InfoType); // the owner's default
            Assert.Equal(itemType, chosen.ItemType);

            // the controller makes the item from the choices, which it refuses without a topic
            dlgNewItem empty = create("");
            Assert.Throws<InvalidItemException>(() => new ItemInfo(empty.Date.Date + empty.Time.TimeOfDay, empty.Topic,
                empty.InfoType, Plugins.ItemTypeFromPrettyName(empty.ItemType), DateTime.Now, DateTime.Now, Guid.NewGuid()));
        }

        [Fact]
        public void RestoreListsTheBackupLog_AndReturnsTheChosenBackup()
        {
            UserInfo owner = Logon("Owner", "");
            journal.BackupDatabase(Path.Combine(folder, "first.iwr"), "first", owner);
            journal.BackupDatabase(Path.Combine(folder, "second.iwr"), "second", owner);

            dlgRestoreJournal dlg = new dlgRestoreJournal(journal.BackupLog);
            // Starts true so that the assert below fails if the dialog never reads the button.
            bool restoreAtFirst = true;
            int listed = 0;
            Assert.Equal(DialogResult.OK, DialogUser.Run(dlg, () =>
            {
                UltraGrid backups = (UltraGrid)DialogUser.Find(dlg, "ultraGridBackup");
                listed = backups.Rows.Count;
                // OK starts disabled and is enabled only once a backup is selected.
                restoreAtFirst = DialogUser.Find(dlg, "ultraButtonOK").Enabled;
                DataGridView view = (DataGridView)backups.Controls[0];
                // The row is picked by its comment cell, "second", rather than by position.
                view.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => "second".Equals(c.Value))).Selected = true;
                DialogUser.Click(dlg, "ultraButtonOK");
            }));
            Assert.Equal(2, listed);
            Assert.False(restoreAtFirst);
            Assert.Equal(Path.Combine(folder, "second.iwr"), dlg.SelectedBackup);
            // The test never touches this option, so the dialog's default is to back up the active
            // journal before restoring.
            Assert.True(dlg.BackupActiveJournal);
        }
    }
}
