/*
 * Tests that drive item, day, topic, navigation, export, import, index and print commands through
 * the controller. Each test builds a ProgramUnderTest, makes a new journal logged on as Owner, and
 * then sends tool keys through Do. Any answer a dialog needs is queued on p.Dialogs before the
 * command that shows that dialog. This is because the harness timer hands each newly shown modal
 * dialog the next queued answer, and cancels a dialog when no answer is left. The assertions read
 * the event log, the work area and the journal's stored items, often after a save or a close so
 * that the data has reached the file.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using Xunit;

namespace SeldeTia.Tests.ControllerJobs
{
    // Items, days, topics, navigation, export/import and the index, driven as the main window,
    // the containers and the tools drive the controller.
    public class ItemTests
    {
        /// <summary>
        /// The three days have empty days between them, so missing-day navigation has gaps to skip
        /// or fill.
        /// </summary>
        static readonly DateTime Day1 = new DateTime(2026, 3, 2);
        static readonly DateTime Day2 = new DateTime(2026, 3, 5);
        static readonly DateTime Day3 = new DateTime(2026, 3, 9);

        [Fact]
        public void CreateItem_ShowsItInTheWorkArea_AndInTheJournalAfterSaving()
        {
            using (var p = new ProgramUnderTest())
            {
                string path = p.NewJournal();
                // The log is cleared here, so that only the events of the creation below are
                // compared.
                p.Events.Clear();

                p.CreateItem(Day1, "Work", "Notes");

                // The item is created and opened before its day is reported as created, and the
                // active item changes last.
                Assert.Equal(new[] { "ItemCreated Work", "ItemOpened Work", "DayCreated 2026-03-02", "ActiveItemChanged Work" }, p.Events);
                Assert.True(p.Controller.IsDayOpen(Day1));
                Assert.Equal(Day1, p.WorkArea.ActiveDate);
                Assert.NotNull(p.Controller.GetPlugin(p.WorkArea.ActiveItemInfo));

                // Saving, closing and reopening proves the item was written to the file and not
                // just held in memory. The Logon answer must be queued before OpenJournal, because
                // opening shows the logon dialog.
                p.Do("SaveDay");
                p.Do("CloseJournal");
                p.Dialogs.Logon("Owner", "");
                p.Controller.OpenJournal(path);
                ItemInfo stored = p.Controller.GetJournalContent().Single();
                // The NewItem answer types 12:00 into the dialog, so the stored stamp is Day1 plus
                // twelve hours.
                Assert.Equal(Day1.AddHours(12), stored.DateTimeStamp);
                Assert.Equal("Notes", stored.InfoType);
            }
        }

        [Fact]
        public void CreateDay_MakesTheDefaultItem_AndRefusesADayWithItems()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.Controller.SelectedDay = Day1;
                // On a day without items, CreateDay adds exactly one default item, whose topic is
                // "General".
                p.Do("CreateDay");

                ItemInfo created = p.Controller.GetJournalContent().Single();
                Assert.Equal(Day1, created.Date);
                Assert.Equal("General", created.Topic);
                // The same day now holds an item, so a second CreateDay is refused.
                Assert.Throws<DayExistsException>(() => p.Do("CreateDay"));
            }
        }

        [Fact]
        public void DeleteActiveDay_RemovesItsItems_TellingOfTheDayBeforeItsItemsClose()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Work", "Notes");
                p.CreateItem(Day1, "Home", "Notes");
                p.CreateItem(Day2, "Work", "Notes");
                // This makes Day1 the active day, which is the day DeleteActiveDay acts on.
                p.Controller.NavigateTo(Day1);
                p.Events.Clear();

                // The delete confirmation expects the day retyped in the current culture's short
                // date format.
                p.Dialogs.Name(Day1.ToShortDateString());
                p.Do("DeleteActiveDay");

                // The day's deletion is announced first, before any of its items is closed or
                // deleted.
                Assert.Equal("DayDeleted 2026-03-02", p.Events[0]);
                Assert.Contains("ItemClosed Home", p.Events);
                Assert.Contains("ItemDeleted Work", p.Events);
                Assert.False(p.Controller.IsDayOpen(Day1));
                // Only Day2's item is left, which shows that both of Day1's items were removed.
                Assert.Equal(Day2, p.Controller.GetJournalContent().Single().Date);
            }
        }

        [Fact]
        public void RenameTopic_MovesItsItems()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Work", "Notes");
                p.CreateItem(Day2, "Work", "Ideas");

                // The first answer gives the new topic name, and "Yes" confirms that the items are
                // moved.
                p.Dialogs.Name("Job").Press("Yes");
                p.Do("RenameTopic");

                Assert.All(p.Controller.GetJournalContent(), i => Assert.Equal("Job", i.Topic));
                // The old topic is gone from the journal's topic list, as well as from the items.
                Assert.DoesNotContain("Work", p.Controller.ActiveJournal.Topics);
                Assert.Equal("Job", p.WorkArea.ActiveItemInfo.Topic);
            }
        }

        /// <summary>
        /// Single throws unless the active plugin holds exactly one text editor.
        /// </summary>
        static TXTextControl.TextControl Editor(ProgramUnderTest p)
        {
            return DialogAnswers.All<TXTextControl.TextControl>((Control)p.WorkArea.GetActivePluginItem()).Single();
        }

        [Fact]
        public void MovingAnEditedItem_KeepsItsTypedText()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Work", "Notes");
                // The text is typed but not saved, so the rename must carry the editor's unsaved
                // text.
                Editor(p).Text = "typed before the rename";
                p.Dialogs.Name("Job").Press("Yes");
                p.Do("RenameTopic");
                // Closing every day stores the items, so the raw Content read back shows what was
                // written.
                p.Do("CloseDayAll");
                Assert.Equal("typed before the rename", Encoding.UTF8.GetString(p.Controller.ActiveJournal.GetJournalItems(new ItemInfoFilter()).Single().Content));

                p.Controller.NavigateTo(Day1);
                Editor(p).Text = "typed before the move";
                // The modify-item dialog has no helper answer, so its topic selector is set
                // directly after casting the form.
                p.Dialogs.Answer(f =>
                {
                    ((SeldeTia.Dialogs.dlgModifyItem)f).itemSelectorModified.ComboEditorTopic.Text = "Home";
                    DialogAnswers.Press(f, "OK");
                });
                p.Do("RenameItem");
                p.Do("CloseDayAll");
                JournalItem moved = p.Controller.ActiveJournal.GetJournalItems(new ItemInfoFilter()).Single();
                Assert.Equal("Home", moved.Topic);
                Assert.Equal("typed before the move", Encoding.UTF8.GetString(moved.Content));
            }
        }

        [Fact]
        public void SaveDayAll_WithAnEmptySearchBox_ShowsNoDialog()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Work", "Notes");
                // This makes the day dirty so that SaveDayAll has work to do. Shown is cleared so
                // that any dialog the save raises would be recorded.
                Editor(p).Text = "Changed";
                p.Dialogs.Shown.Clear();

                p.Do("SaveDayAll");

                Assert.Empty(p.Dialogs.Shown);
            }
        }

        [Fact]
        public void NavigateToAMissingDay_FollowsTheNavigationOption()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Work", "Notes");

                // Under Ignore, a day without items is not opened and NavigateTo returns false.
                p.Controller.NavigationOption = NavigationOption.Ignore;
                Assert.False(p.Controller.NavigateTo(Day3));

                p.Controller.NavigationOption = NavigationOption.Closest;
                // Day2 has no items and Day1 is the only day that has any, so Closest lands on
                // Day1.
                Assert.True(p.Controller.NavigateTo(Day2));
                Assert.Equal(Day1, p.WorkArea.ActiveDate);

                p.Controller.NavigationOption = NavigationOption.CreateDefault;
                // CreateDefault fills the empty Day2 with the default "General" item.
                Assert.True(p.Controller.NavigateTo(Day2));
                Assert.Equal("General", p.WorkArea.ActiveItemInfo.Topic);

                p.Controller.NavigationOption = NavigationOption.CreateSelect;
                // CreateSelect shows the new-item dialog, which is answered with topic "Chosen" at
                // noon.
                p.Dialogs.NewItem("Chosen", "Notes");
                Assert.True(p.Controller.NavigateTo(Day3));
                Assert.Equal(Day3.AddHours(12), p.WorkArea.ActiveItemInfo.DateTimeStamp);
                Assert.Equal("Chosen", p.WorkArea.ActiveItemInfo.Topic);

                p.Controller.NavigationOption = NavigationOption.Ask;
                // Under Ask, the answer chooses Ignore and ticks the check box. The later assert
                // shows that this choice becomes the stored navigation option.
                p.Dialogs.Answer(f =>
                {
                    DialogAnswers.Find<global::Infragistics.Win.UltraWinEditors.UltraOptionSet>(f, "ultraOptionSet1").Value = "Ignore";
                    DialogAnswers.Find<global::Infragistics.Win.UltraWinEditors.UltraCheckEditor>(f, "ultraCheckEditor1").Checked = true;
                    DialogAnswers.Press(f, "OK");
                });
                Assert.False(p.Controller.NavigateTo(new DateTime(2026, 3, 20)));
                Assert.Equal(NavigationOption.Ignore, p.Controller.NavigationOption);
                // Three items exist, one each on Day1, Day2 and Day3, and nothing was created for
                // the fourth, empty day.
                Assert.Equal(3, p.Controller.GetJournalContent().Length);
            }
        }

        [Fact]
        public void DayNavigation_LandsOnTheJournalsDays()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                // The items are created out of date order, so the navigation below must follow
                // dates and not the order of creation.
                p.CreateItem(Day2, "Work", "Notes");
                p.CreateItem(Day3, "Work", "Notes");
                p.CreateItem(Day1, "Work", "Notes");

                // This traces last day Day3, one back to Day2, first day Day1, and one forward to
                // Day2, skipping the empty days between.
                p.Do("NavigateLastDay");
                Assert.Equal(Day3, p.WorkArea.ActiveDate);
                p.Do("NavigateBackOneDay");
                Assert.Equal(Day2, p.WorkArea.ActiveDate);
                p.Do("NavigateFirstDay");
                Assert.Equal(Day1, p.WorkArea.ActiveDate);
                p.Do("NavigateForwardOneDay");
                Assert.Equal(Day2, p.WorkArea.ActiveDate);
            }
        }

        [Fact]
        public void AnExportedDay_ImportsIntoANewJournalWithTheSameItems()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Work", "Notes");
                p.CreateItem(Day1, "Home", "Ideas");
                // The export file is placed in the test's temporary folder, which Dispose clears.
                string file = Path.Combine(p.Folder, "day.iwj");
                p.Dialogs.FileName(file);
                p.Do("ExportDay");
                // This folder does not exist, so the second export fails. The unanswered error
                // dialog is logged under its caption and then cancelled.
                p.Dialogs.FileName(Path.Combine(p.Folder, "missing folder", "day.iwj"));
                p.Do("ExportDay");                             // a file that can't be written is reported
                Assert.Contains("Item Export", p.Dialogs.Shown);
                p.Do("CloseJournal");

                p.NewJournal("second");
                // The import shows the file dialog and then a message, which is closed with OK.
                p.Dialogs.FileName(file).Press("OK");
                p.Do("ImportJournal");

                var items = p.Controller.GetJournalContent().OrderBy(i => i.Topic).ToArray();
                Assert.Equal(new[] { "Home", "Work" }, items.Select(i => i.Topic));
                Assert.Equal(new[] { "Ideas", "Notes" }, items.Select(i => i.InfoType));
                // Both items keep their noon stamp through export and import.
                Assert.All(items, i => Assert.Equal(Day1.AddHours(12), i.DateTimeStamp));
            }
        }

        [Fact]
        public void ExportTopicAndInfoType_HoldTheUnsavedText()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Work", "Notes");
                Editor(p).Text = "not saved yet";
                // Each export writes its own file, named after the action.
                foreach (string action in new[] { "ExportTopic", "ExportInfoType" })
                {
                    string file = Path.Combine(p.Folder, action + ".iwj");
                    p.Dialogs.FileName(file);
                    p.Do(action);
                    // The file is read back directly, and Single requires that it holds exactly
                    // the one item.
                    var exported = new SeldeTia.ItemCollection.JournalItemCollection(file).Items.Single();
                    Assert.Equal("not saved yet", Encoding.UTF8.GetString(exported.Content));
                }
            }
        }

        [Fact]
        public void AfterBuildIndex_TheFullTextToolFindsASavedItemsWord()
        {
            // A visible form hosts the tool bar, so that the full-text tool can be shown and
            // clicked.
            using (var window = new Form())
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Garden", "Notes");
                DialogAnswers.All<TXTextControl.TextControl>((Control)p.WorkArea.GetActivePluginItem()).Single().Text = "Roses cut back before the frost.";
                p.Do("SaveDay");
                // The event arguments are captured so the number of indexed items and the job can
                // be checked.
                SeldeTia.Controller.Controller.FTSBuildIndexEventArgs started = null;
                p.Controller.FullTextIndexStart += (s, e) => started = e;

                p.Do("BuildIndex");

                // Only the one saved item is counted for indexing.
                Assert.Equal(1, started.NumberOfItems);
                // The job is expected to be finished by the time the command returns.
                Assert.True(started.IndexJob.IsThreadDone(0, null));
                window.Controls.Add(p.Tools);
                window.Show();
                p.Tools.ShowTool("Full-Text Search");
                // Tools are listed through a static manager, so the match is narrowed to the tool
                // hosted in this test's bar.
                Control tool = ToolManager.ToolManager.GetTools().Last(t => t.Caption == "Full-Text Search" && p.Tools.Contains(t.ToolControl)).ToolControl;
                tool.Controls.Find("ultraTextEditorSearchTerm", true)[0].Text = "frost";
                ((Button)tool.Controls.Find("ultraButtonSearchGo", true)[0]).PerformClick();
                Assert.Equal("Found 1 hit(s) in 1 item(s):", tool.Controls.Find("labelFoundHits", true)[0].Text);
            }
        }

        [Fact]
        public void PrintItem_LaysTheItemOutOnThePageSetupsLandscapePageAndMargins()
        {
            using (var p = new ProgramUnderTest())
            {
                p.NewJournal();
                p.CreateItem(Day1, "Garden", "Notes");
                // Twelve repeats make a line longer than the page is wide, so the text spans the
                // full printable width.
                DialogAnswers.All<TXTextControl.TextControl>((Control)p.WorkArea.GetActivePluginItem()).Single().Text = string.Concat(Enumerable.Repeat("Roses cut back before the frost. ", 12));
                // what Page Setup keeps in the controller's document (printing under Mono needs a CUPS printer)
                PrintDocument document = (PrintDocument)typeof(SeldeTia.Controller.Controller).GetField("printDocument", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p.Controller);
                document.DefaultPageSettings.Landscape = true;
                document.DefaultPageSettings.Margins = new Margins(300, 100, 100, 100);
                // The preview controller renders pages into images in memory, so no printer is
                // needed.
                document.PrintController = new PreviewPrintController();

                p.Do("PrintItem");

                Bitmap page = (Bitmap)((PreviewPrintController)document.PrintController).GetPreviewPageInfo().Single().Image;
                // Dots per inch are worked out as pixels across the landscape page divided by the
                // paper's long side in inches, since PaperSize is given in hundredths of an inch.
                // For example, 1100 pixels across a side of 1100 hundredths gives 100.
                float dpi = page.Width / (document.DefaultPageSettings.PaperSize.Height / 100f);
                // These are the pixel columns that hold at least one pixel darker than half
                // brightness, meaning ink.
                int[] inked = Enumerable.Range(0, page.Width).Where(x => Enumerable.Range(0, page.Height).Any(y => page.GetPixel(x, y).GetBrightness() < 0.5)).ToArray();
                // The left margin of 300 hundredths is three inches, so the first ink should fall
                // near 3.
                Assert.InRange(inked.First() / dpi, 2.8, 3.2);   // the left margin
                // Ink past 8.5 inches shows that the line ran across the wider landscape layout.
                Assert.True(inked.Last() / dpi > 8.5);           // across the landscape page
            }
        }
    }
}
