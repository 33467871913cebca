/*
 * Tests three shared helpers. It checks DateHelper.GetClosestDate in absolute and directional
 * modes. It checks FullTextParsingInfo defaults and reading an index_a.ix alphabet file. It checks
 * SearchHitHelper highlighting numbered words in a TextControl, moving between them and removing
 * the highlight.
 */
using System;
using System.Drawing;
using System.IO;
using SeldeTia.SharedTypes;
using TXTextControl;
using Xunit;

namespace SeldeTia.Tests.SharedTypes
{
    public class HelperTests
    {
        [Fact]
        public void DateHelperFindsTheClosestDate_AbsoluteOrInTheDirectionOfTravel()
        {
            DateTime d20 = new DateTime(2024, 1, 20), d10 = new DateTime(2024, 1, 10), d1 = new DateTime(2024, 1, 1);
            DateTime[] dates = { d20, d10, d1 };   // newest first, as the day list holds them
            // Turns January 2024 day numbers into the target and start dates and searches the
            // fixed three-date list.
            Func<int, int, DateSearchType, DateTime> closest = (target, start, how) =>
                DateHelper.GetClosestDate(new DateTime(2024, 1, target), new DateTime(2024, 1, start), how, dates);

            // Absolute picks the nearest date to the target. 25 is 5 from the 20th. 14 is 4 from
            // the 10th and 6 from the 20th. 16 is 4 from the 20th and 6 from the 10th. An empty
            // list gives InvalidDate.
            Assert.Equal(d20, closest(25, 1, DateSearchType.Absolute));
            Assert.Equal(d10, closest(14, 1, DateSearchType.Absolute));
            Assert.Equal(d20, closest(16, 1, DateSearchType.Absolute));
            Assert.Equal(DateHelper.InvalidDate, DateHelper.GetClosestDate(d1, d1, DateSearchType.Absolute, new DateTime[0]));

            // Directional takes the first date beyond the start, moving from the start toward the
            // target. From 30 back toward 14 that is the 20th; from 18 back it is the 10th. From 5
            // forward it is the 10th, and from 12 forward it is the 20th. From 22 forward there is
            // no date, so InvalidDate.
            Assert.Equal(d20, closest(14, 30, DateSearchType.Directional));   // going back: the first day met
            Assert.Equal(d10, closest(14, 18, DateSearchType.Directional));   // going back past the target
            Assert.Equal(d10, closest(14, 5, DateSearchType.Directional));    // going forward
            Assert.Equal(d20, closest(14, 12, DateSearchType.Directional));
            Assert.Equal(DateHelper.InvalidDate, closest(25, 22, DateSearchType.Directional));
        }

        [Fact]
        public void FullTextParsingInfoKeepsItsDefaults_UnlessTheIndexHasAnAlphabetFile()
        {
            // A unique temp directory, removed with its contents in finally.
            string dir = Path.Combine(Path.GetTempPath(), "seldetia-alphabet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // With no alphabet file the defaults apply. The ignores are the DEL character and
                // "%".
                FullTextParsingInfo defaults = new FullTextParsingInfo(dir);
                Assert.Equal("-", defaults.Hyphens);
                Assert.Equal(HyphenOption.Space, defaults.HyphenationOption);
                Assert.Contains(",", defaults.Spaces);
                Assert.Equal("\u007f%", defaults.Ignores);

                // The hex escapes \20 and \2C become space and comma, and ";" is taken literally.
                // The read spaces then end with tab, newline, form feed and carriage return. The
                // hyphen line " -/" is read without its leading space.
                File.WriteAllText(Path.Combine(dir, "index_a.ix"),
                    "[Hyphens]\n -/\n[Spaces]\n\\20\\2C;\n[Ignores]\n'\n[End]\nHyphenation=3\n");
                FullTextParsingInfo read = new FullTextParsingInfo(dir);
                Assert.Equal("-/", read.Hyphens);
                Assert.Equal(" ,;\t\n\f\r", read.Spaces);
                Assert.Equal("'", read.Ignores);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void SearchHitHelperHighlightsTheNthWords_AndNavigatesToThem()
        {
            // With the defaults, the comma and the hyphen separate words and "%" is ignored. That
            // gives One(1) two(2) three(3) four(4) five(5) six(6). So hits {6, 3} are "six" and
            // "three", and they are visited in ascending order: three first, then six.
            using (TextControl tx = new TextControl())
            {
                tx.Selection.Text = "One two, three-four\r\nfive six%";
                tx.Select(1, 2);
                SearchHitHelper helper = new SearchHitHelper(tx);

                helper.HighlightSearchHits(new[] { 6, 3 }, new FullTextParsingInfo(Path.GetTempPath()));

                // While hits are highlighted the control is read-only, and the selection made
                // before highlighting (start 1, length 2) is restored.
                Assert.Equal(EditMode.ReadOnly, tx.EditMode);
                Assert.Equal(1, tx.Selection.Start);
                Assert.Equal(2, tx.Selection.Length);
                Assert.True(helper.NavigateToSearchHit(0));
                Assert.Equal("three", tx.Selection.Text);
                Assert.Equal(Color.Yellow, tx.Selection.TextBackColor);
                Assert.True(helper.NavigateToSearchHit(1));
                Assert.Equal("six", tx.Selection.Text);
                // Only two hits exist, so index 2 fails.
                Assert.False(helper.NavigateToSearchHit(2));

                helper.UnhighlightSearchHits();
                // Unhighlighting returns the control to ReadAndSelect. Selecting offset 9, length
                // 5 ("three") shows the highlight colour is gone. No hits remain to navigate to.
                Assert.Equal(EditMode.ReadAndSelect, tx.EditMode);
                tx.Select(9, 5);
                Assert.Equal(SystemColors.Window, tx.Selection.TextBackColor);
                Assert.False(helper.NavigateToSearchHit(0));
            }
            using (TextControl tx = new TextControl())
            {
                tx.Selection.Text = "Plan B";
                SearchHitHelper helper = new SearchHitHelper(tx);

                // A one-letter word counts: word 2 of "Plan B" is "B".
                helper.HighlightSearchHits(new[] { 2 }, new FullTextParsingInfo(Path.GetTempPath()));

                Assert.True(helper.NavigateToSearchHit(0));
                Assert.Equal("B", tx.Selection.Text);
            }
        }
    }
}
