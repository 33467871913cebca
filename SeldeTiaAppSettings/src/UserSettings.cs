/*
 * The user's options while the program runs. Each XCheck property is the check-box view of the bool
 * X (Checked means true); the email validation type follows its index (0 syntax, 1 DNS lookup,
 * 2 SMTP connect).
 */
using System.Windows.Forms;

namespace SeldeTia.AppSettings
{
	/// <summary>Names equal those of the email validator's ValidationLevel, which callers parse them into.</summary>
	public enum EmailValidationType
	{
		Syntax,
		DomainPlus,
		SmtpConnect
	}

	public class UserSettings
	{
		public bool AutoSave { get; set; } = true;
		public int AutoSaveInterval { get; set; } = 10;
		public bool UserEmailValidation { get; set; }
		public int EmailValidationTypeIndex { get; set; }
		public bool DatabaseCompression { get; set; }
		public bool ResetUI { get; set; }
		public bool ReportErrors { get; set; } = true;

		public CheckState AutoSaveCheck
		{
			get { return ToCheck(AutoSave); }
			set { AutoSave = value == CheckState.Checked; }
		}

		public CheckState UserEmailValidationCheck
		{
			get { return ToCheck(UserEmailValidation); }
			set { UserEmailValidation = value == CheckState.Checked; }
		}

		public CheckState DatabaseCompressionCheck
		{
			get { return ToCheck(DatabaseCompression); }
			set { DatabaseCompression = value == CheckState.Checked; }
		}

		public CheckState ResetUICheck
		{
			get { return ToCheck(ResetUI); }
			set { ResetUI = value == CheckState.Checked; }
		}

		public CheckState ReportErrorsCheck
		{
			get { return ToCheck(ReportErrors); }
			set { ReportErrors = value == CheckState.Checked; }
		}

		public EmailValidationType EmailValidationType
		{
			get { return (EmailValidationType)System.Math.Max(0, System.Math.Min(EmailValidationTypeIndex, 2)); }
		}

		private static CheckState ToCheck(bool value)
		{
			return value ? CheckState.Checked : CheckState.Unchecked;
		}
	}
}
