/*
 * Tests the work area built on a multi-day container, whose tabs nest as day, topic, info type and
 * time. Helpers create items and add them inside one BeginUpdate/EndUpdate batch. They then walk
 * the nested tab controls, where each tab page holds the next level's tab control. The tests check
 * which tabs adding builds, that closing prunes emptied parents, and which tab navigation selects.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SeldeTia.SharedTypes;
using SeldeTia.UIContainers;
using Xunit;

namespace SeldeTia.Tests.WorkArea
{
    using Dim = MetaItemInfo.ItemDimension;
    using Plugins = SeldeTia.PluginManager.PluginManager;

    /// <summary>The work area as FormMain builds it: days, then topics, info types and one tab per item.</summary>
    public class WorkAreaTests
    {
        /// <summary>
        /// The order here sets the nesting. The innermost Time level gives one tab per item, keyed
        /// by its time, such as "10:30:00".
        /// </summary>
        static readonly MetaItemInfo Levels = new MetaItemInfo(new[] { Dim.DateOnly, Dim.Topic, Dim.InfoType, Dim.Time });

        internal static SeldeTia.WorkArea.WorkArea NewWorkArea(IController controller = null)
        {
            // The top container splits on DateOnly, the first of Levels. The controller is passed
            // on as given, null by default.
            return new SeldeTia.WorkArea.WorkArea(new MultipleDaysContainer(controller, Levels, Dim.DateOnly));
        }

        internal static JournalItem Item(string when, string topic, string infoType, string text = "")
        {
            // Each item gets a new DocID, so two items sharing a stamp, topic and info type still
            // differ. ItemType is the default plugin guid, which the first test checks.
            ItemInfo iinfo = new ItemInfo { DateTimeStamp = DateTime.Parse(when), Topic = topic, InfoType = infoType, ItemType = Plugins.GetDefaultItemGuid(), DocID = Guid.NewGuid() };
            // Content holds the UTF-8 bytes of text; the empty default gives empty content.
            return new JournalItem(iinfo) { Content = Encoding.UTF8.GetBytes(text) };
        }

        static UltraTabControl Tabs(SeldeTia.WorkArea.WorkArea workArea) { return (UltraTabControl)workArea.Control; }
        /// <summary>
        /// Each tab page holds the next level's tab control as its first child, so chained Inner
        /// calls go from day to topic to info type.
        /// </summary>
        static UltraTabControl Inner(UltraTab tab) { return (UltraTabControl)tab.TabPage.Controls[0]; }

        static void Add(SeldeTia.WorkArea.WorkArea workArea, params JournalItem[] items)
        {
            workArea.BeginUpdate();
            foreach (JournalItem jitem in items)
                workArea.AddItem(jitem, ItemLoadType.LoadAndDisplay, false);
            workArea.EndUpdate();
        }

        [Fact]
        public void AnAddedItemGetsDayTopicInfoTypeAndItemTabs_WithItsPluginShown_AndEachDateItsOwnDayTab()
        {
            SeldeTia.WorkArea.WorkArea workArea = NewWorkArea();
            JournalItem march = Item("2024-03-05 10:30", "Garden", "Note", "Roses cut.");
            Add(workArea, march, Item("2024-04-05 09:00", "Garden", "Note"));

            UltraTabControl days = Tabs(workArea);
            // Same topic and info type but different dates, 5 March and 5 April, still give two
            // day tabs.
            Assert.Equal(2, days.Tabs.Count);
            // Day tabs are keyed by the current culture's short date, so the lookup uses the same
            // "d" format.
            UltraTab day = days.Tabs[march.Date.ToString("d")];
            UltraTab itemTab = Inner(Inner(Inner(day).Tabs["Garden"]).Tabs["Note"]).Tabs["10:30:00"];
            IPluginItem plugin = workArea.GetPluginItem(march.GetItemInfoCopy());
            // The plugin control sits directly in the item's tab page.
            Assert.Same(plugin, itemTab.TabPage.Controls[0]);
            Assert.Equal(Plugins.GetDefaultItemGuid(), plugin.ItemType);
            Assert.Equal("Roses cut.", plugin.ToPlainText(workArea.GetJournalItem(march.GetItemInfoCopy())));
            Assert.True(workArea.ExistsDay(new DateTime(2024, 4, 5)));
        }

        [Fact]
        public void ClosingItemsRemovesTheirTabsAndTheParentsLeftEmpty()
        {
            SeldeTia.WorkArea.WorkArea workArea = NewWorkArea();
            JournalItem garden = Item("2024-03-05 10:30", "Garden", "Note"), work = Item("2024-03-05 11:00", "Work", "Note");
            Add(workArea, garden, work);
            UltraTab day = Tabs(workArea).Tabs[garden.Date.ToString("d")];
            Control plugin = (Control)workArea.GetPluginItem(garden.GetItemInfoCopy());

            Assert.True(workArea.CloseItem(garden.GetItemInfoCopy()));
            // Garden held only this item, so its topic tab goes while Work's tab stays.
            Assert.Null(Inner(day).Tabs["Garden"]);
            Assert.NotNull(Inner(day).Tabs["Work"]);
            Assert.Null(plugin.Parent);
            Assert.False(workArea.ExistsItem(garden.GetItemInfoCopy()));

            Assert.True(workArea.CloseItem(work.GetItemInfoCopy()));
            // Closing the day's last item removes the day tab as well.
            Assert.Equal(0, Tabs(workArea).Tabs.Count);
            Assert.Empty(workArea.GetJournalItems());
        }

        [Fact]
        public void NavigatingToADayOrAnItemMakesItTheActiveItemAndSelectsItsTabs()
        {
            SeldeTia.WorkArea.WorkArea workArea = NewWorkArea();
            JournalItem first = Item("2024-03-05 10:30", "Garden", "Note"), morning = Item("2024-03-06 08:00", "Garden", "Note");
            Add(workArea, first, morning, Item("2024-03-06 11:00", "Garden", "Note"));

            Assert.True(workArea.NavigateTo(first.Date));
            // 5 March has one item, so navigating to that date makes it active.
            Assert.True(first.GetItemInfoCopy().Matches(workArea.ActiveItemInfo));
            Assert.Same(Tabs(workArea).Tabs[first.Date.ToString("d")], Tabs(workArea).SelectedTab);

            Assert.True(workArea.NavigateTo(morning.GetItemInfoCopy()));
            Assert.True(morning.GetItemInfoCopy().Matches(workArea.ActiveItemInfo));
            UltraTabControl items = Inner(Inner(Inner(Tabs(workArea).SelectedTab).Tabs["Garden"]).Tabs["Note"]);
            // 6 March holds two items; navigating to the 08:00 one selects its tab, not the 11:00
            // one.
            Assert.Equal("08:00:00", items.SelectedTab.Key);
            Assert.Same(workArea.GetActivePluginItem(), items.SelectedTab.TabPage.Controls[0]);
        }
    }
}
