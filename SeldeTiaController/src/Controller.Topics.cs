using System;
using System.Windows.Forms;

using SeldeTia.Dialogs;
using SeldeTia.ItemCollection;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	/// <summary>
	/// Topics and info types, which are handled alike: "isTopic" chooses between them. The active
	/// topic or info type is that of the work area's active item.
	/// </summary>
	public partial class Controller
	{
		private string ActiveTopic
		{
			get { return this.workArea.ActiveItemInfo == null ? string.Empty : this.workArea.ActiveItemInfo.Topic; }
		}

		private string ActiveInfoType
		{
			get { return this.workArea.ActiveItemInfo == null ? string.Empty : this.workArea.ActiveItemInfo.InfoType; }
		}

		private string[] Names(bool isTopic)
		{
			return isTopic ? this.activeJournal.Topics : this.activeJournal.InfoTypes;
		}

		private static ItemInfoFilter NameFilter(bool isTopic, string name)
		{
			ItemInfoFilter filter = new ItemInfoFilter();
			if (isTopic) filter.Topic = name; else filter.InfoType = name;
			return filter;
		}

		#region IController

		public void CreateTopic(string topic)
		{
			this.CheckJournalOpen();
			if (!string.IsNullOrEmpty(topic) && !this.activeJournal.ExistsTopic(topic))
			{
				this.activeJournal.AddTopic(topic);
			}
		}

		public void CreateInfoType(string infoType)
		{
			this.CheckJournalOpen();
			if (!string.IsNullOrEmpty(infoType) && !this.activeJournal.ExistsInfoType(infoType))
			{
				this.activeJournal.AddInfoType(infoType);
			}
		}

		/// <summary>Deletes the topic with all its items.</summary>
		public void DeleteTopic(string topic)
		{
			this.DeleteName(true, topic);
		}

		/// <summary>Deletes the info type with all its items.</summary>
		public void DeleteInfoType(string infoType)
		{
			this.DeleteName(false, infoType);
		}

		/// <summary>A new or existing topic from the user, or "" on cancel.</summary>
		public string GetTopicFromUser(string title)
		{
			return this.GetNameFromUser(title, Resources.CREATE_TOPIC_INTRO, Resources.CREATE_TOPIC_SELECTED_HEADER, Resources.TOPIC_LIST_HEADER, this.activeJournal.Topics, true);
		}

		/// <summary>A new or existing info type from the user, or "" on cancel.</summary>
		public string GetInfoTypeFromUser(string title)
		{
			return this.GetNameFromUser(title, Resources.CREATE_INFOTYPE_INTRO, Resources.CREATE_INFOTYPE_SELECTED_HEADER, Resources.INFOTYPE_LIST_HEADER, this.activeJournal.InfoTypes, true);
		}

		#endregion

		#region Commands

		private void CreateTopicFromUser()
		{
			string name = this.GetNameFromUser(Resources.TOPIC, Resources.CREATE_TOPIC_INTRO, Resources.CREATE_TOPIC_SELECTED_HEADER, Resources.TOPIC_LIST_HEADER, this.activeJournal.Topics, false);
			if (name.Length > 0 && !this.activeJournal.ExistsTopic(name) && Confirm(string.Format(Resources.CREATE_TOPIC_TITLE, name), Caption))
			{
				this.CreateTopic(name);
			}
		}

		private void CreateInfoTypeFromUser()
		{
			string name = this.GetNameFromUser(Resources.INFOTYPE, Resources.CREATE_INFOTYPE_INTRO, Resources.CREATE_INFOTYPE_SELECTED_HEADER, Resources.INFOTYPE_LIST_HEADER, this.activeJournal.InfoTypes, false);
			if (name.Length > 0 && !this.activeJournal.ExistsInfoType(name) && Confirm(string.Format(Resources.CREATE_INFOTYPE_TITLE, name), Caption))
			{
				this.CreateInfoType(name);
			}
		}

		/// <summary>An existing topic or info type picked from the journal's list, or "".</summary>
		private string SelectFromUser(bool isTopic, string title, string selectedHeader)
		{
			return this.GetNameFromUser(title, string.Empty, selectedHeader,
				isTopic ? Resources.TOPIC_LIST_HEADER : Resources.INFOTYPE_LIST_HEADER, this.Names(isTopic), true);
		}

		/// <summary>Deletes the topic or info type after the user retyped its name.</summary>
		private void DeleteTopicOrInfoType(bool isTopic, string name)
		{
			if (name.Length > 0 && this.ConfirmUndoable(string.Format(isTopic ? Resources.DELETE_TOPIC_TITLE : Resources.DELETE_INFOTYPE_TITLE, name), name))
			{
				this.DeleteName(isTopic, name);
			}
		}

		/// <summary>Asks for the new name, then moves every item of the old name to it.</summary>
		private void RenameTopicOrInfoType(bool isTopic, string oldName)
		{
			if (oldName.Length == 0)
			{
				return;
			}
			string newName = this.GetNameFromUser(oldName,
				isTopic ? Resources.RENAME_TOPIC_INTRO : Resources.RENAME_INFOTYPE_INTRO,
				isTopic ? Resources.RENAME_TOPIC_SELECTED_HEADER : Resources.RENAME_INFOTYPE_SELECTED_HEADER,
				isTopic ? Resources.TOPIC_LIST_HEADER : Resources.INFOTYPE_LIST_HEADER, this.Names(isTopic), true);
			if (newName.Length == 0 || newName == oldName
				|| !Confirm(string.Format(isTopic ? Resources.RENAME_TOPIC_TITLE : Resources.RENAME_INFOTYPE_TITLE, oldName, newName), Caption))
			{
				return;
			}
			if (isTopic) this.CreateTopic(newName); else this.CreateInfoType(newName);
			this.ModifyItemCollection(this.NameCollection(isTopic, oldName), NameFilter(isTopic, newName));
			if (this.activeJournal.GetItemInfos(NameFilter(isTopic, oldName)).Length == 0)
			{
				if (isTopic) this.activeJournal.DeleteTopic(oldName); else this.activeJournal.DeleteInfoType(oldName);
			}
		}

		/// <summary>The journal's items of the active topic or info type (or of one the user picks).</summary>
		private JournalItemCollection TopicOrInfoTypeCollection(bool isTopic)
		{
			string name = isTopic ? this.ActiveTopic : this.ActiveInfoType;
			if (name.Length == 0)
			{
				name = isTopic ? this.GetTopicFromUser(Resources.CREATE_OR_SELECT_TOPIC_TITLE) : this.GetInfoTypeFromUser(Resources.CREATE_OR_SELECT_INFOTYPE_TITLE);
			}
			return this.NameCollection(isTopic, name);
		}

		#endregion

		private JournalItemCollection NameCollection(bool isTopic, string name)
		{
			ItemInfoFilter filter = NameFilter(isTopic, name);
			// an open item with its unsaved changes, as the day's and the item's collections have them
			JournalItem[] jitems = name.Length == 0 ? new JournalItem[0]
				: Array.ConvertAll(this.activeJournal.GetJournalItems(filter), j => this.workArea.GetJournalItem(j.GetItemInfoCopy()) ?? j);
			return new JournalItemCollection(jitems, this.activeJournal.JournalPath, filter, string.Empty);
		}

		/// <summary>Deletes the items of the topic or info type, then the name itself.</summary>
		private void DeleteName(bool isTopic, string name)
		{
			this.CheckUserLoggedOn();
			if (string.IsNullOrEmpty(name) || !this.MayWrite)
			{
				return;
			}
			this.DeleteItems(this.activeJournal.GetItemInfos(NameFilter(isTopic, name)));
			if (isTopic) this.activeJournal.DeleteTopic(name); else this.activeJournal.DeleteInfoType(name);
		}

		private string GetNameFromUser(string title, string intro, string selectedHeader, string listHeader, string[] names, bool pickableList)
		{
			using (dlgCreateOrSelectStringFromList dlg = new dlgCreateOrSelectStringFromList(title, intro, selectedHeader, listHeader, names, pickableList))
			{
				return dlg.ShowDialog() == DialogResult.OK && dlg.SelectedString != null ? dlg.SelectedString.Trim() : string.Empty;
			}
		}

		/// <summary>
		/// The confirmation of an action that cannot be undone: the user retypes the name.
		/// </summary>
		private bool ConfirmUndoable(string title, string name)
		{
			string intro = Resources.CONFIRM_UNDOABLE_ACTION1 + string.Format(Resources.CONFIRM_UNDOABLE_ACTION2, name);
			return this.GetNameFromUser(title, intro, string.Empty, string.Empty, new string[0], false) == name;
		}
	}
}
