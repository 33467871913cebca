/*
 * Exercises the Infragistics schedule components on their own: the calendar info's per-date Day
 * objects and active day, the timeline view's default interval, and the look component's per-date
 * DayLook overrides. The calendar info and look components are created inside a Container, so
 * disposing the container at the end of using disposes them too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace SeldeTia.Tests.Infragistics
{
    // The calendar info and look components as FormMain and the month calendar tool use them; the timeline view.
    public class CalendarTests
    {
        [Fact]
        public void CalendarInfo_ActiveDayMovesToTheAskedDate()
        {
            using (var container = new Container())
            {
                var info = new UltraCalendarInfo(container);
                var date = new DateTime(2009, 3, 17, 15, 30, 0);

                // Passing true creates the Day if it is missing. The 15:30 time part is dropped,
                // so asking again for date.Date returns this same object.
                Day day = info.GetDay(date, true);
                info.ActiveDay = day;
                // Clearing the selected ranges must leave ActiveDay as just set, which the next
                // asserts confirm.
                info.SelectedDateRanges.Clear();

                Assert.Equal(date.Date, day.Date);
                Assert.Same(day, info.ActiveDay);
                Assert.Same(day, info.GetDay(date.Date, true));
                info.ActiveDay = info.GetDay(date.AddDays(1), true);
                Assert.Equal(date.Date.AddDays(1), info.ActiveDay.Date);
            }
        }

        [Fact]
        public void TimelineView_WithoutAPrimaryIntervalSetUsesFifteenMinutes()
        {
            using (var timeline = new UltraTimelineView())
                Assert.Equal(TimeSpan.FromMinutes(15), timeline.PrimaryInterval.NormalSpan);
        }

        [Fact]
        public void CalendarLook_MarkedDayLookIsFoundAgainAndClearedByResetDateLooks()
        {
            using (var container = new Container())
            {
                var look = new UltraCalendarLook(container);
                look.ViewStyle = ViewStyle.Office2007;
                var date = new DateTime(2009, 3, 17, 9, 0, 0);

                // With true, GetDayLook creates the look. With false it only finds an existing
                // one, returning null for a date that has none, such as the next day below.
                DayLook mark = look.GetDayLook(date, true);
                mark.Appearance.FontData.Bold = DefaultableBoolean.True;
                mark.Appearance.BackColor = Color.FromArgb(255, 224, 192);

                DayLook again = look.GetDayLook(date.Date, false);
                Assert.Equal(DefaultableBoolean.True, again.Appearance.FontData.Bold);
                Assert.Equal(Color.FromArgb(255, 224, 192), again.Appearance.BackColor);
                Assert.Null(look.GetDayLook(date.AddDays(1), false));

                // Both LookObjects.Days and LookObjects.DayLook drop the stored look, so a later
                // lookup without create returns null.
                look.ResetDateLooks(LookObjects.Days);
                Assert.Null(look.GetDayLook(date, false));
                look.GetDayLook(date, true).Appearance.BackColor = Color.Red;
                look.ResetDateLooks(LookObjects.DayLook);
                Assert.Null(look.GetDayLook(date, false));
            }
        }
    }
}
