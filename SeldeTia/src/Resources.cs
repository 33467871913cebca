/*
 * The messages the command processor shows (Resources.resx, manifest name SeldeTia.Resources).
 */
using System.Globalization;
using System.Resources;

namespace SeldeTia
{
	/// <summary>
	/// Each property below reads one string by its own key from the shared ResourceManager with the
	/// current Culture, and no string is cached here, so a change of Culture takes effect on the
	/// next read.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Stays null until the first read of the ResourceManager property; every property in this
		/// class goes through that getter rather than this field.
		/// </summary>
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// Built on first use and then kept for the life of the process; the base name must
				// match the embedded resource's manifest name, or GetString throws
				// MissingManifestResourceException when no resources are found for any culture.
				if (resourceMan == null)
					resourceMan = new ResourceManager("SeldeTia.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// Null unless a caller sets it, in which case GetString looks strings up for the current
		/// thread's UI culture and falls back to the neutral resources.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		internal static string MultipleOpenJournalsException
		{
			// GetString returns null when the key is in none of the cultures' resources, so a
			// renamed resx entry surfaces as a null message, not an exception.
			get { return ResourceManager.GetString("MultipleOpenJournalsException", Culture); }
		}

		internal static string MultipleOpenJournalsCaption
		{
			get { return ResourceManager.GetString("MultipleOpenJournalsCaption", Culture); }
		}

		internal static string NoOpenJournalException
		{
			get { return ResourceManager.GetString("NoOpenJournalException", Culture); }
		}

		internal static string NoOpenJournalCaption
		{
			get { return ResourceManager.GetString("NoOpenJournalCaption", Culture); }
		}

		internal static string PermissionDeniedMessage
		{
			get { return ResourceManager.GetString("PermissionDeniedMessage", Culture); }
		}

		internal static string PermissionDeniedCaption
		{
			get { return ResourceManager.GetString("PermissionDeniedCaption", Culture); }
		}

		internal static string FullTextSearchIndexException
		{
			get { return ResourceManager.GetString("FullTextSearchIndexException", Culture); }
		}

		internal static string FullTextSearchIndexCaption
		{
			get { return ResourceManager.GetString("FullTextSearchIndexCaption", Culture); }
		}

		internal static string FullTextParsingInfoException
		{
			get { return ResourceManager.GetString("FullTextParsingInfoException", Culture); }
		}

		internal static string FullTextParsingInfoCaption
		{
			get { return ResourceManager.GetString("FullTextParsingInfoCaption", Culture); }
		}

		internal static string CommandNotImplementedException
		{
			get { return ResourceManager.GetString("CommandNotImplementedException", Culture); }
		}

		internal static string CommandNotImplementedCaption
		{
			get { return ResourceManager.GetString("CommandNotImplementedCaption", Culture); }
		}

		internal static string DayExistsException
		{
			get { return ResourceManager.GetString("DayExistsException", Culture); }
		}

		internal static string AskCreateDifferentDay
		{
			get { return ResourceManager.GetString("AskCreateDifferentDay", Culture); }
		}

		internal static string NewDayCaption
		{
			get { return ResourceManager.GetString("NewDayCaption", Culture); }
		}

		internal static string ToolLoadException
		{
			get { return ResourceManager.GetString("ToolLoadException", Culture); }
		}

		internal static string ToolLoadExceptionCaption
		{
			get { return ResourceManager.GetString("ToolLoadExceptionCaption", Culture); }
		}

		internal static string CommandFailedException
		{
			get { return ResourceManager.GetString("CommandFailedException", Culture); }
		}

		internal static string CommandFailedExceptionCaption
		{
			get { return ResourceManager.GetString("CommandFailedExceptionCaption", Culture); }
		}

		internal static string ErrorIn
		{
			get { return ResourceManager.GetString("ErrorIn", Culture); }
		}

		internal static string PdfReaderRequired
		{
			get { return ResourceManager.GetString("PdfReaderRequired", Culture); }
		}

		internal static string GeneralMessageCaption
		{
			get { return ResourceManager.GetString("GeneralMessageCaption", Culture); }
		}
	}
}
