namespace SeldeTia.AppSettings.Constants
{
	public static class Strings
	{
		/// <summary>What a text prompt returns when the user cancels.</summary>
		public const string EmptyString = "";
	}
}
