using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Utility class which wraps common methods in the UltraSchedule.
	/// </summary>
	internal class ScheduleUtilities
	{
		private ScheduleUtilities() {}

		internal static Form ActiveForm
		{
			get
			{
				try
				{
					// set the UIPermission permision to AllWindows
					UIPermission IGUIPermission = new UIPermission(UIPermissionWindow.AllWindows);

					if (Utilities.CanAssert)
					{
						IGUIPermission.Assert();
					}

					return Form.ActiveForm;
				}
				catch (System.Security.SecurityException)
				{
					return null;
				}
			}
		}

		internal static Form FindForm(Control control)
		{
			try
			{
				// set the UIPermission permision to AllWindows
				UIPermission IGUIPermission = new UIPermission(UIPermissionWindow.AllWindows);

				if (Utilities.CanAssert)
				{
					IGUIPermission.Assert();
				}

				return control.FindForm();
			}
			catch (System.Security.SecurityException)
			{
			}

			return null;
		}

		internal static bool FocusIGControl(Control control)
		{
			try
			{
				// Use our own .Focus method for UltraCalendarCombos.
				// 
				UltraCalendarCombo combo = control as UltraCalendarCombo;
				if ( null != combo )
					return combo.Focus( );

				return control.Focus();
			}
			catch (System.Security.SecurityException)
			{
				// Try to set the focus via the native api
				if (control.CanFocus && DisposableObject.HasSamePublicKey(control.GetType()))
				{
					try
					{
						NativeWindowMethods.SetFocusApi(control.Handle);
					}
					catch (System.Security.SecurityException)
					{
					}
				}
			}

			return control.Focused;
		}

		internal static Form GetMdiParent(Form form)
		{
			try
			{
				// set the UIPermission permision to AllWindows
				UIPermission IGUIPermission = new UIPermission(UIPermissionWindow.AllWindows);

				if (Utilities.CanAssert)
				{
					IGUIPermission.Assert();
				}

				return form.MdiParent;
			}
			catch (System.Security.SecurityException)
			{
				return null;
			}
		}

		internal static Control GetParent(Control control)
		{
			try
			{
				// set the UIPermission permision to AllWindows
				UIPermission IGUIPermission = new UIPermission(UIPermissionWindow.AllWindows);

				if (Utilities.CanAssert)
				{
					IGUIPermission.Assert();
				}

				return control.Parent;
			}
			catch (System.Security.SecurityException)
			{
				return null;
			}
		}

		internal static void SetControlCapture( System.Windows.Forms.Control control, bool capture )
		{
			if ( control.Capture == capture )
				return;

			if ( ! capture )
			{
				control.Capture = capture;
				return;
			}

			try
			{
				control.Capture = capture;
			}
			catch ( System.Security.SecurityException )
			{
				try
				{
					if ( control.IsHandleCreated )
						NativeWindowMethods.SetCaptureApi( control.Handle );
				}
				catch ( System.Security.SecurityException )
				{
				}
			}
		}


		// We need a utility method that works like DateTime.ParseExact but also handles
		// non-ISO formats. 
		// 
		internal static object ParseDate( string dateString, string formatString, System.IFormatProvider formatProvider, bool throwException )
		{
			object date = null;
			System.Exception exceptionToThrow = null;

			if ( null != formatString && 0 < formatString.Length )
			{
				try
				{
					date = DateTime.ParseExact( dateString, formatString, formatProvider, System.Globalization.DateTimeStyles.AllowWhiteSpaces );
				}
				catch ( Exception ex )
				{
					exceptionToThrow = ex;
				}
			}

			if ( null == date )
			{
				try
				{
					date = DateTime.Parse( dateString, formatProvider, System.Globalization.DateTimeStyles.AllowWhiteSpaces );
				}
				catch ( Exception ex )
				{
					exceptionToThrow = ex;
				}
			}

			if ( null == date )
			{
				// Try to deal with non-ISO date formats.
				// 
				System.Globalization.DateTimeFormatInfo dtfi = null != formatProvider ? formatProvider.GetFormat( typeof( System.Globalization.DateTimeFormatInfo ) ) as System.Globalization.DateTimeFormatInfo : null;
				string dateSeparator = null != dtfi ? dtfi.DateSeparator : System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

				// All we need is the numbers embedded in there.
				// 
				string regexStr = @"\d{1,4}";
				System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches( dateString, regexStr, System.Text.RegularExpressions.RegexOptions.IgnoreCase );
				if ( null != matches && 3 == matches.Count )
				{
					// Now put the parts within the matches back together in the same way DateTime.ToString does.
					// 
					string noIsoDateString = string.Format( "{0}{1}{2}{1}{3}", matches[0], dateSeparator, matches[1], matches[2] );
					try
					{
						date = DateTime.Parse( noIsoDateString, formatProvider, System.Globalization.DateTimeStyles.AllowWhiteSpaces );
					}
					catch ( Exception ex )
					{
						exceptionToThrow = ex;
					}
				}
			}

			if ( null == date )
			{
				if ( throwException )
					throw null != exceptionToThrow
						? exceptionToThrow
						: new FormatException( );
			}

			return date;
		}
	}
}
