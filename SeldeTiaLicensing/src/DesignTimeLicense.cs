using System;

namespace SeldeTia.Licensing
{
	public class DesignTimeLicense : CustomLicense
	{
		private string _LicenseKey;

		public DesignTimeLicense(string licenseKey)
		{
			_LicenseKey = licenseKey;
		}

		public override void Dispose()
		{
		}

		public override int MajorVersion
		{
			get { return int.MaxValue; }
		}

		public override string LicenseKey
		{
			get { return _LicenseKey; }
		}

		public override string ComponentName => string.Empty;
		public override string ProductName => string.Empty;
		public override bool IsEvaluation => false;
		public override int RemainingEvaluationDays => int.MaxValue;
		public override bool IsEvaluationExpired => false; // return false here. This way, on design time we won't block the license. This license will just not be valid for runtime
		public override bool IsOldMajorVersion => false;
		public override Guid ItemType => Guid.Empty;
	}
}
