/*
 * Turns durations into display text and back, for property grids and editors. The TypeConverter
 * overrides accept only strings on either side and hand the work to the internal Format and Parse
 * pair. That pair splits a span into whole days, hours and minutes. The public static Format and
 * Parse pair does the same job with unit words supplied by the caller, adds weeks and fractional
 * days, and reports unreadable text as TimeSpan.MinValue rather than zero. Both formatters drop
 * seconds and treat zero or negative spans as having no value.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
	/// <summary>
	/// Converts a <see cref="TimeSpan"/> value to and from a string.
	/// </summary>
	public sealed class TimeSpanTypeConverter : TypeConverter
	{
		#region CONSTANT VALUES

		/// <summary>
		/// Standard format string used when a value is converted from a double to a string on conversions
		/// with humanized formats that use a week or day string.
		/// </summary>
		public const string FractionalDayFormat = "#.##";

		#endregion CONSTANT VALUES

		#region CanConvertTo (ITypeDescriptorContext, Type)
		/// <summary>
		/// Returns <b>true</b> if the converter supports conversion to the specified type using the <see cref="ConvertTo(ITypeDescriptorContext, CultureInfo, object, Type)"/> method; otherwise <b>false</b>
		/// </summary>
		/// <param name="context"><see cref="ITypeDescriptorContext"/> object containing descriptive information about the conversion</param>
		/// <param name="destinationType">Type to which the instance value is to be converted</param>
		/// <returns></returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// String is the only target handled here; any other type is left to the base
			// converter, which decides by its own rules.
			if (destinationType == typeof(string))
				return true;

			return base.CanConvertTo(context, destinationType);
		} 
		#endregion //CanConvertTo (ITypeDescriptorContext, Type) 
    
		#region CanConvertFrom (ITypeDescriptorContext, Type)
		/// <summary>
		/// Returns <b>true</b> if the converter supports conversion from the specified type using the <see cref="ConvertFrom(ITypeDescriptorContext, CultureInfo, object)"/> method; otherwise <b>false</b>
		/// </summary>
		/// <param name="context">Contextual <see cref="ITypeDescriptorContext"/> object</param>
		/// <param name="sourceType">Type from which the instance value is to be converted</param>
		/// <returns></returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Only strings are parsed by this converter; every other source type is left to the
			// base.
			if (sourceType == typeof(string))
				return true;

			return base.CanConvertFrom(context, sourceType);
		} 
		#endregion //CanConvertFrom (ITypeDescriptorContext, Type) 
    
		#region ConvertTo(ITypeDescriptorContext, CultureInfo, object, Type)
		/// <summary>
		/// Converts an instance value to the specified type using the current culture and any specified context information available in the <see cref="ITypeDescriptorContext"/>
		/// </summary>
		/// <param name="context">Contextual <see cref="ITypeDescriptorContext"/> object</param>
		/// <param name="culture">Culture info for use when converting. If <b>null</b>, the current culture is obtained from the the current thread.</param>
		/// <param name="value">Instance value to convert</param>
		/// <param name="destinationType">Type to which to convert the instance value</param>
		/// <returns></returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// A null target is rejected before any type test, so the base converter is never
			// reached with it.
			if (destinationType == null)
				throw new ArgumentNullException(SR.GetString("LE_V2_Exception_13"));

			// Only a TimeSpan going to string takes the custom path. For example, 1 day 2 hours 5
			// minutes becomes the day, hour and minute resource texts joined by spaces.
			if ((destinationType == typeof(string)) && (value is TimeSpan))
				return Format((TimeSpan)value);

			return base.ConvertTo(context, culture, value, destinationType);
		} 
		#endregion //ConvertTo(ITypeDescriptorContext, CultureInfo, object, Type)
    
		#region ConvertFrom(ITypeDescriptorContext, CultureInfo, object)
		/// <summary>
		/// Converts an instance value from the specified type to the current type using the current culture and any specified context information available in the <see cref="ITypeDescriptorContext"/>
		/// </summary>
		/// <param name="context">Contextual<see cref="ITypeDescriptorContext"/> object</param>
		/// <param name="culture">Culture info for use when converting. If <b>null</b>, the current culture is obtained from the the current thread.</param>
		/// <param name="value">Instance value to convert</param>
		/// <returns></returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Strings go to the one-argument internal Parse, which yields TimeSpan.Zero instead of
			// throwing when nothing can be read.
			if (value is string)
				return Parse(value as string);

			return base.ConvertFrom(context, culture, value);
		} 
		#endregion //ConvertFrom(ITypeDescriptorContext, CultureInfo, object)

		#region Private Methods Format/Parse

		/// <summary>
		/// Builds the resource-based text for a positive span. Example: 1565 minutes splits into 26
		/// hours and 5 minutes, then into 1 day and 2 hours, giving the day, hour and minute pieces
		/// in that order.
		/// </summary>
		internal static string Format(TimeSpan value)
		{
			// Zero and negative spans both map to the no-value resource text.
			if (value <= TimeSpan.Zero)
				return SR.GetString("TimeSpanTypeConverter_NoValue");

			// The cast truncates, so seconds and smaller units are dropped before the split.
			int totalMinutes = (int)(value.TotalMinutes);
			int minutes = 0;
			// DivRem returns the quotient and writes the remainder, so after the next line
			// totalHours holds only the hours left over within the last day.
			int totalHours = Math.DivRem(totalMinutes, 60, out minutes);
			int days = Math.DivRem(totalHours, 24, out totalHours);
			// Each piece is empty when its count is zero, so 90 minutes gives only the hour and
			// minute texts.
			string dayText = days != 0 ? string.Format("{0}", SR.GetString("TimeSpanTypeConverter_Days", days)) : string.Empty;
			string hourText = totalHours != 0 ? string.Format("{0}", SR.GetString("TimeSpanTypeConverter_Hours", totalHours)) : string.Empty;
			string minuteText = minutes != 0 ? string.Format("{0}", SR.GetString("TimeSpanTypeConverter_Minutes", minutes)) : string.Empty;
			// This spacer follows the day text and the next one follows the hour text; each
			// appears only when the piece before it is present, so no leading space appears when
			// days are zero.
			string minuteSpacer = days > 0 ? " " : string.Empty;
			string hourSpacer = totalHours > 0 ? " " : string.Empty;
			return string.Format("{0}{1}{2}{3}{4}", dayText, minuteSpacer, hourText, hourSpacer, minuteText);
		}

		/// <summary>
		/// Reads either standard TimeSpan text or English phrases such as "2 days 3 hours". That
		/// example matches "2 days" and "3 hours", strips the unit words and gives 2*1440 + 3*60 =
		/// 3060 minutes.
		/// </summary>
		internal static TimeSpan Parse(string value)
		{
			TimeSpan ret = TimeSpan.Zero;
			// On failure, TryParse resets ret to TimeSpan.Zero, which becomes the result if the
			// phrase parsing below finds nothing or throws.
			if ( TimeSpan.TryParse(value, out ret) )
				return ret;

			try
			{
				string dayToken = " days";
				string hourToken = " hours";
				string minuteToken = " minutes";
				// Up to ten digits directly before a space and the unit word; the unit words are
				// fixed English tokens, and each needs a space in front of it.
				string pattern = @"\d{1,10}";
				System.Text.RegularExpressions.Match dayMatch = System.Text.RegularExpressions.Regex.Match(value, pattern + dayToken);
				System.Text.RegularExpressions.Match hourMatch = System.Text.RegularExpressions.Regex.Match(value, pattern + hourToken);
				System.Text.RegularExpressions.Match minuteMatch = System.Text.RegularExpressions.Regex.Match(value, pattern + minuteToken);
				string dayString = dayMatch.Success ? dayMatch.Value.Replace(dayToken, string.Empty) : string.Empty;	
				string hourString = hourMatch.Success ? hourMatch.Value.Replace(hourToken, string.Empty) : string.Empty;	
				string minuteString = minuteMatch.Success ? minuteMatch.Value.Replace(minuteToken, string.Empty) : string.Empty;
				int days;
				int hours;
				int minutes;
				// A missing unit leaves an empty string, and a run of digits too large for int
				// also fails. int.TryParse outputs 0 in both cases, so such units add nothing.
				int.TryParse(dayString, out days);
				int.TryParse(hourString, out hours);
				int.TryParse(minuteString, out minutes);
				// Days and hours are folded into one minute count before the TimeSpan is built.
				int totalMinutes = (days * 24 * 60) + (hours * 60) + minutes;
				ret = TimeSpan.FromMinutes(totalMinutes);
			}
			catch
			{
			}
			return ret;
		}

		#endregion // Private Methods Format/Parse

		#region Public static methods
		/// <summary>
		/// Formats a value and returns the corresponding display string based on the parameters and static settings.
		/// </summary>
		/// <param name="value">The value to be formatted</param>
		/// <param name="noValueDisplayString">The string used to represent a 'null' value.</param>
		/// <param name="weekDisplayStringSingular">The string to be used to represent week values when the integer value is 1</param>
		/// <param name="weekDisplayStringPlural">The string to be used to represent week values when the integer value is greater than 1</param>
		/// <param name="dayDisplayStringSingular">The string to be used to represent day values when the integer value is 1</param>
		/// <param name="dayDisplayStringPlural">The string to be used to represent day values when the integer value is greater than 1</param>
		/// <param name="hourDisplayStringSingular">The string to be used to represent hour values when the integer value is 1</param>
		/// <param name="hourDisplayStringPlural">The string to be used to represent hour values when the integer value is greater than 1</param>
		/// <param name="minuteDisplayStringSingular">The string to be used to represent minute values when the integer value is 1</param>
		/// <param name="minuteDisplayStringPlural">The string to be used to represent minute values when the integer value is greater than 1</param>
		/// <returns>A humanized, readable representation of the value.</returns>
		public static string Format(TimeSpan value, string noValueDisplayString, 
										string weekDisplayStringSingular, string weekDisplayStringPlural, 
										string dayDisplayStringSingular, string dayDisplayStringPlural, 
										string hourDisplayStringSingular, string hourDisplayStringPlural, 
										string minuteDisplayStringSingular, string minuteDisplayStringPlural)
		{
			// A non-positive span returns the caller's no-value text unchanged.
			if (value <= TimeSpan.Zero)
				return noValueDisplayString;

			// This is the same truncating split as the internal Format: whole minutes become days,
			// leftover hours and leftover minutes.
			int totalMinutes = (int)(value.TotalMinutes);
			int minutes = 0;
			int totalHours = Math.DivRem(totalMinutes, 60, out minutes);
			int days = Math.DivRem(totalHours, 24, out totalHours);
			if (totalMinutes == 0)
				return noValueDisplayString;
			// Whole weeks take priority: 14 days with no hours or minutes gives weeks = 2 and the
			// plural week text, while exactly 7 days uses the singular text.
			if (days % 7 == 0 && totalHours == 0 && minutes == 0)
			{
				int weeks = days / 7;
				
				if (weeks != 1)
					return string.Format("{0} {1}", weeks, weekDisplayStringPlural);
				else
					return string.Format("{0} {1}", weeks, weekDisplayStringSingular);
			}
			else if (days > 0 && (totalHours > 0 || minutes > 0))
			{
				// Days mixed with hours or minutes are shown as fractional days instead. For
				// example, 1 day 6 hours has TotalDays 1.25 and prints as "1.25" with the plural
				// day text. The format keeps at most two decimals and uses the current culture's
				// decimal separator.
				return string.Format("{0} {1}", value.TotalDays.ToString(FractionalDayFormat), dayDisplayStringPlural);
			}
			
			// Only two kinds of span reach here: whole days that are not a multiple of seven, or
			// hours and minutes with no days. The spacers work as in the internal Format.
			string minuteSpacer = days > 0 ? " " : string.Empty;
			string hourSpacer = totalHours > 0 ? " " : string.Empty;
			
			// A count of exactly 1 takes the singular text and anything larger takes the plural.
			// So 90 minutes becomes "1" with the singular hour text and "30" with the plural
			// minute text.
			string pluralDay = days > 1 ? dayDisplayStringPlural : dayDisplayStringSingular;
			string pluralHour = totalHours > 1 ? hourDisplayStringPlural : hourDisplayStringSingular;
			string pluralMinute = minutes > 1 ? minuteDisplayStringPlural : minuteDisplayStringSingular;

			pluralDay = days > 0 ? string.Format("{0} {1}", days, pluralDay) : string.Empty;
			pluralHour = totalHours > 0 ? string.Format("{0} {1}", totalHours, pluralHour) : string.Empty;
			pluralMinute = minutes > 0 ? string.Format("{0} {1}", minutes, pluralMinute) : string.Empty;	

			// Trim removes the trailing hour spacer left when minutes are zero, as for a span of
			// exactly 3 hours.
			string result = string.Format("{0}{1}{2}{3}{4}", pluralDay, minuteSpacer, pluralHour, hourSpacer, pluralMinute);
			return result.Trim();
		}

		/// <summary>
		/// Converts a string value to a <see cref="TimeSpan"/> value based on the passed in parameters and static settings.
		/// </summary>
		/// <param name="value">The string value representing the <see cref="TimeSpan"/></param>
		/// <param name="noValueDisplayString">The string used to represent a 'null' value.</param>
		/// <param name="weekDisplayString">The string used to represent a week unit of time.</param>
		/// <param name="dayDisplayString">The string used to represent a day unit of time.</param>
		/// <param name="hourDisplayString">The string used to represent a hour unit of time.</param>
		/// <param name="minuteDisplayString">The string used to represent a minute unit of time.</param>
		/// <returns>The corresponding <see cref="TimeSpan"/> value.  It will be <see cref="TimeSpan.MinValue"/> if the conversion fails.</returns>
		public static TimeSpan Parse(string value, string noValueDisplayString, string weekDisplayString, string dayDisplayString, string hourDisplayString, string minuteDisplayString)
		{
			TimeSpan result = TimeSpan.Zero;
            
			// Empty text, the no-value text in any letter case, and a literal "0" all mean an
			// empty span and return Zero, not MinValue.
			if (String.IsNullOrEmpty(value) || String.Equals(value, noValueDisplayString, StringComparison.InvariantCultureIgnoreCase) || String.Equals(value, "0", StringComparison.InvariantCultureIgnoreCase))
				return TimeSpan.Zero;
			
			// Standard TimeSpan text is accepted before any unit words are looked for.
			if (TimeSpan.TryParse(value, out result))
				return result;
			
			try
			{
				string weekValueStr = string.Empty;
				string dayValueStr = string.Empty;
				string hourValueStr = string.Empty;
				string minuteValueStr = string.Empty;
				double dayNumericValue = 0;
				// let's see if the value is a straight number
				if (double.TryParse(value, out dayNumericValue))
				{
					// A plain number is read as days, capped at the day count between
					// DateTime.MinValue and DateTime.MaxValue; larger numbers are rejected as
					// MinValue.
					int maximumDays = (int)(DateTime.MaxValue - DateTime.MinValue).TotalDays;
					if (dayNumericValue > maximumDays)
						return TimeSpan.MinValue;
					
					// The raw text is kept and parsed again as a float below, so "2.5" gives 2.5
					// days, or 3600 minutes.
					dayValueStr = value;
				}
				else 
				{
					// Each unit pattern is a number, with an optional decimal point, followed by
					// the first character of the unit's display text, with or without one space
					// before it. With a day text starting with d, both "1.5d" and "1.5 d" match.
					string valueRegex = @"[0-9]*\.?[0-9]+";
					string weekRegex = string.Format("{0}({1}| {1})", valueRegex, weekDisplayString.Substring(0, 1));
					string dayRegex = string.Format("{0}({1}| {1})", valueRegex, dayDisplayString.Substring(0, 1));
					string hourRegex = string.Format("{0}({1}| {1})", valueRegex, hourDisplayString.Substring(0, 1));
					string minuteRegex = string.Format("{0}({1}| {1})", valueRegex, minuteDisplayString.Substring(0, 1));

					System.Text.RegularExpressions.Match weekMatch = System.Text.RegularExpressions.Regex.Match(value, weekRegex);
					System.Text.RegularExpressions.Match dayMatch = System.Text.RegularExpressions.Regex.Match(value, dayRegex);
					System.Text.RegularExpressions.Match hourMatch = System.Text.RegularExpressions.Regex.Match(value, hourRegex);
					System.Text.RegularExpressions.Match minuteMatch = System.Text.RegularExpressions.Regex.Match(value, minuteRegex);

					// see if at least one of the tokens is there...
					if (!weekMatch.Success && !dayMatch.Success && !hourMatch.Success && !minuteMatch.Success)
						return TimeSpan.MinValue;

					// The number is pulled back out of each unit match; a unit that did not match
					// keeps an empty string.
					weekValueStr = weekMatch.Success ? System.Text.RegularExpressions.Regex.Match(weekMatch.Value, valueRegex).Value : string.Empty;
					dayValueStr = dayMatch.Success ? System.Text.RegularExpressions.Regex.Match(dayMatch.Value, valueRegex).Value : string.Empty;
					hourValueStr = hourMatch.Success ? System.Text.RegularExpressions.Regex.Match(hourMatch.Value, valueRegex).Value : string.Empty;
					minuteValueStr = minuteMatch.Success ? System.Text.RegularExpressions.Regex.Match(minuteMatch.Value, valueRegex).Value : string.Empty;
				}
				
				if (string.IsNullOrEmpty(weekValueStr) && string.IsNullOrEmpty(dayValueStr) && string.IsNullOrEmpty(hourValueStr) && string.IsNullOrEmpty(minuteValueStr))
					return TimeSpan.MinValue;
				bool weekValid = false;
				bool dayValid = false;
				bool hourValid = false;
				bool minuteValid = false;
				float weekValue;
				float dayValue;
				float hourValue;
				float minuteValue;
				// float.TryParse outputs 0 for an empty or unreadable string, so missing units
				// contribute nothing. The parse fails only when none of the four values can be
				// read.
				weekValid = float.TryParse(weekValueStr, out weekValue);				
				dayValid = float.TryParse(dayValueStr, out dayValue);
				hourValid = float.TryParse(hourValueStr, out hourValue);
				minuteValid = float.TryParse(minuteValueStr, out minuteValue);
				if (!weekValid && !dayValid && !hourValid && !minuteValid)
					return TimeSpan.MinValue;
				// All-zero input such as "0d" is an empty span rather than a failure.
				if (weekValue == 0 && dayValue == 0 && hourValue == 0 && minuteValue == 0)
					return TimeSpan.Zero;

				// Weeks are folded into days first. With week and hour texts starting with w and
				// h, "1w 2h" gives 7 days and 2 hours, so minutes = 7*1440 + 2*60 = 10200.
				dayValue = dayValue + (weekValue * 7f);

				double minutes = (dayValue * 1440) + (hourValue * 60) + minuteValue;
				result = TimeSpan.FromMinutes(minutes);				
				
			}
			catch
			{
				// Any exception is reported as MinValue. Examples are an empty unit display text
				// failing Substring, or a minute count too large for FromMinutes.
				return TimeSpan.MinValue;
			}

			return result;
		}

		#endregion // Public static methods
	}
}
