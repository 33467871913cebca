/*
 * The strings in Resources.resx, for callers in other assemblies (hence public).
 */
using System.Globalization;
using System.Resources;

namespace SeldeTia.AppSettings
{
	/// <summary>
	/// Each property looks its key up through the shared ResourceManager with the current Culture,
	/// the same way as the exe's own Resources class.
	/// </summary>
	public class Resources
	{
		private static ResourceManager resourceMan;

		public static ResourceManager ResourceManager
		{
			get
			{
				// Built lazily from this library's own assembly, so callers in other assemblies
				// still get this library's manifest resources.
				if (resourceMan == null)
					resourceMan = new ResourceManager("SeldeTia.AppSettings.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// Shared by every caller in the process: setting it changes the language of every later
		/// read.
		/// </summary>
		public static CultureInfo Culture { get; set; }

		public static string LinkProblemText
		{
			get { return ResourceManager.GetString("LinkProblemText", Culture); }
		}

		public static string LinkProblemCaption
		{
			get { return ResourceManager.GetString("LinkProblemCaption", Culture); }
		}

		public static string ErrorLogIsEmpty
		{
			get { return ResourceManager.GetString("ErrorLogIsEmpty", Culture); }
		}

		public static string Product
		{
			get { return ResourceManager.GetString("Product", Culture); }
		}

		public static string EmailFailed
		{
			get { return ResourceManager.GetString("EmailFailed", Culture); }
		}
	}
}
