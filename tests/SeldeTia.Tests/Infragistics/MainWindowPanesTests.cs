/*
 * Exercises the status bar, explorer bar, tab control, calendar combo and month view that the main
 * window uses, all hosted in one Form that the fixture disposes after each test. Shown docks a
 * control to fill that form and shows the form, so that controls needing a handle or a real
 * layout, such as hit testing by point, behave as they do on screen. The status bar is tested
 * without a form. The calendar combo is added to the form directly, without docking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Xunit;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace SeldeTia.Tests.MainWindowControls
{
    /// <summary>Status bar, explorer bar, tabs and calendars, set up as the designer code does.</summary>
    public class MainWindowPanesTests : IDisposable
    {
        private readonly Form form = new Form();

        public void Dispose() { form.Dispose(); }

        /// <summary>
        /// Returns the same control so a test can create, host and keep it in one expression.
        /// </summary>
        private T Shown<T>(T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        [Fact]
        public void StatusPanelIsFoundByKey()
        {
            UltraStatusBar bar = new UltraStatusBar();
            UltraStatusPanel marquee = new UltraStatusPanel(), progress = new UltraStatusPanel();
            marquee.Key = "Marquee";
            marquee.Style = PanelStyle.Marquee;
            progress.Key = "Progress";
            progress.Style = PanelStyle.ProgressBar;
            bar.Panels.AddRange(new[] { marquee, progress });

            Assert.Same(progress, bar.Panels["Progress"]);
            // An unknown key returns null rather than throwing, and a progress panel's maximum
            // defaults to 100.
            Assert.Null(bar.Panels["Other"]);
            Assert.Equal(100, bar.Panels["Progress"].ProgressBarInfo.Maximum);
        }

        [Fact]
        public void ExplorerGroupAddedAtRunTimeHostsItsControlAndReportsExpandAndCollapse()
        {
            UltraExplorerBar bar = Shown(new UltraExplorerBar());
            List<string> events = new List<string>();
            bar.GroupExpanded += (s, e) => events.Add("expanded " + e.Group.Key);
            bar.GroupCollapsed += (s, e) => events.Add("collapsed " + e.Group.Key);
            bar.ActiveGroupChanged += (s, e) => events.Add("active " + e.Group.Key);
            UserControl tool = new UserControl();

            UltraExplorerBarGroup group = bar.Groups.Add("Calendar", "Calendar");
            group.Container.Controls.Add(tool);
            // Collapsing first makes the following click an expand. The test expects the group
            // header to be the bar's single Button child.
            group.Expanded = false;
            bar.Controls.OfType<Button>().Single().PerformClick();

            Assert.Same(tool, bar.Groups["Calendar"].Container.Controls[0]);
            // The collapse comes from the setter; the click then makes the group active before
            // expanding it.
            Assert.Equal(new[] { "collapsed Calendar", "active Calendar", "expanded Calendar" }, events);
            Assert.Same(group, bar.ActiveGroup);
        }

        [Fact]
        public void TabFoundByKeyHostsItsControl()
        {
            UltraTabControl tabs = Shown(new UltraTabControl());
            UserControl content = new UserControl();
            UltraTab day = tabs.Tabs.Add("day", "Monday");
            // Inserting at index 0 puts Sunday first, so the point (8, 8) near the top-left falls
            // on it. The other tab is still found by its "day" key.
            tabs.Tabs.Insert(0, "first", "Sunday");

            tabs.Tabs["day"].TabPage.Controls.Add(content);
            day.Selected = true;

            Assert.Same(content, tabs.Tabs["day"].TabPage.Controls[0]);
            Assert.Same(day, tabs.SelectedTab);
            Assert.Equal("first", tabs.TabFromPoint(new Point(8, 8)).Key);
            Assert.Null(tabs.TabFromPoint(new Point(300, 300)));
            // The tab is closed and then removed; after Remove, Exists reports false.
            day.Close();
            tabs.Tabs.Remove(day);
            Assert.False(tabs.Tabs.Exists("day"));
        }

        [Fact]
        public void CalendarComboKeepsEmptyAndDateValuesAndRaisesAfterCloseUp()
        {
            UltraCalendarCombo combo = new UltraCalendarCombo();
            form.Controls.Add(combo);
            form.Show();
            int closeUps = 0;
            combo.AfterCloseUp += (s, e) => closeUps++;
            // An empty combo reports DBNull.Value. Setting null returns it to that state rather
            // than storing null.
            Assert.Same(DBNull.Value, combo.Value);

            combo.Value = new DateTime(2026, 1, 5);
            Assert.Equal(new DateTime(2026, 1, 5), combo.Value);
            combo.Value = null;
            Assert.Same(DBNull.Value, combo.Value);

            Button arrow = combo.Controls.OfType<Button>().Single();
            // The first click drops the calendar down and the second closes it, so AfterCloseUp
            // fires once.
            arrow.PerformClick();
            arrow.PerformClick();
            Assert.Equal(1, closeUps);
        }

        [Fact]
        public void MonthViewGivesTheDayUnderAPointOrNull()
        {
            UltraMonthViewMulti view = Shown(new UltraMonthViewMulti());
            // At 300 by 300 the point (150, 190) falls on a day of the current month, while (150,
            // 5) lies outside any day.
            form.ClientSize = new Size(300, 300);

            Day day = view.GetDayFromPoint(new Point(150, 190));

            Assert.Equal(DateTime.Today.Month, day.Date.Month);
            Assert.Null(view.GetDayFromPoint(new Point(150, 5)));
        }
    }
}
