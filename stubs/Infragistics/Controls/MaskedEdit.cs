// Stand-in for Infragistics.Win.UltraWinMaskedEdit of the commercial Infragistics WinForms
// library: a masked box editing a time of day (hh:mm), written from the program's calls.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum EditAsType { UseSpecifiedMask, Time }
    public enum MaskMode { Raw, Standard }

    /// <summary>Value is the entered time as a DateTime (on the date last given), or DBNull.Value
    /// while the box holds no complete time.</summary>
    public class UltraMaskedEdit : MaskedTextBox
    {
        DateTime date = DateTime.Today;

        public UltraMaskedEdit()
        {
            Mask = "00:00";
            TextMaskFormat = MaskFormat.IncludeLiterals;
        }

        public MaskMode DataMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public EditAsType EditAs { get; set; }

        public object Value
        {
            get
            {
                DateTime time;
                if (DateTime.TryParseExact(Text, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                    return date.Date + time.TimeOfDay;
                return DBNull.Value;
            }
            set
            {
                if (value is DateTime)
                {
                    date = (DateTime)value;
                    Text = date.ToString("HH:mm", CultureInfo.InvariantCulture);
                }
                else
                    Text = string.Empty;
            }
        }
    }
}
