using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

namespace SeldeTia.SharedTypes
{
    
    public class SearchHitHelper
	{
        private TextControl textControl;
        public ArrayList searchHitOffsets = new ArrayList();
        private string WordBreakChars = string.Empty;
        private string IgnoreChars = string.Empty;
                
		public SearchHitHelper( TextControl tx)
		{
            this.textControl = tx;
		}

        public void HighlightSearchHits( int[] docHits, FullTextParsingInfo parsingInfo )
        {
            if (docHits.Length == 0)
            { return; }

            //  return if we highlighted

            if (searchHitOffsets.Count > 0)
                return;

            WordBreakChars = parsingInfo.Spaces;
            if (parsingInfo.HyphenationOption == HyphenOption.Space)
                WordBreakChars += parsingInfo.Hyphens;
            IgnoreChars = parsingInfo.Ignores;

            // remember this ranges but don't restore the selection  
            // since we will set the findlight color with TextBackColor
            // and since this also marks the selection we would overwrite the selection with
            // findlight
            int OldPos = this.textControl.Selection.Start;
            int oldlength = this.textControl.Selection.Length;

            // work on an ordered copy of the hits
            ArrayList search_hits = new ArrayList(docHits);

            if (search_hits.Count > 1)
            {
                if ((int)search_hits[0] > (int)search_hits[1])       // check idx 0,1 to see whether the hits are in descending order
                {
                    search_hits.Reverse();
                }
            }         

            this.GetWordBoundaries(search_hits);

            if (this.searchHitOffsets.Count == 0)
                return;

            foreach (WordBoundaries hit in searchHitOffsets)
            {
                this.Highlight(hit.cpMin, hit.cpMax - hit.cpMin + 1, Color.Yellow);
            }

            // restore the original select and set the editmode to readonly
            this.textControl.EditMode = EditMode.ReadOnly;
            this.textControl.Select(OldPos, oldlength);
        }

       
        public void UnhighlightSearchHits()
        {
             // don't unhighlight if no search hits
            if (this.searchHitOffsets.Count == 0) 
                return;

            // remember this ranges but don't mark as selected
            // since we will un-highlight all search hits and don't want the selection
            // to interfere
            int OldPos = this.textControl.Selection.Start;
            int oldlength = this.textControl.Selection.Length;            

            foreach( WordBoundaries hit in searchHitOffsets)
            {
                this.UnHighlight(hit.cpMin, hit.cpMax - hit.cpMin + 1 );
            }
            this.searchHitOffsets.Clear();

            // restore the original select and set the editmode to read and select
            this.textControl.EditMode = EditMode.ReadAndSelect;
            this.textControl.Select(OldPos, oldlength);
        
        }

        
        public bool NavigateToSearchHit(int nthHit) 
        {
         
            if( nthHit < 0 || nthHit >= this.searchHitOffsets.Count )
                return false;

            WordBoundaries wordBd = this.searchHitOffsets[nthHit] as WordBoundaries;
            if (wordBd == null)
                return false;

            int start = wordBd.cpMin;
            int length = wordBd.cpMax - start + 1;

            // check that the start position is even in the range of the text                        
			if (start >= 0 && start < this.textControl.Text.Length)
			{
               
				// set focus to the TextControl
                this.textControl.Select();

                // select the range
                this.textControl.Select(start, length);

                return true;
			}

            return false;
        }

        private void Highlight( int StartPos, int length, Color color)
        {
            this.textControl.Select(StartPos, length);
            this.textControl.Selection.TextBackColor = color;            
        }

        private void UnHighlight(int StartPos, int length)
        {
            this.textControl.Select(StartPos, length);
            this.textControl.Selection.TextBackColor = SystemColors.Window;
        }


        /// <summary>
        /// Turns the document hits into character ranges
        /// for highlighting.
        /// </summary>
        /// <param name="DocHits">An array of the wordnumbers matching the keyword or keywords of a full-text search.</param>
        private void GetWordBoundaries(ArrayList DocHits)
        {
  
            int pos = 0;
            string text = this.textControl.Text;
            int TextLength = text.Length;
            int PrevDocHit = 0;
            int cumulated_lineBreaks = 0;
                          
            for (int i = 0; i < DocHits.Count; i++)
            {
                if (pos >= TextLength)
                {                   
                    return;
                }

                WordBoundaries wordBd = new WordBoundaries();

                int DocHit = (int)DocHits[i];
                int PrevPos = pos;
                if (i > 0)
                    PrevDocHit = (int)DocHits[i - 1];
                pos = MoveToNthWord( text, pos, DocHit - 1 - PrevDocHit );
                if ( pos < 0)
                    return;
                int lineBreaks = CountLinebreaksDownToCharPos(text, pos,  PrevPos);
                                
                cumulated_lineBreaks += lineBreaks;

                wordBd.cpMin = pos - cumulated_lineBreaks;
                wordBd.cpMax = FindWordEnd( text, pos ) - cumulated_lineBreaks;
                this.searchHitOffsets.Add(wordBd);

                pos = wordBd.cpMax + cumulated_lineBreaks + 1;

            }           
        }

        private int FindWordStart(string text, int pos)
        {
            if (pos < 0 || pos >= text.Length - 1)
                return -1;

            while ((pos < text.Length) && (!this.IsSearchable(text[pos])))
                pos++;
            return pos;
        }

        private int FindWordEnd(string text, int pos)
        {
            if (pos < 0 || pos >= text.Length)
                return -1;

            while ((pos < text.Length) && !this.IsWordbreak(text[pos]))
                pos++;

            while (pos-1 > 0 && this.IsIgnorable(text[pos-1]))
                pos--;    /* run backwards up to last searchable */

            return pos - 1;
            
        }

        private bool IsSearchable(char c)
        {
            return !this.IsIgnorable(c) && this.WordBreakChars.IndexOf(c) < 0 && this.IsLatinScript(c);
        }

        private bool IsWordbreak(char c)
        {  
            return this.WordBreakChars.IndexOf(c) >= 0 || this.UnClassified(c);
        }
      
        private bool UnClassified(char c)
        { 
            return this.WordBreakChars.IndexOf(c) < 0 && !this.IsIgnorable(c) && !this.IsLatinScript(c);
        }
    
        private bool IsIgnorable(char c)
        {   
            return this.IgnoreChars.IndexOf(c) >= 0;
        }

        /// <summary>
        /// Checks whether the character lies in one of the Unicode ranges
        /// that are treated as Latin script.
        /// </summary>
        private bool IsLatinScript( char n )
        {          
            if( (int)n < 128 )
                return true;

            if( 170 == (int)n   || 
                186 == (int)n )
                return true;

            if( 192 <= (int)n && (int)n <= 214 )
                return true;

            if( 216 <= (int)n && (int)n <= 246 )
                return true;

            if( 248 <= (int)n && (int)n <= 442 )
                return true;

            if( 443 == (int)n )
                return true;

            if( 444 <= (int)n && (int)n <= 447 )
                return true;

            if( 448 <= (int)n && (int)n <= 451 )
                return true;

            if( 452 <= (int)n && (int)n <= 566 )
                return true;

            if( 592<= (int)n && (int)n <= 687)
                return true;

            if( 688 <= (int)n && (int)n <= 696 )
                return true;

            if( 736 <= (int)n && (int)n <= 740 )
                return true;

            if( 7424 <= (int)n && (int)n <= 7461 )
                return true;

            if( 7468 <= (int)n && (int)n <= 7516 )
                return true;

            if( 7522 <= (int)n && (int)n <= 7525 )
                return true;

            if( 7531 == (int)n ) 
                return true;

            if( 7680 <= (int)n && (int)n <= 7835 )
                return true;

            if( 7840 <= (int)n && (int)n <= 7929 )
                return true;

            if( 8305 == (int)n )
                return true;

            if( 8319 == (int)n )
                return true;

            if( 8490 <= (int)n && (int)n <= 8491 )
                return true;

            if( 64256 <= (int)n && (int)n <= 64262 )
                return true;

            // fullwidth latin capitals
            if( 65313 <= (int)n && (int)n <= 65338 )
                return true;

            // fullwidth latin small letters
            if( 65345 <= (int)n && (int)n <= 65370 )
                return true;

           return false;
        }

        /// <summary>
        /// Moves from StartPos to the start of the nth searchable word.
        /// Returns -1 if there is no such word.
        /// </summary>
        private int MoveToNthWord(string text, int StartPos, int nthWord )
        {              
            int w = 0;          
            int pos = StartPos;            /* pos is the last known startofword pos */
            while (pos >= 0 && pos < text.Length )
            {
                pos = FindWordStart( text, pos );             /* find next searchable */
                if ( pos < 0 )
                    return -1;
                if (w == nthWord)
                    return pos;
                pos = FindWordEnd( text, pos) + 1;                   /* find the end */
                if ( pos == 0 )                      /* searched to end of block */
                    return -1;
                w++;                           /* next word number */
            }    
            return -1;
        }

        private int CountLinebreaksDownToCharPos( string text, int FromPos, int ToPos )
        {
            int lineBreakCount = 0;

            for (int pos = FromPos - 1; pos >= ToPos; pos--)
            {
                if (text[pos] == '\n')
                {
                    // assume that on char is '\r'
                    pos--;

                    // use a check although it is invalid if the char before '\n' is not '\r'
                    if (text[pos] == '\r')
                        lineBreakCount++;
                }
            }

            return lineBreakCount;
        }


        public class WordBoundaries
        {
            public int cpMin = -1;
            public int cpMax = -1;
        }

       
    }
}
