// The parts of the calendar look component (UltraCalendarLook) that folder InfragisticsWinUltraWinSchedule does not hold:
// its constructors, its per-element appearances, the licence and settings members, and the
// per-date day looks (DayLook) the app sets to mark dates (bold, back colour) and clears again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    // Which looks ResetDateLooks clears; both values clear every per-date look.
    public enum LookObjects { DayLook, Days }

    // The look of one date.
    public partial class DayLook
    {
        private Appearance appearance;
        public DayLook(DateTime date) { Date = date.Date; }
        public DateTime Date { get; }
        public Appearance Appearance { get => appearance ?? (appearance = new Appearance()); set => appearance = value; }
        public bool HasAppearance => appearance != null;
        public void ResetAppearance() => appearance = null;
    }

    partial class UltraCalendarLook
    {
        private readonly Dictionary<CalendarLookAppearanceIndex, AppearanceBase> lookAppearances = new Dictionary<CalendarLookAppearanceIndex, AppearanceBase>();
        private readonly Dictionary<DateTime, DayLook> dayLooks = new Dictionary<DateTime, DayLook>();
        private CalendarLookCategories saveSettingsCatagories;

        public UltraCalendarLook()
        {
            try { this.license = LicenseManager.Validate(typeof(UltraCalendarLook), this) as UltraLicense; }
            catch (System.IO.FileNotFoundException) { }
        }

        public UltraCalendarLook(IContainer container) : this() { container?.Add(this); }

        // Returns the look of a date; with create, one is made when the date has none yet.
        public DayLook GetDayLook(DateTime date, bool create)
        {
            if (!dayLooks.TryGetValue(date.Date, out var look) && create)
                dayLooks[date.Date] = look = new DayLook(date);
            return look;
        }

        public void ResetDateLooks(LookObjects lookObjects)
        {
            dayLooks.Clear();
            FireCalendarLookChangedHelper(null, PropertyIds.DaysOfYearLook);
        }

        internal void ResolveWeekAppearance(UltraScheduleControlRoleBase role, int weekNumber, int yearNumber, ref AppearanceData appearance, ref AppearancePropFlags requestedProps) { }

        internal Hashtable YearLookHash => yearLookHash ?? (yearLookHash = new Hashtable());

        internal AppearanceBase GetAppearance(CalendarLookAppearanceIndex index)
        {
            if (!lookAppearances.TryGetValue(index, out var a)) lookAppearances[index] = a = new Appearance();
            return a;
        }
        internal void SetAppearance(CalendarLookAppearanceIndex index, AppearanceBase value)
        {
            if (value == null) lookAppearances.Remove(index); else lookAppearances[index] = value;
            FireCalendarLookChangedHelper(null, PropertyIds.Appearances);
        }
        internal bool HasAppearance(CalendarLookAppearanceIndex index) => lookAppearances.ContainsKey(index);
        internal bool ShouldSerializeAppearance(CalendarLookAppearanceIndex index) => HasAppearance(index) && lookAppearances[index].ShouldSerialize();
        internal void ResetAppearance(CalendarLookAppearanceIndex index) => lookAppearances.Remove(index);

        // Raised when the look changes, so that controls showing it can repaint.
        internal event EventHandler CalendarLookChanged;
        internal void FireCalendarLookChangedHelper(PropChangeInfo trigger, PropertyIds propId) => CalendarLookChanged?.Invoke(this, EventArgs.Empty);
        private void SubObjectPropChangeHandler(PropChangeInfo propChange) => FireCalendarLookChangedHelper(propChange, PropertyIds.Appearances);

        UltraLicense IUltraLicensedComponent.License => this.license;

        public string SettingsKey { get; set; }
        public void LoadComponentSettings() { }
        public void SaveComponentSettings() { }
        public void ResetComponentSettings() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { dayLooks.Clear(); lookAppearances.Clear(); }
            base.Dispose(disposing);
        }
    }
}
