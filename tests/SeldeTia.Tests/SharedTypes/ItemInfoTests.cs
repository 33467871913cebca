/*
 * Tests ItemInfo matching against ItemInfoFilter, where unset fields match anything, both for
 * single filters and for from–to ranges. It also checks that Modify changes only set fields and
 * that an empty topic is rejected. For MetaItemInfo it checks filters built down to a level,
 * pretty-name lookup, the duplicate-dimension check, and reading an ItemInfo from index fields.
 */
using System;
using System.Collections.Specialized;
using SeldeTia.Exceptions;
using SeldeTia.SharedTypes;
using Xunit;
using Dim = SeldeTia.SharedTypes.MetaItemInfo.ItemDimension;

namespace SeldeTia.Tests.SharedTypes
{
    public class ItemInfoTests
    {
        /// <summary>
        /// One item type Guid shared by every item built in this class.
        /// </summary>
        static readonly Guid Type = Guid.NewGuid();

        static ItemInfo Item(DateTime when, string topic, string infoType)
        {
            // The same time is passed for all three date arguments, and each item gets a new Guid.
            return new ItemInfo(when, topic, infoType, Type, when, when, Guid.NewGuid());
        }

        [Fact]
        public void ItemInfoMatchesFilterTemplatesAndRanges_UnsetFieldsAreWildCards()
        {
            ItemInfo item = Item(new DateTime(2024, 5, 6, 10, 30, 15), "Work", "Note");
            ItemInfoFilter filter = new ItemInfoFilter();
            // A new filter is all wild cards, and the indexer shows an unset time as an empty
            // string.
            Assert.True(filter.IsWildCard(Dim.Time) && filter.IsWildCard(Dim.Topic) && filter.IsWildCard(Dim.DateOnly));
            Assert.Equal("", filter[Dim.Time]);
            Assert.True(item.Matches(filter));

            filter.Topic = "Work";
            filter.Date = new DateTime(2024, 5, 6);
            Assert.False(filter.IsWildCard(Dim.Topic) || filter.IsWildCard(Dim.DateOnly));
            Assert.True(filter.IsWildCard(Dim.Time));
            // With a date but no time set, any time on that day matches. A set time must equal the
            // item's time exactly, down to the second.
            Assert.True(item.Matches(filter));   // any time of that day
            filter.Time = new TimeSpan(11, 0, 0);
            Assert.False(item.Matches(filter));
            filter.Time = new TimeSpan(10, 30, 15);
            Assert.True(item.Matches(filter));
            filter.InfoType = "Idea";
            Assert.False(item.Matches(filter));

            ItemInfoFilter from = new ItemInfoFilter { Topic = "A", Date = new DateTime(2024, 5, 1) };
            ItemInfoFilter to = new ItemInfoFilter { Topic = "X", Date = new DateTime(2024, 5, 7) };
            // A range checks each set field between its bounds. The item on May 6 with topic Work
            // lies inside A–X and May 1–7. May 8 is past the date bound. "Zoo" sorts after "X", so
            // it is past the topic bound.
            Assert.True(item.Matches(from, to));
            Assert.False(Item(new DateTime(2024, 5, 8), "Work", "Note").Matches(from, to));
            Assert.False(Item(new DateTime(2024, 5, 6), "Zoo", "Note").Matches(from, to));

            // Modify copies only the set fields, so the item keeps its time while its info type
            // changes.
            item.Modify(new ItemInfoFilter { InfoType = "Idea" });   // unset fields, time included, stay
            Assert.Equal(new DateTime(2024, 5, 6, 10, 30, 15), item.DateTimeStamp);
            Assert.Equal("Idea", item.InfoType);
            Assert.Throws<InvalidItemException>(() => Item(DateTime.Now, "", "Note"));
        }

        [Fact]
        public void MetaItemInfoBuildsFiltersDownToALevel_AndReadsItemInfoFromIndexFields()
        {
            // BuildFilter fixes the dimensions up to and including the given level, taking them
            // from the item. It leaves the later ones, here InfoType and Time, as wild cards.
            MetaItemInfo meta = new MetaItemInfo(new[] { Dim.DateOnly, Dim.Topic, Dim.InfoType });
            ItemInfo item = Item(new DateTime(2024, 5, 6, 10, 30, 0), "Work", "Note");
            ItemInfoFilter topicLevel = meta.BuildFilter(item, Dim.Topic);
            Assert.Equal(new DateTime(2024, 5, 6), topicLevel.Date);
            Assert.Equal("Work", topicLevel.Topic);
            Assert.True(topicLevel.IsWildCard(Dim.InfoType) && topicLevel.IsWildCard(Dim.Time));
            Assert.True(item.Matches(meta.BuildFilter(item, Dim.InfoType)));
            Assert.False(Item(new DateTime(2024, 5, 7, 10, 30, 0), "Work", "Note").Matches(topicLevel));
            Assert.Equal(Dim.InfoType, MetaItemInfo.DimensionFromPrettyName("info type"));
            // A dimension listed twice is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => new MetaItemInfo(new[] { Dim.Topic, Dim.Topic }));

            // The keys are written in mixed case. StringDictionary stores keys in lower case, so
            // the lookups do not depend on case.
            StringDictionary fields = new StringDictionary();
            fields.Add("dateassigned", "2024-05-06T08:30:00Z");
            fields.Add("Topic", "Work");
            fields.Add("INFOTYPE", "Note");
            fields.Add("ItemType", Type.ToString());
            ItemInfo read = MetaItemInfo.StringDictionaryToItemInfo(fields);
            // The date ends in "Z", so it is read as UTC and converted to local time.
            Assert.Equal(new DateTime(2024, 5, 6, 8, 30, 0, DateTimeKind.Utc).ToLocalTime(), read.DateTimeStamp);
            Assert.Equal("Work|Note|" + Type, read.Topic + "|" + read.InfoType + "|" + read.ItemType);

            fields.Remove("Topic");
            // Without a Topic field the reading fails with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => MetaItemInfo.StringDictionaryToItemInfo(fields));
        }
    }
}
