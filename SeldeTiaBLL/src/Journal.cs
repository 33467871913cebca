/*
 * An open journal, as the Controller, the dialogs and the tools see it (IController.ActiveJournal).
 * Items, topics and info types go through the JournalCache, which holds them in memory and writes
 * the changes to the file on UpdateDatabase (and on Close, backup and save-as). Users, the backup log
 * and copies of the file go through the data access layer's JournalDatabase. The full-text index is
 * built from the cache's items by the FTSIndexingEngine and lives beside the journal file, in the
 * folder "<journal name>_index", so each journal has its own.
 */
using System;
using System.IO;
using dtSearch.Engine;
using SeldeTia.DAL.Jet;
using SeldeTia.SharedTypes;

namespace SeldeTia.BLL
{
	public class Journal : IJournalToolAccess, IJournalPluginAccess
	{
		private readonly JournalDatabase database = new JournalDatabase();
		private readonly JournalCache cache = new JournalCache();
		private readonly FTSIndexingEngine ftsEngine;

		/// <summary>Opens the journal the connection string's Data Source names and reads its items.</summary>
		/// <exception cref="Exception">The file is missing or is no journal.</exception>
		public Journal(string connectionString)
		{
			database.Init(connectionString);
			cache.Init(connectionString);
			ftsEngine = new FTSIndexingEngine(cache, IndexPath);
		}

		#region The file

		public string JournalPath { get { return database.JournalPath; } }

		public string JournalName { get { return database.JournalName; } }

		/// <summary>The folder of the journal's backups.</summary>
		public string LastGoodBackupPath { get { return database.LastGoodBackupPath; } }

		/// <summary>Writes the changed items, topics and info types to the file.</summary>
		public void UpdateDatabase()
		{
			cache.UpdateDatabase();
		}

		/// <summary>Saves the changes and closes the file.</summary>
		public void Close()
		{
			UpdateDatabase();
			database.Close();
		}

		/// <summary>Saves the changes and copies the file to a backup, which the backup log records.</summary>
		public void BackupDatabase(string backupPath, string comment, UserInfo userInfo)
		{
			UpdateDatabase();
			database.BackupDatabase(backupPath, comment, userInfo);
			database.Close();
		}

		/// <summary>Saves the changes and copies the file; the journal stays open under its name.</summary>
		public void SaveDatabaseAs(string targetPath)
		{
			UpdateDatabase();
			database.SaveDatabaseAs(targetPath);
			database.Close();
		}

		public BackupLog[] BackupLog { get { return database.BackupLog; } }

		#endregion

		#region Users

		public UserTableInfo[] UserTableInfo { get { return database.UserTableInfo; } }

		/// <summary>The user with its defaults, or null when the name and (encrypted) password don't match.</summary>
		public UserInfo RegisterUser(string userName, string password)
		{
			return database.RegisterUser(userName, password);
		}

		#endregion

		#region Topics and info types

		public string[] Topics { get { return cache.Topics; } }

		public string[] InfoTypes { get { return cache.InfoTypes; } }

		public bool ExistsTopic(string topic)
		{
			return cache.IsTopicCached(topic);
		}

		public void AddTopic(string topic)
		{
			cache.AddTopicIfNecessary(topic);
		}

		/// <summary>Deletes the topic with its items; returns the items deleted.</summary>
		public ItemInfo[] DeleteTopic(string topic)
		{
			return cache.DeleteTopic(topic);
		}

		public bool ExistsInfoType(string infoType)
		{
			return cache.IsInfoTypeCached(infoType);
		}

		public void AddInfoType(string infoType)
		{
			cache.AddInfoTypeIfNecessary(infoType);
		}

		/// <summary>Deletes the info type with its items; returns the items deleted.</summary>
		public ItemInfo[] DeleteInfoType(string infoType)
		{
			return cache.DeleteInfoType(infoType);
		}

		#endregion

		#region Items

		public int NumberOfItems { get { return cache.NumberOfItems; } }

		/// <summary>The time of the earliest item; DateTime's default in an empty journal.</summary>
		public DateTime FirstDate { get { return cache.FirstDate; } }

		/// <summary>The time of the latest item; DateTime's default in an empty journal.</summary>
		public DateTime LastDate { get { return cache.LastDate; } }

		public bool ExistsDay(DateTime date)
		{
			return cache.ExistsDay(date);
		}

		public DateTime GetClosestDate(DateTime targetPointInTime, DateTime startPointInTime, DateSearchType dateSearchType)
		{
			return cache.GetClosestDate(targetPointInTime, startPointInTime, dateSearchType);
		}

		public ItemInfo[] GetItemInfos(ItemInfoFilter selectFilter)
		{
			return cache.GetItemInfos(selectFilter);
		}

		public ItemInfo[] GetItemInfos(ItemInfoFilter iinfoFrom, ItemInfoFilter iinfoTo)
		{
			return cache.GetItemInfos(iinfoFrom, iinfoTo);
		}

		public JournalItem GetJournalItem(ItemInfo iinfo)
		{
			return cache.GetJournalItem(iinfo);
		}

		public JournalItem[] GetJournalItems(ItemInfoFilter iiFilter)
		{
			return cache.GetJournalItems(iiFilter);
		}

		public JournalItem[] GetJournalItems(ItemInfoFilter iiFilterFrom, ItemInfoFilter iiFilterTo)
		{
			return cache.GetJournalItems(iiFilterFrom, iiFilterTo);
		}

		/// <summary>Adds the item (with its topic, info type and item type), or changes the content of the stored one.</summary>
		public void AddOrUpdateItem(JournalItem jitem)
		{
			cache.AddOrUpdateItem(jitem);
		}

		public void DeleteItem(ItemInfo iinfo)
		{
			cache.DeleteItem(iinfo);
		}

		/// <summary>Moves the stored item to the time, topic, info type and item type of the new ItemInfo.</summary>
		public void ModifyItemInfo(ItemInfo oldItemInfo, ItemInfo newItemInfo)
		{
			cache.ModifyItemInfo(oldItemInfo, newItemInfo);
		}

		#endregion

		#region Full-text index

		public string IndexPath
		{
			get { return Path.Combine(Path.GetDirectoryName(JournalPath), JournalName + "_index") + Path.DirectorySeparatorChar; }
		}

		public FullTextParsingInfo ParsingInfo { get { return ftsEngine.ParsingInfo; } }

		public bool FullTextSearchIndexExists()
		{
			return ftsEngine.ExistsIndex();
		}

		/// <summary>Indexes every item anew; the job that did it, or null when the journal has no items.</summary>
		public IndexJob BuildFullTextSearchIndex()
		{
			return ftsEngine.BuildIndex();
		}

		public void DeleteFullTextSearchIndex()
		{
			ftsEngine.DeleteIndex();
		}

		public void CompressFullTextSearchIndex()
		{
			ftsEngine.CompressIndex();
		}

		/// <summary>Indexes the item again (its text and fields as they are now).</summary>
		public void UpdateFullTextSearchIndex(JournalItem jitem)
		{
			ftsEngine.AddItem(jitem);
		}

		/// <summary>Indexes the items again, in one job.</summary>
		public void UpdateFullTextSearchIndex(JournalItem[] jitems)
		{
			ftsEngine.AddItems(jitems);
		}

		/// <summary>Removes the items from the index, if there is one.</summary>
		public void RemoveFromFullTextSearchIndex(ItemInfo[] iinfos)
		{
			if (FullTextSearchIndexExists())
				ftsEngine.RemoveItems(iinfos);
		}

		#endregion
	}
}
