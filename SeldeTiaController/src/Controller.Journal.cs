using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.ApplicationBlocks.ExceptionManagement;

using SeldeTia.AppSettings;
using SeldeTia.BLL;
using SeldeTia.DAL.Jet;
using SeldeTia.Dialogs;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	/// <summary>
	/// The journal's life cycle (new, open, close, save, save as, backup, restore), the logon of
	/// its users, user administration and the program options.
	/// </summary>
	public partial class Controller
	{
		private const string JournalFileFilter = "Journals (*.accdb)|*.accdb|All files (*.*)|*.*";

		#region Open and logon

		/// <summary>
		/// Creates a journal file from the shipped schema, with its owner, and logs on to it.
		/// </summary>
		private void NewJournal()
		{
			if (this.activeJournal != null)
			{
				throw new MultipleOpenJournalsException();
			}
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = JournalFileFilter;
				dlg.DefaultExt = "accdb";
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// the dialog has asked whether an existing file may be replaced
				if (File.Exists(dlg.FileName))
				{
					File.Delete(dlg.FileName);
				}
				JournalTemplate.CreateJournal(dlg.FileName);
				this.OpenJournal(dlg.FileName);
			}
		}

		private void OpenJournal()
		{
			if (this.activeJournal != null)
			{
				throw new MultipleOpenJournalsException();
			}
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = JournalFileFilter;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.OpenJournal(dlg.FileName);
				}
			}
		}

		/// <summary>
		/// Opens the journal file and asks for a logon. A journal whose logon was cancelled or
		/// failed stays open without a user (JournalOpenNoUser); a logon raises JournalOpened.
		/// </summary>
		/// <exception cref="MultipleOpenJournalsException">A journal is open already.</exception>
		public LogonState OpenJournal(string journalPathAndName)
		{
			if (this.activeJournal != null)
			{
				throw new MultipleOpenJournalsException();
			}
			if (!File.Exists(journalPathAndName))
			{
				return LogonState.FileDoesNotExist;
			}

			try
			{
				this.activeJournal = this.OpenJournalFile(journalPathAndName);
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
				this.activeJournal = null;
				MessageBox.Show(Resources.FAIL_OPEN_JOURNAL_MESSAGE, Resources.FAIL_LOGON_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return LogonState.LogonFailed;
			}

			if (JournalOpenNoUser != null) JournalOpenNoUser();

			return this.LogonUser();
		}

		private Journal OpenJournalFile(string journalPathAndName)
		{
			return new Journal(SettingsManager.ConnectionString + ";Data Source=" + journalPathAndName);
		}

		/// <summary>Log on as another user; a failed or cancelled logon keeps the present one.</summary>
		private void Logon()
		{
			this.LogonUser();
		}

		/// <summary>
		/// Asks for a new logon while the main window is locked. Even the same user gets a new
		/// ticket, which tells the command requester to show the window again.
		/// </summary>
		/// <returns>The new ticket, or the old one when nobody logged on.</returns>
		public int ReLogon(int oldCallerID)
		{
			if (this.activeJournal == null || this.isLogonInProgress)
			{
				return oldCallerID;
			}
			return this.LogonUser() == LogonState.LoggedOn ? this.accessManager.CallerID : oldCallerID;
		}

		/// <summary>Shows the logon dialog of the open journal and logs on the user it names.</summary>
		private LogonState LogonUser()
		{
			this.isLogonInProgress = true;
			try
			{
				using (dlgLogon dlg = new dlgLogon(this.activeJournal.JournalPath))
				{
					if (dlg.ShowDialog() != DialogResult.OK)
					{
						return LogonState.UserCanceled;
					}
					string refusal;
					UserInfo user = this.ValidateUser(dlg.User, dlg.Password, out refusal);
					if (user == null)
					{
						MessageBox.Show(refusal, Resources.FAIL_LOGON_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return LogonState.LogonFailed;
					}
					this.SetActiveUser(user);
					return LogonState.LoggedOn;
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(new LogOnException(ex));
				MessageBox.Show(Resources.LOGON_EXCEPTION, Resources.FAIL_LOGON_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return LogonState.LogonFailed;
			}
			finally
			{
				this.isLogonInProgress = false;
			}
		}

		/// <summary>
		/// Finds the user of the open journal with this name and (encrypted) password.
		/// </summary>
		/// <returns>The user with the settings, or null.</returns>
		public UserInfo ValidateUser(string userName, string passWord)
		{
			string refusal;
			return this.ValidateUser(userName, passWord, out refusal);
		}

		private UserInfo ValidateUser(string userName, string passWord, out string refusal)
		{
			this.CheckJournalOpen();
			refusal = Resources.INVALID_USER;
			UserTableInfo row = Array.Find(this.activeJournal.UserTableInfo, u => u.UserName == userName);
			if (row == null)
			{
				return null;
			}
			if (row.EncryptedPassword != (passWord ?? string.Empty))
			{
				refusal = Resources.INVALID_PASSWORD;
				return null;
			}
			return this.activeJournal.RegisterUser(userName, passWord ?? string.Empty);
		}

		/// <summary>
		/// Makes the user the active one: its level goes to the access manager and a new ticket to
		/// the command requesters; then the options and JournalOpened are raised.
		/// </summary>
		private void SetActiveUser(UserInfo user)
		{
			this.activeUser = user;
			this.accessManager.AccessLevel = user.AccessLevel;
			this.accessManager.CallerID = ++this.lastTicket;
			this.navigationOption = user.NavigationOption;
			this.browseOption = user.BrowseOption;
			this.RaiseNavigationOptionChanged();
			this.RaiseBrowseOptionChanged();

			if (JournalOpened != null) JournalOpened();
		}

		#endregion

		#region Close and save

		/// <summary>
		/// Saves the modified open items (for users who may write), closes every item and the
		/// journal, ends the logon and raises JournalClosed.
		/// </summary>
		public void CloseJournal()
		{
			if (this.activeJournal == null)
			{
				return;
			}
			this.isClosing = true;
			try
			{
				this.SaveItemCollection(new ItemInfoFilter());
				foreach (JournalItem jitem in this.workArea.GetJournalItems())
				{
					ItemInfo iinfo = jitem.GetItemInfoCopy();
					this.workArea.CloseItem(iinfo);
					this.RaiseItemClosed(iinfo);
				}
				this.activeJournal.Close();
			}
			finally
			{
				this.activeJournal = null;
				this.activeUser = null;
				this.accessManager.AccessLevel = AccessLevel.None;
				this.accessManager.CallerID = -1;
				this.isClosing = false;
			}
			if (JournalClosed != null) JournalClosed();
		}

		private void SaveJournal()
		{
			this.SaveItemCollection(new ItemInfoFilter());
			this.activeJournal.UpdateDatabase();
		}

		private void SaveJournalAs()
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = JournalFileFilter;
				dlg.DefaultExt = "accdb";
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				this.SaveJournal();
				if (File.Exists(dlg.FileName))
				{
					File.Delete(dlg.FileName);
				}
				this.activeJournal.SaveDatabaseAs(dlg.FileName);
			}
		}

		#endregion

		#region Backup and restore

		/// <summary>
		/// Saves the journal and copies it to a file the user chooses (in the journal's backup
		/// folder by default); the journal's backup log records the copy.
		/// </summary>
		private void BackupJournal()
		{
			this.SaveJournal();
			string folder = this.activeJournal.LastGoodBackupPath;
			Directory.CreateDirectory(folder);
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.InitialDirectory = folder;
				dlg.FileName = this.JournalName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + Path.GetExtension(this.JournalPathAndName);
				dlg.Filter = JournalFileFilter;
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				if (File.Exists(dlg.FileName))
				{
					File.Delete(dlg.FileName);
				}
				this.activeJournal.BackupDatabase(dlg.FileName, string.Empty, this.activeUser);
			}
		}

		/// <summary>
		/// Replaces the journal by a backup from its log (after a backup of the present state when
		/// the user asks for it), then opens it again with a new logon.
		/// </summary>
		private void RestoreJournal()
		{
			string backup;
			using (dlgRestoreJournal dlg = new dlgRestoreJournal(this.activeJournal.BackupLog))
			{
				if (dlg.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dlg.SelectedBackup))
				{
					return;
				}
				backup = dlg.SelectedBackup;
				if (dlg.BackupActiveJournal)
				{
					this.BackupJournal();
				}
			}
			if (!File.Exists(backup))
			{
				throw new FileNotFoundException(backup);
			}

			string path = this.JournalPathAndName;
			this.CloseJournal();
			File.Copy(backup, path, true);
			File.Delete(path + "-journal");
			this.OpenJournal(path);
		}

		#endregion

		#region Users and options

		/// <summary>User administration; afterwards the active user's defaults are read again.</summary>
		private void ShowUsers()
		{
			using (dlgAdminUsers dlg = new dlgAdminUsers(this))
			{
				dlg.ShowDialog();
			}
			UserTableInfo row = Array.Find(this.activeJournal.UserTableInfo, u => u.UserName == this.activeUser.UserName);
			UserInfo user = row == null ? null : this.activeJournal.RegisterUser(row.UserName, row.EncryptedPassword);
			if (user != null)
			{
				user.NavigationOption = this.navigationOption;
				user.BrowseOption = this.browseOption;
				user.AccessLevel = this.activeUser.AccessLevel;
				this.activeUser = user;
			}
		}

		/// <summary>
		/// The options dialog; its choices go to the user settings, then AutoSaveIntervalChanged.
		/// </summary>
		private void ShowOptions()
		{
			using (dlgOptions dlg = new dlgOptions())
			{
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				UserSettings settings = SettingsManager.UserSettings;
				settings.AutoSaveCheck = dlg.AutoSave;
				if (dlg.AutoSaveInterval >= 0)
				{
					settings.AutoSaveInterval = dlg.AutoSaveInterval;
				}
				settings.UserEmailValidationCheck = dlg.UserEmailValidation;
				if (dlg.EmailValidationTypeIndex >= 0)
				{
					settings.EmailValidationTypeIndex = dlg.EmailValidationTypeIndex;
				}
				settings.DatabaseCompressionCheck = dlg.DatabaseCompression;
				settings.ResetUICheck = dlg.ResetUI;
				settings.ReportErrorsCheck = dlg.ReportErrors;
			}
			if (AutoSaveIntervalChanged != null) AutoSaveIntervalChanged();
		}

		#endregion
	}
}
