/*
 * Styles rows or single cells of a TX Text Control table. Each subclass fills preset font, colour,
 * underline, alignment and height values in its constructor. An Apply overload assigns the object
 * itself as the row's or cell's cell format, selects the row's or cell's text, and then applies
 * the character and paragraph settings to that selection.
 */
using System;
using System.Windows.Forms;

using TXTextControl;

namespace SeldeTia.ItemCollection {
  internal abstract class TableFormat:TXTextControl.TableCellFormat {
    public string FontName="Arial";
    public int FontSize=240;
    public System.Drawing.Color FontColor=System.Drawing.Color.Black;
    public bool Bold=false;
    public bool Italic=false;
    public int Height=100;
    public TXTextControl.HorizontalAlignment Alignment=TXTextControl.HorizontalAlignment.Left;
    
    public TXTextControl.FontUnderlineStyle UnderlineStyle=TXTextControl.FontUnderlineStyle.Single;
    /// <summary>
    /// Selection starts one before the first cell's Start and ends where the last column's cell
    /// ends. Example: first cell Start 11, last cell Start 31, Length 5 gives Start 10 and Length
    /// 30-10+5=25.
    /// </summary>
    public void Apply(TextControl textcontrol,Table table,TableRow row) {
      row.CellFormat=this;
      // MinimumHeight is only a floor, so taller content can still grow the row.
      row.MinimumHeight=Height;
      textcontrol.Selection.Start=table.Cells.GetItem(row.Row,1).Start-1;
      textcontrol.Selection.Length=
        table.Cells.GetItem(row.Row,table.Columns.Count).Start-1-textcontrol.Selection.Start 
        +table.Cells.GetItem(row.Row,table.Columns.Count).Length;
      SetTextControlFormat(textcontrol);
    }
    public void Apply(TextControl textcontrol,Table table,TableCell cell) {
      cell.CellFormat=this;
      textcontrol.Selection.Start=cell.Start-1;
      textcontrol.Selection.Length=cell.Length;
      SetTextControlFormat(textcontrol);
    }
    /// <summary>
    /// Must run after the selection is set, since it formats whatever text is currently selected.
    /// </summary>
    private void SetTextControlFormat(TextControl textcontrol) {
      textcontrol.Selection.Bold=this.Bold;
      textcontrol.Selection.Italic=this.Italic;
      textcontrol.Selection.FontName=this.FontName;
      textcontrol.Selection.FontSize=this.FontSize;
      textcontrol.Selection.ForeColor=this.FontColor;
      textcontrol.Selection.Underline=this.UnderlineStyle;
      textcontrol.Selection.ParagraphFormat.Alignment=this.Alignment;
    }
  }
  internal class ItemHeaderFormat:TableFormat {
    public ItemHeaderFormat() {
      this.FontName="Arial";
      this.FontSize=240;
      this.FontColor=System.Drawing.Color.Gray;
      this.Bold=true;
      this.Italic=false;
      this.UnderlineStyle=TXTextControl.FontUnderlineStyle.Single;
      this.Height=100;
      this.Alignment=TXTextControl.HorizontalAlignment.Left;
    }
  }
  internal class CoverPageTitleFormat:TableFormat {
    public CoverPageTitleFormat() {
      this.FontName="Arial";
      this.FontSize=480;
      this.FontColor=System.Drawing.Color.Black;
      this.Bold=true;
      this.Italic=false;
      this.UnderlineStyle=TXTextControl.FontUnderlineStyle.Double;
      this.Height=100;
      this.Alignment=TXTextControl.HorizontalAlignment.Left;
      // BottomTextDistance is inherited from TableCellFormat, so it takes effect through the
      // CellFormat assignment in Apply.
      this.BottomTextDistance=600;
    }
  }
  internal class CoverPagePathFormat:TableFormat {
    public CoverPagePathFormat() {
      this.FontName="Arial";
      this.FontSize=160;
      this.FontColor=System.Drawing.Color.Black;
      this.Bold=true;
      this.Italic=false;
      this.UnderlineStyle=TXTextControl.FontUnderlineStyle.Single;
      this.Height=100;
      this.Alignment=TXTextControl.HorizontalAlignment.Left;
      this.BottomTextDistance=200;
    }
  }
}
