// Stand-in for TX Text Control's pagination and printing (see TextControl.cs): written from the
// program's callers. Lays the model out on pages of PageSize less PageMargins: paragraphs wrap at
// spaces, "\f" starts a new page, a table row is never split across pages. It works in points
// (measuring fonts are sized in pixels taken as points) and draws text as outlines, because
// libgdiplus places plain text ignoring the page unit, on screen and on printer surfaces alike.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace TXTextControl
{
    internal static class PageLayout
    {
        private const float Twip = 1f / 20, Hundredth = 0.72f;   // twips and 1/100 inch to points

        /// <summary>A run of text, or a border line when Text is null (W or H is then 0).</summary>
        internal class Piece
        {
            public string Text;
            public CharFormat Format;
            public float X, Y, W, H, Pen;
        }

        private class Line
        {
            public readonly List<Piece> Pieces = new List<Piece>();
            public float Width, Height;
        }

        /// <summary>A graphics that measures in points.</summary>
        internal static Graphics Measuring(Image image)
        {
            Graphics g = Graphics.FromImage(image);
            g.PageUnit = GraphicsUnit.Pixel;
            g.ScaleTransform(4, 4);   // finer than whole points
            return g;
        }

        private static readonly StringFormat Typographic = MakeFormat();
        private static StringFormat MakeFormat()
        {
            StringFormat f = (StringFormat)StringFormat.GenericTypographic.Clone();
            f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            return f;
        }

        internal static List<List<Piece>> Paginate(TextControl tc, Graphics g)
        {
            string text = tc.doc.ToString();
            List<Table> tables = new List<Table>();
            foreach (Table t in tc.Tables) tables.Add(t);
            PageMargins m = tc.PageMargins;
            float left = m.Left * Hundredth, top = m.Top * Hundredth, bottom = (tc.PageSize.Height - m.Bottom) * Hundredth;
            float width = (tc.PageSize.Width - m.Left - m.Right) * Hundredth;
            List<List<Piece>> pages = new List<List<Piece>> { new List<Piece>() };
            float y = top;
            int pos = 0, ti = 0;
            while (pos < text.Length)
            {
                if (ti < tables.Count && tables[ti].start <= pos)
                {
                    Table t = tables[ti++];
                    if (t.start == pos) { y = PlaceTable(tc, g, t, pages, left, top, bottom, y); pos = t.End; }
                    continue;
                }
                int stop = ti < tables.Count ? tables[ti].start : text.Length;
                int end = text.IndexOfAny(new[] { '\n', '\f' }, pos, stop - pos);
                if (end < 0) end = stop;
                foreach (Line line in Wrap(tc, g, text, pos, end, width))
                {
                    if (y + line.Height > bottom && y > top) { pages.Add(new List<Piece>()); y = top; }
                    HorizontalAlignment a = tc.formats[Math.Min(pos, text.Length - 1)].Alignment;
                    float x = left + (a == HorizontalAlignment.Left ? 0 : (width - line.Width) / (a == HorizontalAlignment.Center ? 2 : 1));
                    Place(pages, line, x, y);
                    y += line.Height;
                }
                if (end < stop && text[end] == '\f') { pages.Add(new List<Piece>()); y = top; }
                pos = end < stop ? end + 1 : end;
            }
            return pages;
        }

        private static void Place(List<List<Piece>> pages, Line line, float x, float y)
        {
            foreach (Piece p in line.Pieces) { p.X += x; p.Y = y; pages[pages.Count - 1].Add(p); }
        }

        private static float PlaceTable(TextControl tc, Graphics g, Table t, List<List<Piece>> pages, float left, float top, float bottom, float y)
        {
            string text = tc.doc.ToString();
            for (int r = 0; r < t.rows.Length; r++)
            {
                int columns = t.Columns.Count;
                List<Line>[] content = new List<Line>[columns];
                float height = t.rows[r].MinimumHeight * Twip;
                for (int c = 0; c < columns; c++)
                {
                    TableCell cell = t.cells[r, c];
                    TableCellFormat f = cell.CellFormat;
                    content[c] = Wrap(tc, g, text, cell.Start - 1, cell.Start - 1 + cell.Length, cell.Width * Twip);
                    float h = (f.TopBorderWidth + f.TopTextDistance + f.BottomTextDistance + f.BottomBorderWidth) * Twip;
                    foreach (Line line in content[c]) h += line.Height;
                    height = Math.Max(height, h);
                }
                if (y + height > bottom && y > top) { pages.Add(new List<Piece>()); y = top; }
                List<Piece> page = pages[pages.Count - 1];
                float x = left;
                for (int c = 0; c < columns; c++)
                {
                    TableCell cell = t.cells[r, c];
                    TableCellFormat f = cell.CellFormat;
                    float w = (cell.Width + f.LeftBorderWidth + f.LeftTextDistance + f.RightTextDistance + f.RightBorderWidth) * Twip;
                    float ly = y + (f.TopBorderWidth + f.TopTextDistance) * Twip;
                    foreach (Line line in content[c]) { Place(pages, line, x + (f.LeftBorderWidth + f.LeftTextDistance) * Twip, ly); ly += line.Height; }
                    if (f.TopBorderWidth > 0) page.Add(new Piece { X = x, Y = y, W = w, Pen = f.TopBorderWidth * Twip });
                    if (f.BottomBorderWidth > 0) page.Add(new Piece { X = x, Y = y + height, W = w, Pen = f.BottomBorderWidth * Twip });
                    if (f.LeftBorderWidth > 0) page.Add(new Piece { X = x, Y = y, H = height, Pen = f.LeftBorderWidth * Twip });
                    if (f.RightBorderWidth > 0) page.Add(new Piece { X = x + w, Y = y, H = height, Pen = f.RightBorderWidth * Twip });
                    x += w;
                }
                y += height;
            }
            return y;
        }

        /// <summary>Breaks text[from, to) into lines no wider than width, at spaces where it can.</summary>
        private static List<Line> Wrap(TextControl tc, Graphics g, string text, int from, int to, float width)
        {
            List<Line> lines = new List<Line> { new Line() };
            Line line = lines[0];
            line.Height = tc.formats[Math.Min(from, tc.formats.Count - 1)].LayoutFont.GetHeight();
            for (int i = from, j; i < to; i = j)
            {
                CharFormat f = tc.formats[i];
                Func<int, float> measure = end => g.MeasureString(text.Substring(i, end - i).Replace("\t", "    "), f.LayoutFont, PointF.Empty, Typographic).Width;
                for (j = i; j < to && tc.formats[j] == f && text[j] != ' ' && text[j] != '\t'; ) j++;
                while (j < to && tc.formats[j] == f && (text[j] == ' ' || text[j] == '\t')) j++;
                float w = measure(j), h = f.LayoutFont.GetHeight();
                if (line.Width + w > width && line.Pieces.Count > 0 && text.Substring(i, j - i).Trim().Length > 0)
                    lines.Add(line = new Line { Height = h });
                while (w > width && j > i + 1) w = measure(--j);   // a word wider than the line: what fits
                Piece last = line.Pieces.Count > 0 ? line.Pieces[line.Pieces.Count - 1] : null;
                if (last != null && last.Format == f) { last.Text += text.Substring(i, j - i).Replace("\t", "    "); last.W += w; }
                else line.Pieces.Add(new Piece { Text = text.Substring(i, j - i).Replace("\t", "    "), Format = f, X = line.Width, W = w, H = h });
                line.Width += w;
                line.Height = Math.Max(line.Height, h);
            }
            return lines;
        }

        private static void Draw(Graphics g, List<Piece> page)
        {
            foreach (Piece p in page)
            {
                if (p.Text == null)
                {
                    using (Pen pen = new Pen(Color.Black, p.Pen)) g.DrawLine(pen, p.X, p.Y, p.X + p.W, p.Y + p.H);
                    continue;
                }
                CharFormat f = p.Format;
                if (!f.BackColor.IsEmpty && f.BackColor.ToArgb() != Color.White.ToArgb())
                    using (Brush back = new SolidBrush(f.BackColor)) g.FillRectangle(back, p.X, p.Y, p.W, p.H);
                using (GraphicsPath path = new GraphicsPath())
                using (Brush brush = new SolidBrush(f.ForeColor))
                {
                    path.AddString(p.Text, f.LayoutFont.FontFamily, (int)f.LayoutFont.Style, f.LayoutFont.Size, new PointF(p.X, p.Y), Typographic);
                    g.FillPath(brush, path);
                }
                if (f.Underline == FontUnderlineStyle.None) continue;
                FontFamily family = f.LayoutFont.FontFamily;
                float under = p.Y + f.LayoutFont.Size * family.GetCellAscent(f.LayoutFont.Style) / family.GetEmHeight(f.LayoutFont.Style) + 1;
                using (Pen pen = new Pen(f.ForeColor, f.FontSize * Twip / 15))
                {
                    g.DrawLine(pen, p.X, under, p.X + p.W, under);
                    if (f.Underline == FontUnderlineStyle.Double) g.DrawLine(pen, p.X, under + 2, p.X + p.W, under + 2);
                }
            }
        }

        /// <summary>Renders a TextControl's pages through a PrintDocument's events while attached.</summary>
        internal class Job
        {
            private readonly TextControl tc;
            private readonly PrintDocument document;
            private List<List<Piece>> pages;
            private int next;

            public Job(TextControl tc, PrintDocument document)
            {
                this.tc = tc;
                this.document = document;
                document.BeginPrint += Begin;
                document.QueryPageSettings += Upright;
                document.PrintPage += PrintPage;
            }

            public void Detach()
            {
                document.BeginPrint -= Begin;
                document.QueryPageSettings -= Upright;
                document.PrintPage -= PrintPage;
            }

            /// <summary>Mono's preview draws every page on the paper's portrait size; a landscape page
            /// is previewed on paper of the turned size instead.</summary>
            private void Upright(object sender, QueryPageSettingsEventArgs e)
            {
                if (!e.PageSettings.Landscape || !document.PrintController.IsPreview) return;
                PaperSize paper = e.PageSettings.PaperSize;
                e.PageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
                e.PageSettings.Landscape = false;
            }

            private void Begin(object sender, PrintEventArgs e)
            {
                using (Bitmap b = new Bitmap(1, 1)) using (Graphics g = Measuring(b)) pages = Paginate(tc, g);
                next = 0;
            }

            private void PrintPage(object sender, PrintPageEventArgs e)
            {
                if (pages == null) Begin(sender, null);
                GraphicsState state = e.Graphics.Save();
                e.Graphics.PageUnit = GraphicsUnit.Point;
                if (document.OriginAtMargins) e.Graphics.TranslateTransform(-e.MarginBounds.Left * Hundredth, -e.MarginBounds.Top * Hundredth);
                Draw(e.Graphics, pages[next++]);
                e.Graphics.Restore(state);
                e.HasMorePages = next < pages.Count;
                if (!e.HasMorePages) pages = null;
            }
        }
    }
}
