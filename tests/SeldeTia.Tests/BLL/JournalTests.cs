/*
 * Tests of the journal business layer against a real journal file, each on its own copy made from
 * the shipped template in a fresh temporary folder. Most tests make changes, close the journal and
 * open the file again, so an assertion only passes when the change reached the file. The index
 * tests build the journal's full-text index and then query it with the dtSearch SearchJob. The
 * collection test writes items to an XML file and reads them back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using dtSearch.Engine;
using SeldeTia.AppSettings;
using SeldeTia.BLL;
using SeldeTia.DAL.Jet;
using SeldeTia.ItemCollection;
using SeldeTia.SharedTypes;
using Xunit;

namespace SeldeTia.Tests.BLL
{
    /// <summary>Each test opens a new journal, created from the shipped schema, as the Controller opens it.</summary>
    public class JournalTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own
        /// GUID-named folder, and Dispose deletes it with everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bll-" + Guid.NewGuid().ToString("N"));
        private readonly string path;
        private Journal journal;
        /// <summary>
        /// The two times are not at midnight, so the date and closest-day checks also compare the
        /// time of day.
        /// </summary>
        private readonly DateTime monday = new DateTime(2024, 3, 4, 9, 30, 0), tuesday = new DateTime(2024, 3, 5, 8, 0, 0);

        public JournalTests()
        {
            Directory.CreateDirectory(folder);
            path = Path.Combine(folder, "Diary.iwr");
            JournalTemplate.CreateJournal(path);
            journal = Open(path);
        }

        public void Dispose()
        {
            journal.Close();
            Directory.Delete(folder, true);
        }

        private static Journal Open(string file)
        {
            // Adds the file as the Data Source of the shared connection string, so the same call
            // reopens this journal or opens a backup of it.
            return new Journal(SettingsManager.ConnectionString + ";Data Source=" + file);
        }

        private static JournalItem Item(DateTime when, string topic, string text)
        {
            // Builds a plain-text item whose content is the UTF-8 bytes of text. DocID is read
            // later, after the journal has stored the item.
            return new JournalItem { DateTimeStamp = when, Topic = topic, InfoType = "Notes", ItemType = TextPlugin.Type, Content = Encoding.UTF8.GetBytes(text) };
        }

        private JournalItem Stored(JournalItem jitem)
        {
            // Reads the items again from the journal with an empty filter. SingleOrDefault gives
            // null when the DocID is gone, which the deletion check needs, and it throws if two
            // items share the DocID.
            return journal.GetJournalItems(new ItemInfoFilter()).SingleOrDefault(j => j.DocID == jitem.DocID);
        }

        [Fact]
        public void ItemsAddedChangedMovedAndDeletedAreInTheFileAfterReopening()
        {
            Assert.Equal(default(DateTime), journal.FirstDate);
            JournalItem first = Item(monday, "Work", "first"), moving = Item(tuesday, "Work", "second"), gone = Item(tuesday.AddDays(3), "Home", "third");
            journal.AddOrUpdateItem(first);
            journal.AddOrUpdateItem(moving);
            journal.AddOrUpdateItem(gone);
            // The edits below come after this save and are never saved explicitly, so the
            // assertions after reopening pass only if Close writes the pending changes.
            journal.UpdateDatabase();

            first.Content = Encoding.UTF8.GetBytes("first, edited");
            journal.AddOrUpdateItem(first);                          // the stored item changes, no new one
            ItemInfo moved = moving.GetItemInfoCopy();
            moved.DateTimeStamp = new DateTime(2024, 3, 6, 7, 45, 0);
            moved.Topic = "Travel";
            // The old info is a fresh copy from moving, which still holds the time and topic it
            // had before the move, so the journal is told which stored item to change.
            journal.ModifyItemInfo(moving.GetItemInfoCopy(), moved);
            journal.DeleteItem(gone.GetItemInfoCopy());
            journal.Close();
            journal = Open(path);

            Assert.Equal(2, journal.GetJournalItems(new ItemInfoFilter()).Length);
            Assert.Equal("first, edited", Encoding.UTF8.GetString(Stored(first).Content));
            Assert.Equal("Work", Stored(first).Topic);                // moving one item leaves its old topic to the others
            Assert.True(Stored(moving).GetItemInfoCopy().Matches(moved));
            Assert.Null(Stored(gone));
            Assert.Equal(monday, journal.FirstDate);
            // The deleted item was the latest, three days after tuesday, so the last date falls
            // back to the moved item. Home stays among the topics even though its only item is
            // gone.
            Assert.Equal(moved.DateTimeStamp, journal.LastDate);
            Assert.False(journal.ExistsDay(tuesday.AddDays(3)));
            Assert.Equal(new[] { "Home", "Travel", "Work" }, journal.Topics.OrderBy(t => t));
        }

        [Fact]
        public void TopicsAndInfoTypesAreAddedOnce_AndDeletingOneDeletesOnlyItsItems()
        {
            journal.AddTopic("Garden");
            journal.AddTopic("Garden");
            journal.AddInfoType("Ideas");
            Assert.True(journal.ExistsTopic("Garden"));
            Assert.True(journal.ExistsInfoType("Ideas"));
            // Single passes only if the second AddTopic added nothing and the new journal started
            // with no topics.
            Assert.Single(journal.Topics);
            JournalItem kept = Item(monday, "Work", "kept"), weeded = Item(tuesday, "Garden", "weeded");
            journal.AddOrUpdateItem(kept);
            journal.AddOrUpdateItem(weeded);
            journal.UpdateDatabase();

            // The returned infos are those of the removed items, here only weeded. Ideas was never
            // used by an item, so deleting it returns none.
            ItemInfo[] deleted = journal.DeleteTopic("Garden");
            Assert.Empty(journal.DeleteInfoType("Ideas"));
            // This item is added after the deletions and not saved explicitly. It appears after
            // reopening only if Close saves it along with the deletions.
            JournalItem later = Item(tuesday, "Work", "saved with the deletion");
            journal.AddOrUpdateItem(later);
            journal.Close();
            journal = Open(path);

            Assert.True(Assert.Single(deleted).Matches(weeded.GetItemInfoCopy()));
            Assert.False(journal.ExistsTopic("Garden"));
            Assert.False(journal.ExistsInfoType("Ideas"));
            Assert.Equal(new[] { kept.DocID, later.DocID }, journal.GetJournalItems(new ItemInfoFilter()).Select(j => j.DocID));
        }

        [Fact]
        public void TheClosestDayIsFoundInLocalTime_WhereTheJournalStoresUtc()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            // On Unix, .NET takes the local zone from TZ. ClearCachedData drops the cached local
            // zone so the new value applies, and the finally restores both.
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");      // nine hours ahead of UTC
            TimeZoneInfo.ClearCachedData();
            try
            {
                journal.AddOrUpdateItem(Item(monday, "Work", "38.5 hours before"));
                journal.AddOrUpdateItem(Item(new DateTime(2024, 3, 7, 18, 0, 0), "Work", "42 hours after"));
                DateTime wednesday = new DateTime(2024, 3, 6);
                // Locally, monday is 38.5 hours before wednesday and the other item 42 hours
                // after, so monday wins. Compared as UTC (00:30 and 09:00), they would be 47.5 and
                // 33 hours away, and the later item would win instead.
                Assert.Equal(monday, journal.GetClosestDate(wednesday, wednesday, DateSearchType.Absolute));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void ABackupHoldsTheChangesNotYetSaved_AndTheBackupLogListsIt()
        {
            JournalItem item = Item(monday, "Work", "before the backup");
            journal.AddOrUpdateItem(item);
            string backup = Path.Combine(folder, "Diary backup.iwr");

            // The item was added but not saved with UpdateDatabase, so the backup must hold the
            // journal's pending changes.
            journal.BackupDatabase(backup, "weekly", journal.RegisterUser("Owner", ""));

            Assert.Equal("weekly", journal.BackupLog.Single().Comment);
            Journal copy = Open(backup);
            Assert.Equal(item.DocID, copy.GetJournalItems(new ItemInfoFilter()).Single().DocID);
            copy.Close();
        }

        private SearchJob Search(string request)
        {
            SearchJob job = new SearchJob();
            // Searches only this journal's index. The result of Execute is not checked, so a
            // missing index shows up as no files found.
            job.IndexesToSearch.Add(journal.IndexPath);
            job.Request = request;
            job.Execute();
            return job;
        }

        [Fact]
        public void TheIndexFindsAnItemByItsWordNumber_FollowsItsChanges_AndForgetsItWhenRemoved()
        {
            JournalItem walk = Item(monday, "Home", "Saw a giraffe-calf today");
            journal.AddOrUpdateItem(walk);
            journal.AddOrUpdateItem(Item(tuesday, "Work", "Nothing to report"));
            Assert.False(journal.FullTextSearchIndexExists());

            Assert.Equal(0, journal.BuildFullTextSearchIndex().Errors.Count);
            Assert.True(journal.FullTextSearchIndexExists());
            SearchJob found = Search("calf");
            Assert.Equal(1, found.FileCount);
            found.Results.GetNthDoc(0);
            // calf is word 4 only when the hyphen splits the words: Saw 1, a 2, giraffe 3, calf 4.
            Assert.Equal(new[] { 4 }, found.Results.DocHits);
            Assert.True(MetaItemInfo.StringDictionaryToItemInfo(found.Results.CurrentItem.UserFields).Matches(walk.GetItemInfoCopy()));

            walk.Content = Encoding.UTF8.GetBytes("A zebra");
            journal.AddOrUpdateItem(walk);
            // Updating replaces the item's old entry, so calf is no longer found.
            journal.UpdateFullTextSearchIndex(walk);
            Assert.Equal(0, Search("calf").FileCount);
            Assert.Equal(1, Search("zebra").FileCount);

            journal.RemoveFromFullTextSearchIndex(new[] { walk.GetItemInfoCopy() });
            Assert.Equal(0, Search("zebra").FileCount);
            // Only the listed item leaves the index; the other item's words are still found.
            Assert.Equal(1, Search("report").FileCount);
        }

        [Fact]
        public void AnItemCollectionExportsToXml_AndReadsBackWithTheSameItems()
        {
            journal.AddOrUpdateItem(Item(monday, "Work", "first"));
            journal.AddOrUpdateItem(Item(tuesday, "Work", "second"));
            journal.AddOrUpdateItem(Item(tuesday, "Home", "not exported"));
            ItemInfoFilter filter = new ItemInfoFilter { Topic = "Work" };
            JournalItem[] items = journal.GetJournalItems(filter);
            JournalItemCollection collection = new JournalItemCollection(items, journal.JournalPath, filter, "second");
            string file = Path.Combine(folder, "work.iwj");

            collection.ExportToXml(file);
            JournalItemCollection read = new JournalItemCollection(file);

            Assert.True(read.IsValidDocument);
            Assert.Equal(journal.JournalPath, read.SourcePath);
            Assert.Equal("Work", read.ItemFilter.Topic);
            Assert.Equal("second", read.SearchTerm);
            Assert.Equal(2, read.Count);
            foreach (JournalItem item in items)
            {
                JournalItem back = read[item.GetItemInfoCopy()];
                Assert.Equal(item.Content, back.Content);
                Assert.Equal(item.DocID, back.DocID);
            }

            // Adding an element the format does not define must make the read document invalid.
            File.WriteAllText(file, File.ReadAllText(file).Replace("</Content>", "</Content><Mood>calm</Mood>"));
            Assert.False(new JournalItemCollection(file).IsValidDocument);

            File.WriteAllText(file, "kept");
            Assert.Throws<ArgumentException>(() => collection.ExportToXml(file));   // an existing file is never overwritten
            Assert.Equal("kept", File.ReadAllText(file));
        }
    }
}
