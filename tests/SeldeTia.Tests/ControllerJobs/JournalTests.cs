/*
 * Tests of opening, closing, backing up, restoring, logon and user administration, driven through
 * the same ProgramUnderTest harness as the item tests. Each one makes a journal logged on as Owner
 * and then closes it, reopens it, or changes users. Dialog answers are queued before the command
 * or OpenJournal call that shows the dialog. The assertions check the event log, the controller's
 * names and access level, and the ticket that the controller passes through SetTicket.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SeldeTia.Controller;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using Xunit;

namespace SeldeTia.Tests.ControllerJobs
{
    // The journal's life cycle, logon and users, driven as the main window drives the controller.
    public class JournalTests
    {
        /// <summary>
        /// Grid columns are matched by the Key of the UltraGridColumn stored in their Tag. Single
        /// throws if no column, or more than one, has that key.
        /// </summary>
        static DataGridViewCell Cell(DataGridView view, int row, string column)
        {
            return view.Rows[row].Cells[view.Columns.Cast<DataGridViewColumn>().Single(c => ((global::Infragistics.Win.UltraWinGrid.UltraGridColumn)c.Tag).Key == column).Index];
        }

        [Fact]
        public void NewJournal_IsLoggedOnToAsItsOwner()
        {
            using (var p = new ProgramUnderTest())
            {
                // Before any journal is opened, the name is empty and there is no content.
                Assert.Equal("", p.Controller.JournalName);
                Assert.Empty(p.Controller.GetJournalContent());

                string path = p.NewJournal();

                Assert.True(File.Exists(path));
                Assert.True(p.Controller.IsUserLoggedOn);
                // Opening is reported before logon completes, so JournalOpenNoUser comes first and
                // JournalOpened follows.
                Assert.Equal(new[] { "JournalOpenNoUser", "JournalOpened" }, p.Events);
                Assert.Equal("journal", p.Controller.JournalName);
                Assert.Equal(path, p.Controller.JournalPathAndName);
                Assert.Equal("Owner", p.Controller.UserName);
                Assert.Equal(UserAccess.owner, p.Controller.UserAccess);
                // A logon hands the harness a ticket through SetTicket, which replaces the initial
                // -1.
                Assert.True(p.Ticket >= 0);
            }
        }

        [Fact]
        public void WrongPassword_LeavesTheJournalWithoutUser_AndASecondOpenIsRefused()
        {
            using (var p = new ProgramUnderTest())
            {
                string path = p.NewJournal();
                p.Do("CloseJournal");
                p.Events.Clear();

                // The wrong password is followed by OK on the "Failed Login" message.
                p.Dialogs.Logon("Owner", "wrong").Press("OK");
                Assert.Equal(LogonState.LogonFailed, p.Controller.OpenJournal(path));

                Assert.Contains("Failed Login", p.Dialogs.Shown);
                // The journal opens but no user logs on, so JournalOpened is never raised.
                Assert.Equal(new[] { "JournalOpenNoUser" }, p.Events);
                Assert.True(p.Controller.IsJournalOpen);
                Assert.False(p.Controller.IsUserLoggedOn);
                // No logon took place, so the ticket stays at -1, the value that the earlier close
                // set.
                Assert.Equal(-1, p.Ticket);
                // The journal is still open, so opening it a second time is refused.
                Assert.Throws<MultipleOpenJournalsException>(() => p.Controller.OpenJournal(path));
            }
        }

        [Fact]
        public void CloseJournal_RaisesJournalClosed_AndEmptiesTheNames()
        {
            using (var p = new ProgramUnderTest())
            {
                string path = p.NewJournal();
                p.CreateItem(new DateTime(2026, 3, 2), "Work", "Notes");
                p.Events.Clear();

                p.Do("CloseJournal");

                // Open items are closed before the journal reports that it is closed.
                Assert.Equal(new[] { "ItemClosed Work", "JournalClosed" }, p.Events);
                Assert.Equal("", p.Controller.JournalName);
                Assert.Equal("", p.Controller.JournalPathAndName);
                Assert.Equal("", p.Controller.UserName);
                Assert.Equal(UserAccess.none, p.Controller.UserAccess);
                Assert.Empty(p.Controller.GetJournalContent());
                // Closing the journal takes the ticket back to -1.
                Assert.Equal(-1, p.Ticket);
                // A missing file gives a state result and not an exception.
                Assert.Equal(LogonState.FileDoesNotExist, p.Controller.OpenJournal(path + ".missing"));
                // With nothing open, a second close throws.
                Assert.Throws<NoOpenJournalException>(() => p.Do("CloseJournal"));
            }
        }

        [Fact]
        public void BackupThenRestore_BringsBackAnItemDeletedInBetween()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(new DateTime(2026, 3, 2), "Work", "Notes");
                p.Dialogs.FileName(Path.Combine(p.Folder, "backup1.accdb"));
                p.Do("BackupJournal");
                // "Yes" confirms the deletion that follows.
                p.Dialogs.Press("Yes");
                p.Do("DeleteActiveItem");
                Assert.Empty(p.Controller.GetJournalContent());

                // The answer selects the first backup in the grid, turns off the backup taken
                // before restoring, and presses Restore. The queued logon then answers the logon
                // that follows the restore.
                p.Dialogs.Answer(f =>
                {
                    var grid = DialogAnswers.Find<global::Infragistics.Win.UltraWinGrid.UltraGrid>(f, "ultraGridBackup");
                    ((DataGridView)grid.Controls[0]).Rows[0].Selected = true;
                    DialogAnswers.Find<global::Infragistics.Win.UltraWinEditors.UltraCheckEditor>(f, "ultraCheckEditorBackupFirst").Checked = false;
                    DialogAnswers.Press(f, "Restore");
                }).Logon("Owner", "");
                p.Do("RestoreJournal");

                Assert.True(p.Controller.IsUserLoggedOn);
                Assert.Equal("Work", p.Controller.GetJournalContent().Single().Topic);
            }
        }

        [Fact]
        public void UserAddedInAdministration_LogsOnWithItsLevel_AndIsRefusedWhatItsLevelDoesNotAllow()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                // The owner's ticket is kept so it can be tried again after another user logs on.
                int ownerTicket = p.Ticket;
                p.Dialogs.Answer(f =>
                {
                    // typed into the add-rows of the users and of the new user's settings
                    var grid = DialogAnswers.Find<global::Infragistics.Win.UltraWinGrid.UltraGrid>(f, "ultraGrid1");
                    // The users grid and the settings grid are child controls at positions 0 and
                    // 2.
                    DataGridView users = (DataGridView)grid.Controls[0], settings = (DataGridView)grid.Controls[2];
                    int reader = users.Rows.Add();
                    Cell(users, reader, "UserName").Value = "Reader";
                    Cell(users, reader, "AccessLevel").Value = "Read";
                    // The current cell moves to another row and back again, with messages pumped
                    // each time. This leaves the new user's row current when its settings row is
                    // added.
                    users.CurrentCell = Cell(users, 0, "Email");
                    Application.DoEvents();
                    users.CurrentCell = Cell(users, reader, "UserName");
                    Application.DoEvents();
                    int row = settings.Rows.Add();
                    Cell(settings, row, "DefaultTopic").Value = "Work";
                    Cell(settings, row, "DefaultInfoType").Value = "Notes";
                    DialogAnswers.Press(f, "Close");
                });
                p.Do("Users");

                p.Dialogs.Logon("Reader", "");
                p.Do("Logon");

                Assert.Equal("Reader", p.Controller.UserName);
                Assert.Equal(UserAccess.readOnly, p.Controller.UserAccess);
                // The new logon issues a new ticket.
                Assert.NotEqual(ownerTicket, p.Ticket);
                // The read-only level refuses item creation.
                Assert.Throws<ActionNotAllowedException>(() => p.Do("CreateItem"));
                // The owner's earlier ticket is no longer accepted.
                Assert.Throws<ActionNotAllowedException>(() => p.Controller.DoCommand(ownerTicket, "NavigateIgnore"));
                // Navigation options are allowed for the current ticket even at the read-only
                // level.
                p.Do("NavigateIgnore");
                Assert.Equal(NavigationOption.Ignore, p.Controller.NavigationOption);
            }
        }
    }
}
