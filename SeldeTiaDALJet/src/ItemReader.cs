/*
 * Streams journal items out of a Jet database one row per call, over a single OLE DB connection
 * and reader held in fields. Init must run first to set the connection string and the join query.
 * Rewind opens the connection if it is closed and starts a fresh reader. GetJournalItem starts the
 * reader on demand and turns the next row into a JournalItem. GetJournalItemModifiedAfter filters
 * by pulling items from that same reader.
 */
namespace SeldeTia.DAL.Jet
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using SeldeTia.SharedTypes;
	using Microsoft.ApplicationBlocks.ExceptionManagement;

	class ItemReader
	{
		OleDbConnection oleDbConnection = new OleDbConnection();
		OleDbCommand itemReaderCommand = new OleDbCommand();
		/// <summary>
		/// Null until the first Rewind; once it is closed, the next GetJournalItem starts again
		/// from the first row.
		/// </summary>
		OleDbDataReader itemReader;
		
		internal void Init(string connectionString)
		{
			oleDbConnection.ConnectionString		= connectionString;
			itemReaderCommand.Connection			= oleDbConnection;

			string s;
			s  = "SELECT Item.DateAssigned, TopicDescription.Name, InfoTypeDescription.Name, ItemTypeDescription.ItemTypeID, Item.Content, Item.DateCreated, Item.DateLastModified, Item.DocID ";
			s += "FROM ItemTypeDescription INNER JOIN (InfoTypeDescription INNER JOIN (TopicDescription INNER JOIN Item ON TopicDescription.ID=Item.TopicID) ON InfoTypeDescription.ID=Item.InfoTypeID) ON ItemTypeDescription.ID=Item.ItemTypeID;";
			
			itemReaderCommand.CommandText   = s;
		}

		/// <summary>
		/// On any open or execute error, closes the connection, publishes the error and returns
		/// false.
		/// </summary>
		internal bool Rewind()
		{
			try
			{
				if (oleDbConnection.State == System.Data.ConnectionState.Closed)
					oleDbConnection.Open();
				itemReader = itemReaderCommand.ExecuteReader();
			}
			catch (Exception e)
			{
				oleDbConnection.Close();
				ExceptionManager.Publish(e);
				return false;
			}
			return true;
		}
		
		internal JournalItem GetJournalItem()
		{
			if (itemReader == null || itemReader.IsClosed)
			{
				if (!this.Rewind())
					return null;
			}

			// Loops so that a row which fails conversion is skipped rather than ending the scan.
			while(true)
			{
				try
				{
					if ( ! itemReader.Read())
					{
						// At end of data both the reader and the connection are closed, and null
						// marks the end.
						itemReader.Close();
						oleDbConnection.Close();
						return null;
					}
				}
				catch (Exception e)
				{
					itemReader.Close();
					oleDbConnection.Close();
					ExceptionManager.Publish(e);
					return null;
				}

				JournalItem journalItem = null;

				try
				{
					DateTime dateAssigned = (DateTime) itemReader["DateAssigned"];
					string topic = (itemReader["TopicDescription.Name"]).ToString();
					string infoType = itemReader["InfoTypeDescription.Name"].ToString();
					Guid itemType = (Guid) itemReader["ItemTypeDescription.ItemTypeID"];
					DateTime dateCreated = (DateTime) itemReader["DateCreated"];
					DateTime dateLastModified = (DateTime) itemReader["DateLastModified"];
					Guid docID = (Guid) itemReader["DocID"];
					ItemInfo itemInfo = new ItemInfo(dateAssigned, topic, infoType, itemType, dateCreated, dateLastModified, docID);
					journalItem = new JournalItem(itemInfo);
					// A non-base64 value throws here, so that row is published and skipped.
					byte[] content = Convert.FromBase64String(itemReader["Content"].ToString());
					journalItem.Content = content;
				}
				catch (Exception e)
				{
					ExceptionManager.Publish(e);
					continue;
				}

				return journalItem;
			}
		}

		/// <summary>
		/// Shares the reader with GetJournalItem, so items it passes over are consumed, and null
		/// means the reader ran out.
		/// </summary>
		internal JournalItem GetJournalItemModifiedAfter(DateTime date)
		{
			JournalItem item = null;

			while((item = this.GetJournalItem()) != null)
			{
				if (item.DateLastModified > date)
					return item;
			}
			return null;
		}
	}
}
