using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Printing;
using SeldeTia.AppSettings;
using SeldeTia.SharedTypes;
using SeldeTia.PluginManager;
using SeldeTia.Exceptions;
using Microsoft.ApplicationBlocks.ExceptionManagement;

using Infragistics.Win.Printing;

namespace SeldeTia.ItemCollection
{

	/// <summary>
	/// Represents a collection of JournalItem objects.  It can be constructed based
	/// on a set of JournalItem objects, or it can be read from an XML file.
	/// </summary>
	/// <remarks>
	/// The XML format used by the collection is as follows:
	///  <Items>
	///   <Item DocID=GUID
	///         DateCreated="dateCreated" (Collection header info)
	///         DateLastModified="dateLastModified"> (Collection header info)
	///    <DateAssigned>12/25/01</DateAssigned>
	///    <Topic>Lesson One</Topic>
	///    <InfoType>Assignment</InfoType>
	///    <ItemType>GUID</ItemType>
	///    <Content>
	///			<!-- binary data (base64) -->
	///    </Content>
	///   </Item> 
	///    <!-- more items ... -->
	///  </Items>
	/// 
	/// Two properties, IsValidDocument and IsValidItem, are overridable.
	/// Derived classes can limit their ability to be loaded or added to
	/// a collection by deriving and overriding these properties.
	/// </remarks>
	public class JournalItemCollection
	{
		#region Fields

		private readonly DateTime dateCreated;	//in UTC
		private readonly string sourcePath = "";
		private readonly ItemInfoFilter itemFilter = new ItemInfoFilter();
		private readonly string searchTerm = "";

		private bool isModified;
		private bool isValidDocument;

		List<JournalItem> items = new List<JournalItem>();

		Infragistics.Win.Printing.UltraPrintDocument ultraPrintDocument1 = new Infragistics.Win.Printing.UltraPrintDocument();
		PrintDialog printDialog1 = new PrintDialog();

		#endregion

		#region Public Methods

		public JournalItemCollection()
		{
			dateCreated = DateTime.Now.ToUniversalTime();
		}


		/// <summary>
		/// Create a collection of items from an XML file.
		/// </summary>
		/// <param name="xmlFile">The XMLFile of JournalItems.  See JournalItemCollection.xsd. </param>
		public JournalItemCollection(string xmlFile)
		{
			XmlReaderSettings xrs = new XmlReaderSettings();
			xrs.ValidationType = ValidationType.Schema;
			xrs.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(vr_ValidationEventHandler);
			xrs.Schemas.Add(null, SettingsManager.ItemCollectionSchemaFile);
			xrs.CloseInput = true;

			XmlReader vr = XmlReader.Create(new FileStream(xmlFile, FileMode.Open), xrs);
			isValidDocument = true;

			try
			{
				//read header information
				vr.ReadToFollowing("ItemCollection");
				dateCreated = DateTime.Parse(vr.GetAttribute("DateCreated")).ToLocalTime();
				sourcePath = vr.GetAttribute("SourcePath");
				itemFilter.Parse(vr.GetAttribute("ItemFilter"));
				searchTerm = vr.GetAttribute("SearchTerm");

				//for reading the content element - it can contain mixed content which has to be read manually
				MemoryStream backingStore = new MemoryStream();
				byte[] buf = new byte[1000];
				JournalItem ji;
				while (vr.ReadToFollowing("Item"))
				{
					ji = new JournalItem();
					//these three are stored in the header as attributes even though they belong to the Item
					ji.DocID = new Guid(vr.GetAttribute("DocID"));
					ji.DateCreated = DateTime.Parse(vr.GetAttribute("DateCreated")).ToLocalTime();
					ji.DateLastModified = DateTime.Parse(vr.GetAttribute("DateLastModified")).ToLocalTime();
					vr.MoveToElement();

					//move to item information
					vr.ReadToDescendant("DateAssigned");
					ji.DateTimeStamp = vr.ReadElementContentAsDateTime().ToLocalTime();
					vr.ReadToNextSibling("Topic");
					ji.Topic = vr.ReadElementContentAsString();
					vr.ReadToNextSibling("InfoType");
					ji.InfoType = vr.ReadElementContentAsString();
					vr.ReadToNextSibling("ItemType");
					ji.ItemType = new Guid(vr.ReadElementContentAsString());

					vr.ReadToNextSibling("Content");
					BinaryWriter bw = new BinaryWriter(backingStore);

					int size;
					while ((size = vr.ReadElementContentAsBase64(buf, 0, 1000)) > 0)
					{
						bw.Write(buf, 0, size);
					}
					ji.Content = backingStore.ToArray();
					items.Add(ji);
					backingStore.Seek(0, SeekOrigin.Begin);
					backingStore.SetLength(0);
				}
				backingStore.Close();
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
				isValidDocument = false;
			}
			finally
			{
				vr.Close();
			}
		}

		/// <summary>
		/// Create a journal from an array of JournalItems, plus some identifying information.
		/// </summary>
		/// <param name="jitems"></param>
		/// <param name="sourcePath"></param>
		/// <param name="iiFilter"></param>
		/// <param name="searchTerm"></param>
		public JournalItemCollection(JournalItem[] jitems, string sourcePath, ItemInfoFilter iiFilter, string searchTerm)
		{
			dateCreated = DateTime.Now.ToUniversalTime();
			this.sourcePath = sourcePath;
			this.itemFilter = new ItemInfoFilter(iiFilter);
			this.searchTerm = searchTerm;
			AddItems(jitems);
		}

		/// <summary>
		/// Create a journal from an array of JournalItems.
		/// </summary>
		/// <param name="jitems">An array of JournalItems, as in the convenience function Database.GetItems</param>
		public JournalItemCollection(JournalItem[] jitems)
		{
			dateCreated = DateTime.Now.ToUniversalTime();
			AddItems(jitems);
		}

		/// <summary>
		///		Get the item that matches a given ItemInfo structure.
		/// </summary>
		/// <param name="iinfo">An ItemInfo structure, possibly generated by  JournalItem.getItemInfoCopy()</param>
		/// <returns>The JournalItem object from this collection that matches, or null if no match exists.</returns>
		public JournalItem this[ItemInfo iinfo]
		{
			get
			{
				if (Items == null || Items.Length == 0)
					return null;

				foreach (JournalItem ji in Items)
				{
					if (iinfo.Matches(ji.GetItemInfoCopy()))
						return ji;
				}

				return null;
			}
		}

		public DateTime DateCreated
		{
			get { return dateCreated; }
		}

		public string SourcePath
		{
			get { return sourcePath; }
		}

		public ItemInfoFilter ItemFilter
		{
			get { return this.itemFilter; }
		}

		public string SearchTerm
		{
			get { return searchTerm; }
		}


		/// <summary>
		/// Contains the array of JournalItems.
		/// </summary>
		public JournalItem[] Items
		{
			get
			{
				return items.ToArray();
			}
		}

		/// <summary>
		///  The number of items in the collection.	 
		///  </summary>
		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// An array of each distinct Topic in the items collection.
		/// </summary>
		public string[] Topics
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (JournalItem item in Items)
				{
					if (!al.Contains(item.Topic)) al.Add(item.Topic);
				}
				return (string[])al.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// An array of each distinct InfoType in the items collection.
		/// </summary>
		public string[] InfoTypes
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (JournalItem item in Items)
				{
					if (!al.Contains(item.InfoType)) al.Add(item.InfoType);
				}
				return (string[])al.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// An array of each distinct ItemType in the items collection.
		/// </summary>
		public Guid[] ItemTypes
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (JournalItem item in Items)
				{
					if (!al.Contains(item.ItemType)) al.Add(item.ItemType);
				}
				return (Guid[])al.ToArray(typeof(Guid));
			}
		}

		/// <summary>
		/// The earliest (oldest) time in the collection.
		/// </summary>
		public DateTime FromDate
		{
			get
			{
				if (this.Count == 0)
					return new DateTime();

				DateTime result = Items[0].DateTimeStamp;

				foreach (JournalItem item in Items)
				{
					if (item.DateTimeStamp < result)
						result = item.DateTimeStamp;
				}

				return result;
			}
		}

		/// <summary>
		/// The latest (newest) time in the collection.
		/// </summary>
		public DateTime ToDate
		{
			get
			{
				if (this.Count == 0)
					return new DateTime();

				DateTime result = Items[0].DateTimeStamp;

				foreach (JournalItem item in Items)
				{
					if (item.DateTimeStamp > result)
						result = item.DateTimeStamp;
				}

				return result;
			}
		}

		/// <summary>
		///  True if the source doc was valid XML and matched the schema file, and if all the initial items placed in the collection were valid.
		/// </summary>
		public bool IsValidDocument
		{
			get { return isValidDocument; }
		}


		/// <summary>
		/// Can be overridden by derived classes to restrict types of acceptable items. Called by AddItem, and by the constructors that read the item information from an external source.
		/// </summary>
		/// <param name="jitem">The JournalItem to be tested.</param>
		/// <returns>True if the item's information is valid, unless overridden by derived classes.</returns>
		public virtual bool IsValidItem(JournalItem jitem)
		{
			if (jitem == null)
				return false;

			return ItemInfo.Validate(jitem.GetItemInfoCopy());
		}


		/// <summary>
		///		Flag indicating the collection has been modified since last saved.  Used by
		///		JournalForm to signal prompt to save.
		/// </summary>
		public bool IsModified
		{
			get { return isModified; }
			set { isModified = value; }
		}


		/// <summary>
		/// True if items contains no content.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				if (this.items == null)
					return true;

				return this.items.Count == 0;
			}
		}

		/// <summary>
		/// Returns true if the this collection contains a JournalItem that matches the given ItemInfo.
		/// </summary>
		/// <param name="iinfo">An ItemInfo structure.</param>
		/// <returns>True if this collection has a match for iinfo.</returns>
		public bool ExistsItem(ItemInfo iinfo)
		{
			if (this.IsEmpty)
				return false;

			foreach (JournalItem ji in this.Items)
			{
				if (ji.GetItemInfoCopy().Matches(iinfo))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Prints the items in the journal, using the printing plugins.
		/// </summary>
		/// <param name="pinfo">A PrintInfo structure, probably from the print options form.</param>
		public void PrintItems(PrintInfo pinfo)
		{
			if (this.Count == 0)
				return;

			CompletePrintInfo(pinfo);

			//staging forms for printing one doc - one for the collection, one to 
			//host user controls as we get each item (otherwise copy/paste won't work)
			PrintForm printCollection = null;
			Form printForm = null;

			if (pinfo.PrintOneDoc || pinfo.PrintCoverPage)
			{
				printCollection = new PrintForm(pinfo);

				//Move staging forms off screen - will be required for some rich text format
				//methods in PrintForm - particularly copy/paste content
				printCollection.Location = new System.Drawing.Point(-1000, -1000);
				printCollection.StartPosition = FormStartPosition.Manual;
				printCollection.ShowInTaskbar = false;
				printCollection.Visible = true;

				if (pinfo.PrintOneDoc)
				{
					printForm = new Form();

					//Move staging forms off screen - will be required for some rich text format
					//methods in PrintForm - particularly copy/paste content
					printForm.Location = new System.Drawing.Point(-1000, -1000);
					printForm.StartPosition = FormStartPosition.Manual;
					printForm.ShowInTaskbar = false;
					printForm.Visible = true;
				}

				if (pinfo.PrintCoverPage)
				{
					printCollection.InsertCoverPage();
					printCollection.InsertText("\f"); //insert page break
				}
			}

			try
			{
				IPluginItem pi;

				foreach (JournalItem item in Items)
				{
					pi = PluginManager.PluginManager.GetReusablePlugin(item.GetItemInfoCopy());
					if (pi != null)
					{
						pi.LoadFromItem(item);

						if (pinfo.PrintOneDoc)
						{
							if (printCollection != null)
							{
								AddItemTextToForm(printCollection, printForm, item, pi);
							}
						}
						else if (pinfo.Preview)
						{
							pi.PrintPreview(ultraPrintDocument1);
						}
						else
						{
							pi.Print(); //go ahead and print each one
						}

						PluginManager.PluginManager.ReleaseReusablePlugin(pi);
					}
				}

				if (pinfo.PrintCoverPage)
				{
					printCollection.InsertPagesPrintedOnCoverPage();
				}

				if (pinfo.PrintOneDoc)
				{
					printCollection.PreparePrintDoc(ultraPrintDocument1);

					if (pinfo.Preview)
					{
						printCollection.PrintPreview(ultraPrintDocument1);
					}
					else
					{
						printDialog1.Document = ultraPrintDocument1;
						DialogResult result = printDialog1.ShowDialog();

						if (result == DialogResult.OK)
						{
							printCollection.Print(ultraPrintDocument1);
						}
					}

					printForm.Close();
					printCollection.Close();
				}
			}
			catch (InvalidPrinterException ex)
			{

				PrintInfo.HandleVista64PrintingBug(ex);
			}
			finally
			{
				if (printForm != null)
					printForm.Dispose();
				if (printCollection != null)
					printCollection.Dispose();
			}

		}

		/// <summary>
		///  assumes PrintForms are already prepared
		/// </summary>
		/// <param name="printFormTarget"></param>
		/// <param name="printFormSource"></param>
		/// <param name="jitem"></param>
		/// <param name="plugin"></param>
		private void AddItemContentToForm(PrintForm printFormTarget, Form printFormSource, JournalItem jitem, IPluginItem plugin)
		{
			printFormSource.Controls.Add((UserControl)plugin);
			plugin.CopyContent();
			printFormSource.Controls.Remove((UserControl)plugin);
			printFormTarget.InsertItemHeader(jitem.GetItemInfoCopy());
			printFormTarget.InsertText(Environment.NewLine + Environment.NewLine);
			printFormTarget.PasteContent();
			printFormTarget.InsertText(Environment.NewLine + Environment.NewLine);
		}


		/// <summary>
		/// Inserts the item's header and the plugin's plain text for the item into the target PrintForm.
		/// </summary>
		/// <param name="printFormTarget">PrintForm that receives the header and text.</param>
		/// <param name="printFormSource">Not used.</param>
		/// <param name="jitem">The item whose header and text are inserted.</param>
		/// <param name="plugin">An IPluginItem, loaded with a jitem.</param>
		private void AddItemTextToForm(PrintForm printFormTarget, Form printFormSource, JournalItem jitem, IPluginItem plugin)
		{
			string itemText;
			itemText = plugin.ToPlainText(jitem);
			printFormTarget.InsertItemHeader(jitem.GetItemInfoCopy());
			printFormTarget.InsertText(Environment.NewLine + Environment.NewLine);
			printFormTarget.InsertText(itemText);
			printFormTarget.InsertText(Environment.NewLine + Environment.NewLine);
		}

		private void CompletePrintInfo(PrintInfo pinfo)
		{
			pinfo.JournalName = Path.GetFileName(this.SourcePath);
			pinfo.JournalPath = this.SourcePath;
			pinfo.FromDate = this.FromDate;
			pinfo.ToDate = this.ToDate;
			pinfo.SetTopics(this.Topics);
			pinfo.SetInfoTypes(this.InfoTypes);

			string[] names = new string[this.ItemTypes.Length];

			for (int index = 0; index < this.ItemTypes.Length; index++)
			{
				names[index] =
					PluginManager.PluginManager.PrettyNameFromItemType(this.ItemTypes[index]);
			}

			pinfo.SetItemTypes(names);
			pinfo.ItemsToPrint = this.Count;
		}



		/// <summary>
		/// Add a JournalItem to the collection.
		/// </summary>
		/// <param name="jitem">A JournalItem to be added.  IsValidItem(jitem) determines if the addition can succeed.</param>
		public virtual void AddItem(JournalItem jitem)
		{
			if (!this.IsValidItem(jitem))
			{
				InvalidItemException ex = new InvalidItemException(
					"Journal item is invalid for this collection.\n" + Convert.ToString(jitem));

				ExceptionManager.Publish(ex);
				return;
			}

			if (!this.ExistsItem(jitem.GetItemInfoCopy()))
			{
				items.Add(jitem);
				this.IsModified = true;
			}

		}

		/// <summary>
		/// Add an array of JournalItems to the collection.
		/// </summary>
		/// <param name="jitems">An array of JournalItems to be added.</param>
		public void AddItems(JournalItem[] jitems)
		{
			foreach (JournalItem jitem in jitems)
			{
				AddItem(jitem);
			}
		}

		/// <summary>
		/// Delete an item from the collection.
		/// </summary>
		/// <param name="jitem">A journal item to be removed.</param>
		public bool DeleteItem(JournalItem jitem)
		{
			return items.Remove(jitem);
		}

		/// <summary>
		/// Utility function to validate that an XML file is parseable into a JournalItemCollection
		/// (Can be used in place of constructing a JournalItemCollection.  In fact, JournalItemCollection constructor uses
		///   a method like this to validate and then load the XML file.)
		/// </summary>
		/// <param name="xmlFile">An XML file.</param>
		/// <returns>True if the file is well-formed, valid according to  the item collection schema, and exists in the filesystem. 
		///	Returns false otherwise.</returns>
		public bool Validate(string xmlFile)
		{
			FileInfo fi = new System.IO.FileInfo(xmlFile);
			if (!fi.Exists)
				return false;

			bool isValid = true;

			XmlReaderSettings xrs = new XmlReaderSettings();
			xrs.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(vr_ValidationEventHandler);
			xrs.ValidationType = ValidationType.Schema;
			xrs.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
			using (XmlReader schemaReader = XmlReader.Create(SettingsManager.ItemCollectionSchemaFile))
			{
				xrs.Schemas.Add(SettingsManager.ItemCollectionSchemaUrl, schemaReader);
			}

			XmlReader vr = XmlReader.Create(xmlFile, xrs);

			try
			{
				//Read an entire document to guarantee it's going to parse and validate.
				while (vr.Read())
				{
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
				isValid = false;
			}
			finally
			{
				if (vr != null)
					vr.Close();
			}

			return isValid;
		}


		/// <summary>
		/// Function to write the contents of the collection to an XML file having a name in the 
		/// form "*.iwj".  The XML format is as shown in JournalItemCollection's help file comment.
		/// </summary>
		/// <param name="fileName">The output file.</param>
		public void ExportToXml(string fileName)
		{
			FileInfo fi;

			try
			{
				fi = new FileInfo(fileName);

				if (fi.Exists)
					throw new System.ArgumentException("File exists already. No file was written", "fileName");
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
				throw; //file exists or the name is invalid, so nothing is written
			}

			XmlTextWriter writer = null;
			try
			{
				writer = new XmlTextWriter(fileName, Encoding.UTF8);
				writer.Formatting = Formatting.Indented;

				writer.WriteStartDocument();
				writer.WriteStartElement("ItemCollection");

				WriteCollectionHeader(writer);

				WriteJournalItems(writer);

				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
				throw; //file couldn't be written
			}
			finally
			{
				if (writer != null)
					writer.Close();
			}
		}

		private void WriteCollectionHeader(XmlTextWriter writer)
		{
			if (DateCreated != new DateTime())
			{
				writer.WriteAttributeString("DateCreated", DateCreated.ToUniversalTime().ToString("o", DateTimeFormatInfo.InvariantInfo));
			}
			else
			{
				writer.WriteAttributeString("DateCreated", DateCreated.ToString("o", DateTimeFormatInfo.InvariantInfo));
			}

			if (!String.IsNullOrEmpty(SourcePath))
			{
				writer.WriteAttributeString("SourcePath", SourcePath);
			}

			if (this.ItemFilter != null)
			{
				String filterString = ItemFilter.ToString();
				if (!String.IsNullOrEmpty(filterString))
				{
					writer.WriteAttributeString("ItemFilter", filterString);
				}
			}

			if (!String.IsNullOrEmpty(SearchTerm))
			{
				writer.WriteAttributeString("SearchTerm", SearchTerm);
			}

			writer.WriteElementString("xmlns", SettingsManager.ItemCollectionSchemaUrl);
		}

		private void WriteJournalItems(XmlTextWriter writer)
		{
			foreach (JournalItem ji in Items)
			{
				writer.WriteStartElement("Item");

				//identifying information
				writer.WriteAttributeString("DocID", ji.DocID.ToString());
				writer.WriteAttributeString("DateCreated", ji.DateCreated.ToUniversalTime().ToString("o", DateTimeFormatInfo.InvariantInfo));
				writer.WriteAttributeString("DateLastModified", ji.DateLastModified.ToUniversalTime().ToString("o", DateTimeFormatInfo.InvariantInfo));

				//itemInfo elements
				writer.WriteElementString("DateAssigned", ji.DateTimeStamp.ToUniversalTime().ToString("o", DateTimeFormatInfo.InvariantInfo));
				writer.WriteElementString("Topic", ji.Topic);
				writer.WriteElementString("InfoType", ji.InfoType);
				writer.WriteElementString("ItemType", ji.ItemType.ToString());

				//written as Base64
				writer.WriteStartElement("Content");
				if (ji.Content != null)
				{
					writer.WriteBase64(ji.Content, 0, ji.Content.Length);
				}
				writer.WriteEndElement();

				writer.WriteEndElement();
			}
		}

		private void vr_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
		{
			try
			{
				throw new System.Xml.XmlException(e.Message);
			}
			catch (Exception ex)
			{
				ExceptionManager.Publish(ex);
				throw;
			}
		}

		#endregion
	}
}
