/*
 * Builds a printable journal document inside a TX Text Control and then prints or previews it. An
 * optional cover-page table is filled from the PrintInfo filters, and each item gets a header
 * table followed by inserted or pasted content. _TableId gives every table a unique id, and
 * _CoverPageTableId remembers the cover table so its page count can be filled in later. Callers
 * run PreparePrintDoc first and InsertCoverPage before any item. InsertPagesPrintedOnCoverPage
 * comes after all content, and Print or PrintPreview comes last, because both copy the
 * UltraPrintDocument's page size and margins into the text control.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;

using TXTextControl;

using SeldeTia.SharedTypes;
using SeldeTia.PluginManager;
using Infragistics.Win;
using Infragistics.Win.Printing;


namespace SeldeTia.ItemCollection
{
	/// <summary>
	/// Summary description for PrintForm.
	/// </summary>
	public class PrintForm : System.Windows.Forms.Form
	{
		private TXTextControl.TextControl textControl1;
		private PrintInfo _PrintInfo;
		/// <summary>
		/// Incremented before each table is added, so the first table gets id 11 and ids never
		/// repeat within one form.
		/// </summary>
		private int _TableId = 10;
		/// <summary>
		/// Stays 0 until InsertCoverPage runs; InsertPagesPrintedOnCoverPage writes only when a
		/// lookup by this id yields a table.
		/// </summary>
		private int _CoverPageTableId;

		/// <summary>
		/// One shared format object: AdjustColumnWidths reads its FontSize, and
		/// AdjustTextControlTableWidths scales that size temporarily for oversized rows.
		/// </summary>
		private ItemHeaderFormat _ItemHeaderFormat = new ItemHeaderFormat();
		private CoverPageTitleFormat _CoverPageTitleFormat = new CoverPageTitleFormat();
		private CoverPagePathFormat _CoverPagePathFormat = new CoverPagePathFormat();
		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PrintForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			textControl1.Dock = DockStyle.Fill;
			// Page view replaces the Draft mode set in InitializeComponent.
			textControl1.ViewMode = TXTextControl.ViewMode.PageView;

		}

		/// <summary>
		/// All the read-only properties below go through _PrintInfo, so they throw
		/// NullReferenceException on a form built with the parameterless constructor.
		/// </summary>
		public PrintForm(PrintInfo pinfo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			textControl1.Dock = DockStyle.Fill;
			textControl1.ViewMode = TXTextControl.ViewMode.PageView;
			_PrintInfo = pinfo;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
			#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textControl1 = new TXTextControl.TextControl();
			this.SuspendLayout();
			// 
			// textControl1
			// 
			this.textControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textControl1.Font = new System.Drawing.Font("Arial", 10F);
			this.textControl1.Location = new System.Drawing.Point(0, 0);
			this.textControl1.Name = "textControl1";
			this.textControl1.PageMargins.Bottom = 79;
			this.textControl1.PageMargins.Left = 79;
			this.textControl1.PageMargins.Right = 79;
			this.textControl1.PageMargins.Top = 79;
			this.textControl1.Size = new System.Drawing.Size(292, 266);
			this.textControl1.TabIndex = 0;
			this.textControl1.ViewMode = TXTextControl.ViewMode.Draft;
			// 
			// PrintForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.textControl1);
			this.Name = "PrintForm";
			this.Text = "PrintForm";
			this.ResumeLayout(false);

		}
		#endregion

		public int NumberOfItems
		{
			get {return _PrintInfo.ItemsToPrint;}
		}
		public string OptionalTitle
		{
			get {return _PrintInfo.OptionalTitle;}
		}
		public string JournalPath
		{
			get {return _PrintInfo.JournalPath;} 
		}
        public string JournalName
        {
            get { return _PrintInfo.JournalName; }
        }
		public string User
		{
			get {return _PrintInfo.User;}
		}
		public DateTime FromDate
		{
			get {return _PrintInfo.FromDate;}
		}
		public DateTime ToDate
		{
			get {return _PrintInfo.ToDate;}
		}
		/// <summary>
		/// Joins the topics with ", " and removes the trailing separator, so {"Work","Home"} gives
		/// "Work, Home" and an empty array gives "".
		/// </summary>
		public string Topics
		{
			get 
			{
				string s = "";
				for (int i = 0; i < _PrintInfo.GetTopics().Length; i++)
				{
					s += _PrintInfo.GetTopics()[i] + ", ";
				}
				if (s.EndsWith(", "))
				{	return s.Remove(s.Length-2, 2);}

				return s;
			}
		}
		public string InfoTypes
		{
			get 
			{
				string s = "";
				for (int i = 0; i < _PrintInfo.GetInfoTypes().Length; i++)
				{
					s += _PrintInfo.GetInfoTypes()[i] + ", ";
				}
				if (s.EndsWith(", "))
				{	return s.Remove(s.Length-2, 2);}
				return s;
			}
		}
        public string ItemTypes
		{
			get 
			{
				string s = "";
				for (int i = 0; i < _PrintInfo.GetItemTypes().Length; i++)
				{
					s += _PrintInfo.GetItemTypes()[i] + ", ";
				}
				if (s.EndsWith(", "))
				{	return s.Remove(s.Length-2, 2);}
				return s;
			}
		}

		/// <summary>
		/// Treats the table as name/value column pairs and sizes every row from startRow down: each
		/// name column gets an estimate from nameColChars, and each value column gets the rest of
		/// its pair's equal share. Rows above startRow keep their widths.
		/// </summary>
		private void AdjustColumnWidths(Table table, int startRow, int nameColChars)
		{
			// get total width of table
			int tableWidth = 0;
			int i;
			for (i=1; i<=table.Columns.Count; i++)
			{
				tableWidth += table.Cells.GetItem(startRow, i).Width;
			}
			// approximate the width of our characters by converting font size
			int charWidth = _ItemHeaderFormat.FontSize/20; // twentieths of a pt -> pts
			// Allows half a character width per character. For example, FontSize 200 gives
			// charWidth 10, and 11 chars give 11*10*20/2 = 1100.
			int firstColWidth = nameColChars*charWidth*20/2;

			int numNameValPairs = table.Columns.Count/2;
			// For example, a 4-column table 9000 wide gives 2 pairs of 4500 each, so the value
			// columns become 4500 - 1100 = 3400.
			int evenColWidth = tableWidth/numNameValPairs;
			// want extra width for value column
			int secondColWidth = evenColWidth - firstColWidth;
			// set column widths as we go
			for (int row=startRow; row<=table.Rows.Count; row++)
			{
				for (int col=1; col<=table.Columns.Count; col+=2)
				{
					table.Cells.GetItem(row, col).Width = firstColWidth;
					table.Cells.GetItem(row, col+1).Width = secondColWidth;
				}
			}
		}

		/// <summary>
		/// Reads textControl1.Pages at call time, so it only reports the full count once every item
		/// has been inserted.
		/// </summary>
		public void InsertPagesPrintedOnCoverPage()
		{
			Table tbl = textControl1.Tables.GetItem(_CoverPageTableId);
			if (tbl != null)
			{
				TableCell cell = tbl.Cells.GetItem(8,2);
				if (cell != null)
				{	cell.Text = textControl1.Pages.ToString();}	
			}
		}

		public void InsertCoverPage()
		{
			_TableId++;
			_CoverPageTableId = _TableId;
			bool coverPageInserted = textControl1.Tables.Add(10, 2, _CoverPageTableId); //rows, cols
			if (coverPageInserted)
			{
				Table tbl = textControl1.Tables.GetItem(_CoverPageTableId);

				// Widths are measured and set from row 2, so the title row 1 keeps its default
				// cell widths.
				int startRow = 2;
				// With only two columns there is one pair: this label length sizes column 1, and
				// column 2 takes the rest of the table width.
				int nameColChars = "Pages printed:".Length + 1;
				AdjustColumnWidths(tbl, startRow, nameColChars);

				if (tbl != null)
				{
					TableCell cell = tbl.Cells.GetItem(1,1);
					cell.Text = OptionalTitle;

					TableRow row = tbl.Rows.GetItem(1);
					_CoverPageTitleFormat.Apply(textControl1, tbl, row);

					cell = tbl.Cells.GetItem(2,1);
					cell.Text = "Journal file:";
					cell = tbl.Cells.GetItem(2,2);
					cell.Text = JournalPath;
					_CoverPagePathFormat.Apply(textControl1, tbl, cell);

					cell = tbl.Cells.GetItem(3,1);
					cell.Text = "Date range:";
					cell = tbl.Cells.GetItem(3,2);
					string fromDate, toDate;
					fromDate = FromDate.ToLongDateString();
					toDate = ToDate.ToLongDateString();
					// When both dates fall on the same day, their long strings match and only one
					// date is shown.
					if (fromDate != toDate)
					{	cell.Text = fromDate + " - " + toDate;}
					else
					{	cell.Text = fromDate;}

					cell = tbl.Cells.GetItem(4,1);
					cell.Text = "Topic(s):";
					cell = tbl.Cells.GetItem(4,2);
					cell.Text = Topics;

					cell = tbl.Cells.GetItem(5,1);
					cell.Text = "Info Type(s):";
					cell = tbl.Cells.GetItem(5,2);
					cell.Text = InfoTypes;

					cell = tbl.Cells.GetItem(6,1);
					cell.Text = "Item Type(s):";
					cell = tbl.Cells.GetItem(6,2);
					cell.Text = ItemTypes;
					//margin between rows
					cell.CellFormat.BottomTextDistance = 200;

					cell = tbl.Cells.GetItem(7,1);
					cell.Text = "Items printed:";
					cell = tbl.Cells.GetItem(7,2);
					cell.Text = NumberOfItems.ToString();

					// The value cell (8,2) is left empty here; InsertPagesPrintedOnCoverPage fills
					// it once pagination is known.
					cell = tbl.Cells.GetItem(8,1);
					cell.Text = "Pages printed:";
					cell.CellFormat.BottomTextDistance = 200;

					cell = tbl.Cells.GetItem(9,1);
					cell.Text = "Printed by:";
					cell = tbl.Cells.GetItem(9,2);
					// Combines the Windows login name with the user name held in PrintInfo.
					cell.Text = System.Environment.UserName + " as " + User;

					cell = tbl.Cells.GetItem(10,1);
					cell.Text = "Printed on:";
					cell = tbl.Cells.GetItem(10,2);
					cell.Text = System.DateTime.Now.ToString();

					// move the cursor to the end of the text
					textControl1.Selection.Start = textControl1.Text.Length;
					textControl1.Selection.Length = 0;
				}
			}
		}

		public void InsertText(string text)
		{
			textControl1.Selection.Text = text;
		}

		/// <summary>
		/// Lays out a 3x4 header as two name/value pairs per row: Date/InfoType, Time/ItemType and
		/// Topic, with the last pair of row 3 left blank. A top border on row 1 and a bottom border
		/// on row 3 frame the block.
		/// </summary>
		public void InsertItemHeader(ItemInfo iinfo)
		{
			_TableId++;
			bool created = textControl1.Tables.Add(3, 4, _TableId); //rows, cols
			if (created)
			{
				Table tbl = textControl1.Tables.GetItem(_TableId);

				int startRow = 1;
				// "ItemType:" plus 2 gives 11 characters, which sizes both name columns (1 and 3).
				int nameColChars = "ItemType:".Length + 2;
				AdjustColumnWidths(tbl, startRow, nameColChars);
										

				if (tbl != null)
				{
					TableRow row;
					TableCell cell = tbl.Cells.GetItem(1,1);//row1
					cell.Text = "Date:";
					cell = tbl.Cells.GetItem(1,2);
					cell.Text = iinfo.DateTimeStamp.ToLongDateString();
					cell = tbl.Cells.GetItem(1,3);
					cell.Text =  "InfoType:";
					cell = tbl.Cells.GetItem(1,4);
					cell.Text = iinfo.InfoType;
					
					cell = tbl.Cells.GetItem(2,3);//row2
					cell.Text = "ItemType:";
					cell = tbl.Cells.GetItem(2,4);
					// Shows the plugin's display name for the item type rather than the raw value.
					cell.Text = PluginManager.PluginManager.PrettyNameFromItemType(iinfo.ItemType);
					
					//format row1
					row = tbl.Rows.GetItem(1);
					row.CellFormat.TopBorderWidth = 30;
					row.CellFormat.TopTextDistance = 60;
					_ItemHeaderFormat.Apply(textControl1, tbl, row);

					//format row2
					cell = tbl.Cells.GetItem(2,1);//row2
					cell.Text = "Time:";
					cell = tbl.Cells.GetItem(2,2);
					cell.Text = iinfo.Time.ToString();
					row = tbl.Rows.GetItem(2);
					_ItemHeaderFormat.Apply(textControl1, tbl, row);

					cell = tbl.Cells.GetItem(3,1);//row3
					cell.Text = "Topic:";
					cell = tbl.Cells.GetItem(3,2);
					cell.Text = iinfo.Topic;
					//format row3
					row = tbl.Rows.GetItem(3);
					row.CellFormat.BottomBorderWidth = 30;
					row.CellFormat.BottomTextDistance = 60;
					_ItemHeaderFormat.Apply(textControl1, tbl, row);

					//move the cursor to the end! of the table header and reset selected text to nothing
					textControl1.Selection.Start += textControl1.Selection.Length + 1;
					textControl1.Selection.Length = 0;
				}
			}
		}
		/// <summary>
		/// Pastes the clipboard at the caret only when the control can take focus and has something
		/// pasteable; otherwise it does nothing and reports nothing.
		/// </summary>
		public void PasteContent()
		{
			if (textControl1.CanFocus) 
			{      
				textControl1.Focus();
				if (textControl1.CanPaste) 
				{
					textControl1.Paste();	              
				} 
			}
		}

		public void Print(UltraPrintDocument printDoc)
		{
			try
			{
				if (printDoc == null)
				{
					// With no UltraPrintDocument, the text control prints with its own page
					// settings.
					textControl1.Print("");
				}
				else
				{
					// follow Infra's advice and set up PageMargin and PageSize according to these form values (and thus Infra's)
					SetTextControlPrintableArea(printDoc);
					AdjustTextControlTableWidths(printDoc);
					textControl1.Print(printDoc);	    
				}
			}
			catch (InvalidPrinterException e)
			{
				// Printer errors of this type are passed to PrintInfo.HandleVista64PrintingBug
				// rather than rethrown.
				PrintInfo.HandleVista64PrintingBug(e);
			}
		}
        

		public void PrintPreview(UltraPrintDocument printDoc)
		{
			if (printDoc == null)
			{
				textControl1.PrintPreview("");
			}
			else
			{
				// follow Infra's advice and set up PageMargin and PageSize according to these form values (and thus Infra's)
				SetTextControlPrintableArea(printDoc);
				// Shrinking runs after the page size and margins are copied, because it measures
				// against textControl1.PageSize and PageMargins.
				AdjustTextControlTableWidths(printDoc);
				
				textControl1.PrintPreview(printDoc);
			}  
		}
    
		/// <summary>
		/// Checks each row separately: it adds up cell widths, cell borders and text distances,
		/// plus twice the row-level borders and distances, and scales down only the rows wider than
		/// the printable width.
		/// </summary>
		private void AdjustTextControlTableWidths(UltraPrintDocument printDoc)
		{
			int tableNum = 0;
			foreach (Table tbl in textControl1.Tables)
			{
				tableNum += 1;
				// Assumes the cover page is the first table enumerated, which holds when
				// InsertCoverPage ran before any item header.
				if (_PrintInfo.PrintCoverPage && tableNum == 1) // this is the cover page table
				{ continue; }

				// compute total width for each row
				for (int row = 1; row <= tbl.Rows.Count; row++)
				{
					double tableWidth = 0;
					for (int i=1; i<=tbl.Columns.Count; i++)
					{
						TableCell cell = tbl.Cells.GetItem(row, i);
						tableWidth += cell.Width + cell.CellFormat.LeftBorderWidth + cell.CellFormat.LeftTextDistance + cell.CellFormat.RightBorderWidth + cell.CellFormat.RightTextDistance;
					}
					TableRow tRow = tbl.Rows.GetItem(row);
					tableWidth += 2*(tRow.CellFormat.LeftBorderWidth + tRow.CellFormat.RightBorderWidth + tRow.CellFormat.LeftTextDistance + tRow.CellFormat.RightTextDistance);
					// page conversion uses twentieths
					double printableWidth = (textControl1.PageSize.Width - textControl1.PageMargins.Left - textControl1.PageMargins.Right)*15; // *20/3/4
					if (tableWidth > printableWidth)
					{
						//figure out to what percent to set all cols (including name and val) and all the fonts in this table
						double colWidthFactor = printableWidth/tableWidth;
						//now write this into Widths for this row
						for (int i=1; i<=tbl.Columns.Count; i++)
						{	
							TableCell cell = tbl.Cells.GetItem(row, i);
							cell.Width = (int)(cell.Width * colWidthFactor);	
						}
						//adjust table font stuff (dates, and item headers)
						int fontSize = _ItemHeaderFormat.FontSize;
						// Shrinks the header font by the same factor for this row only; a FontSize
						// of 200 becomes 162 and is restored right after.
						_ItemHeaderFormat.FontSize = (int)(fontSize * colWidthFactor);
						_ItemHeaderFormat.Apply(textControl1, tbl, tRow);
						_ItemHeaderFormat.FontSize = fontSize; // reset font size for subsequent rows
					}
					
				}

			}
		}

		
		/// <summary>
		/// Makes the text control paginate on the same paper size and body margins that the
		/// UltraPrintDocument uses.
		/// </summary>
		private void SetTextControlPrintableArea(UltraPrintDocument printDoc)
		{
			// TX Text Control defaults in twips, PrintDoc defaults in hundreds of an inch
			textControl1.PageSize = new Size(printDoc.DefaultPageSettings.PaperSize.Width, printDoc.DefaultPageSettings.PaperSize.Height);
			textControl1.PageMargins = new PageMargins(printDoc.PageBody.Margins.Left, printDoc.PageBody.Margins.Top, printDoc.PageBody.Margins.Right, printDoc.PageBody.Margins.Bottom);
		}

		/// <summary>
		/// The body margins set here are what SetTextControlPrintableArea later copies, so this
		/// must run before Print or PrintPreview.
		/// </summary>
		public void PreparePrintDoc(UltraPrintDocument printDoc)
		{
			printDoc.PrintColorStyle = ColorRenderMode.BlackAndWhite; // so ultraprintpreview can preview all the items, 
			/**********HEADER and FOOTER*********/
			printDoc.Header.TextLeft = "[User Name]";
			printDoc.Header.TextRight = "[Date Printed] [Time Printed]";
			printDoc.Header.BorderStyle = UIElementBorderStyle.Solid;
			printDoc.Header.BorderSides = Border3DSide.Bottom;
			
			printDoc.Footer.TextRight = "[Page #]";
			printDoc.Footer.ReverseTextOnEvenPages = false;
			// managing white space in the print margins
			printDoc.PageBody.Margins.Top = 150;
			printDoc.PageBody.Margins.Bottom = 150; 
			printDoc.PageBody.Margins.Left = 100;
			printDoc.PageBody.Margins.Right = 100;
			// squeeze every last bit of printable area out of the page and back into the margins
			printDoc.Page.Padding.Left = 0;
			printDoc.Page.Padding.Right = 0;
			printDoc.Page.Padding.Top = 0;
			printDoc.Page.Padding.Bottom =  0;
			printDoc.Page.Appearance.BorderColor = Color.Black; // by default the page is white unless you set the background color
			printDoc.Appearance.ForeColor = Color.Black;
		}

	}
}
