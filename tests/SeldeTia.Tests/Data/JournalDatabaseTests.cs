/*
 * Exercises JournalDatabase against a real journal file. The constructor creates that file from
 * the DAL's template in a fresh temporary folder and opens it with Init. Dispose closes it and
 * deletes the folder. The tests add items through AddOrUpdateItem and read them back by day, by
 * every key field, by filter and by modification time. They also cover topic and info type upkeep,
 * logon through RegisterUser, and backups with their log.
 */
using System;
using System.IO;
using System.Linq;
using SeldeTia.DAL.Jet;
using SeldeTia.SharedTypes;
using Xunit;

namespace SeldeTia.Tests.Data
{
    /// <summary>Each test works on a new journal created from the schema shipped with the DAL.</summary>
    public class JournalDatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and journal,
        /// and Dispose removes them afterwards.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "journal-" + Guid.NewGuid().ToString("N"));
        private readonly JournalDatabase db = new JournalDatabase();
        /// <summary>
        /// Static, so every item made by Item carries the same item type, which RetrieveItem and
        /// the asserts must match.
        /// </summary>
        private static readonly Guid plainText = Guid.NewGuid();

        public JournalDatabaseTests()
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "My Journal.iwr");
            // The file must exist before Init, because the connection string's Data Source names
            // this path.
            JournalTemplate.CreateJournal(path);
            db.Init("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
        }

        public void Dispose()
        {
            // Closing first releases the open journal file; otherwise the recursive delete of the
            // folder could fail on it.
            db.Close();
            Directory.Delete(folder, true);
        }

        private JournalItem Item(DateTime when, string topic, byte[] content)
        {
            return new JournalItem { DateTimeStamp = when, Topic = topic, InfoType = "Notes", ItemType = plainText, Content = content };
        }

        [Fact]
        public void AddedItemsAreReadBackByDay_WithContent_AndGiveTheJournalsDates()
        {
            DateTime monday = new DateTime(2024, 3, 4, 9, 30, 0), thursday = new DateTime(2024, 3, 7, 18, 0, 0);
            JournalItem item = Item(monday, "Work", new byte[] { 1, 2, 3 });
            db.AddOrUpdateItem(item);
            item.Content = new byte[] { 4, 5 };
            db.AddOrUpdateItem(item);                      // same item again: updated, not added
            db.AddOrUpdateItem(Item(thursday, "Home", new byte[] { 6 }));

            // The range runs from midnight to the next midnight, so only the item stamped 9:30
            // that day comes back, carrying the updated content.
            JournalItem[] day = db.RetrieveDay(monday.Date, monday.Date.AddDays(1));
            Assert.Single(day);
            Assert.Equal(monday, day[0].DateTimeStamp);
            Assert.Equal("Work", day[0].Topic);
            Assert.Equal("Notes", day[0].InfoType);
            Assert.Equal(plainText, day[0].ItemType);
            Assert.Equal(new byte[] { 4, 5 }, day[0].Content);

            // Two items remain, matching the two distinct adds.
            Assert.Equal(2, db.NumberOfItems);
            Assert.True(db.ExistsDay(thursday.Date, thursday.Date.AddDays(1)));
            // The day after the first item has no items, although a later day does, so ExistsDay
            // looks only inside its range.
            Assert.False(db.ExistsDay(monday.Date.AddDays(1), monday.Date.AddDays(2)));
            // GetFirstDate and GetLastDate return full item timestamps, including time of day, not
            // just the day.
            Assert.Equal(monday, db.GetFirstDate());
            Assert.Equal(thursday, db.GetLastDate());
            // The target is midnight on the later item's day. That is closer to the 18:00 item
            // than to the item three days earlier, so the later timestamp wins.
            Assert.Equal(thursday, db.GetClosestDate(new DateTime(2024, 3, 7), monday, DateSearchType.Absolute));
        }

        [Fact]
        public void AnItemIsFoundByAllItsDimensions_AndFiltersMatchOnlyTheirItems()
        {
            DateTime monday = new DateTime(2024, 3, 4, 9, 30, 0);
            db.AddOrUpdateItem(Item(monday, "Work", new byte[] { 1 }));
            db.AddOrUpdateItem(Item(monday, "Home", new byte[] { 2 }));

            // two items at the same time: the topic tells them apart
            JournalItem home = db.RetrieveItem(new ItemInfo { DateTimeStamp = monday, Topic = "Home", InfoType = "Notes", ItemType = plainText });
            Assert.Equal("Home", home.Topic);
            Assert.Equal(new byte[] { 2 }, home.Content);

            // a topic or info type that is not in the journal matches no item
            Assert.Empty(db.GetItemInfos(new ItemInfoFilter { Topic = "Garden" }));
            // DeleteInfoType returns a collection, and for an info type the journal never had it
            // is empty.
            Assert.Empty(db.DeleteInfoType("Ideas"));

            // only what changed since the last sync
            Assert.Equal(2, db.GetLastModifiedJournalItems(DateTime.UtcNow.AddMinutes(-1)).Length);
            Assert.Empty(db.GetLastModifiedJournalItems(DateTime.UtcNow.AddMinutes(1)));
        }

        [Fact]
        public void TopicsAndInfoTypesAreCreatedFoundAndDeleted()
        {
            db.AddTopic("Garden");
            db.AddInfoType("Ideas");
            Assert.True(db.ExistsTopic("garden"));         // names compare without case, as Jet does
            Assert.Contains("Ideas", db.GetInfoTypes());

            db.DeleteTopic("Garden");
            db.DeleteInfoType("Ideas");
            Assert.False(db.ExistsTopic("Garden"));
            Assert.False(db.ExistsInfoType("Ideas"));
        }

        [Fact]
        public void TheOwnerLogsOnWithTheEmptyPassword_AndAWrongPasswordIsRefused()
        {
            // The template journal holds the owner "Owner", who logs on here with an empty
            // password and gets the Owner level.
            UserInfo owner = db.RegisterUser("Owner", "");
            Assert.NotNull(owner);
            Assert.Equal(AccessLevel.Owner, owner.AccessLevel);
            // A wrong password yields null rather than an exception.
            Assert.Null(db.RegisterUser("Owner", "guess"));
        }

        [Fact]
        public void ABackupCopiesTheJournal_AndTheBackupLogListsIt()
        {
            db.AddOrUpdateItem(Item(new DateTime(2024, 3, 4), "Work", new byte[] { 1 }));
            string backup = Path.Combine(folder, "backup.iwr");

            // The backup is attributed to the user RegisterUser returns, the same call used for
            // logon.
            db.BackupDatabase(backup, "before the trip", db.RegisterUser("Owner", ""));

            Assert.True(File.Exists(backup));
            Assert.True(File.Exists(db.LastGoodBackupFile));
            // Single: this one backup produced exactly one log entry, holding its target path, its
            // comment and a Succeeded status.
            BackupLog entry = db.BackupLog.Single();
            Assert.Equal(backup, entry.TargetLocation);
            Assert.Equal("before the trip", entry.Comment);
            Assert.Equal(BackupStatus.Succeeded, entry.Status);
        }
    }
}
