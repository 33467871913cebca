using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using Microsoft.ApplicationBlocks.ExceptionManagement;

using SeldeTia.Dialogs;
using SeldeTia.ItemCollection;
using SeldeTia.SharedTypes;

namespace SeldeTia.Controller
{
	/// <summary>
	/// Printing, export to item collection files (*.iwj) and import from them.
	/// </summary>
	public partial class Controller
	{
		private const string ItemCollectionFileFilter = "Item collections (*.iwj)|*.iwj|All files (*.*)|*.*";

		/// <summary>The page settings of PageSetup, used by PrintItem and PrintPreview.</summary>
		private PrintDocument printDocument = new PrintDocument();

		#region Print

		/// <summary>Prints the item through its open plugin, or through an item collection.</summary>
		public void PrintItem(ItemInfo iinfo)
		{
			if (iinfo == null)
			{
				return;
			}
			IPluginItem plugin = this.workArea.GetPluginItem(iinfo);
			if (plugin != null)
			{
				plugin.Print(this.printDocument);
			}
			else
			{
				this.PrintItemCollection(this.ItemAsCollection(iinfo));
			}
		}

		public void PrintItemCollection(JournalItemCollection ic)
		{
			PrintInfo pinfo = new PrintInfo();
			pinfo.JournalName = this.JournalName;
			pinfo.JournalPath = this.JournalPathAndName;
			pinfo.User = this.UserName;
			pinfo.FromDate = ic.FromDate;
			pinfo.ToDate = ic.ToDate;
			pinfo.SetTopics(ic.Topics);
			pinfo.SetInfoTypes(ic.InfoTypes);
			pinfo.SetItemTypes(Array.ConvertAll(ic.ItemTypes, g => PluginManager.PluginManager.PrettyNameFromItemType(g)));
			pinfo.ItemsToPrint = ic.Count;
			pinfo.PrintOneDoc = true;
			pinfo.PrintCoverPage = true;
			ic.PrintItems(pinfo);
		}

		/// <summary>The print dialog of the journal chooses and prints the items itself.</summary>
		private void PrintJournal()
		{
			using (dlgPrintJournalItems dlg = new dlgPrintJournalItems(this.activeJournal, this.UserName))
			{
				dlg.ShowDialog();
			}
		}

		private void PageSetup()
		{
			using (PageSetupDialog dlg = new PageSetupDialog())
			{
				dlg.Document = this.printDocument;
				dlg.ShowDialog();
			}
		}

		private void PrintPreview()
		{
			IPluginItem plugin = this.workArea.GetActivePluginItem();
			if (plugin != null)
			{
				plugin.PrintPreview(this.printDocument);
			}
		}

		#endregion

		#region Export

		public void ExportItem(ItemInfo iinfo)
		{
			if (iinfo != null)
			{
				this.ExportItemCollection(this.ItemAsCollection(iinfo));
			}
		}

		public void ExportItemCollection(JournalItemCollection ic)
		{
			this.ExportItemCollection(ic, null);
		}

		/// <summary>Writes the items to an item collection file the user names.</summary>
		private void ExportItemCollection(JournalItemCollection ic, string title)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = ItemCollectionFileFilter;
				dlg.DefaultExt = "iwj";
				if (title != null)
				{
					dlg.Title = title;
				}
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// the dialog asked before an existing file is replaced; the collection never overwrites
				if (File.Exists(dlg.FileName))
				{
					File.Delete(dlg.FileName);
				}
				try
				{
					ic.ExportToXml(dlg.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(Resources.ExportItemsError + Environment.NewLine + ex.Message, Resources.ItemExport, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void ExportJournal()
		{
			this.SaveItemCollection(new ItemInfoFilter());
			ItemInfoFilter all = new ItemInfoFilter();
			this.ExportItemCollection(new JournalItemCollection(this.activeJournal.GetJournalItems(all), this.activeJournal.JournalPath, all, string.Empty), null);
		}

		/// <summary>The open item (with its unsaved changes) or the journal's.</summary>
		private JournalItemCollection ItemAsCollection(ItemInfo iinfo)
		{
			JournalItem jitem = this.workArea.GetJournalItem(iinfo) ?? this.activeJournal.GetJournalItem(iinfo);
			JournalItem[] jitems = jitem == null ? new JournalItem[0] : new JournalItem[] { jitem };
			return new JournalItemCollection(jitems, this.activeJournal.JournalPath, new ItemInfoFilter(iinfo), string.Empty);
		}

		#endregion

		#region Import

		/// <summary>
		/// Adds the items of item collection files (checked against the shipped schema) to the
		/// journal, with their topics and info types.
		/// </summary>
		private void ImportItemFiles(bool manyFiles)
		{
			string[] files;
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = ItemCollectionFileFilter;
				dlg.Multiselect = manyFiles;
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				files = dlg.FileNames;
			}

			int imported = 0;
			List<string> problems = new List<string>();
			try
			{
				foreach (string file in files)
				{
					JournalItemCollection ic = new JournalItemCollection(file);
					if (!ic.IsValidDocument)
					{
						MessageBox.Show(Resources.ParseError + Environment.NewLine + file, Resources.ItemImport, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						continue;
					}
					foreach (JournalItem jitem in ic.Items)
					{
						if (this.ImportItem(jitem)) imported++; else problems.Add(jitem.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
				MessageBox.Show(Resources.ImportItemsError + Environment.NewLine + ex.Message, Resources.ItemImport, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				this.activeJournal.UpdateDatabase();
			}

			string message = string.Format(Resources.TotalImportItems, imported + problems.Count);
			if (problems.Count > 0)
			{
				message += Environment.NewLine + string.Format(Resources.ImportFinished, problems[0], problems.Count);
			}
			MessageBox.Show(message, Resources.ItemImport, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>Adds one imported item to the journal; false for an item that is not valid.</summary>
		private bool ImportItem(JournalItem jitem)
		{
			ItemInfo iinfo = jitem.GetItemInfoCopy();
			if (!ItemInfo.Validate(iinfo) || !this.MayWrite)
			{
				return false;
			}
			this.CreateTopic(iinfo.Topic);
			this.CreateInfoType(iinfo.InfoType);
			bool isNewDay = !this.activeJournal.ExistsDay(iinfo.Date);
			this.activeJournal.AddOrUpdateItem(jitem);
			this.RaiseItemCreated(jitem.GetItemInfoCopy());
			if (isNewDay)
			{
				this.RaiseDayCreated(iinfo.Date);
			}
			return true;
		}

		/// <summary>
		/// Version 3 item files: the program keeps only their messages, so only what those tell is
		/// checked, the file name (SHT_v3_{0}_{1}_...) and that the file is XML. Their content
		/// format is not known, so a file that passes both is reported as of an unknown format.
		/// </summary>
		private void ImportVersion3ItemFiles()
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Multiselect = true;
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				Regex name = new Regex("^" + string.Format(Resources.Version3FileNameFormat, "[^_]+", "[^_]+"));
				foreach (string file in dlg.FileNames)
				{
					string message = Resources.UnknownImportFormat;
					if (!name.IsMatch(Path.GetFileName(file)))
					{
						message = Resources.WrongVersion3FileName;
					}
					else
					{
						try
						{
							new XmlDocument().Load(file);
						}
						catch (XmlException)
						{
							message = Resources.ParseError;
						}
					}
					MessageBox.Show(message + Environment.NewLine + file, Resources.ItemImport, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		#endregion
	}
}
