using System;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.AppSettings;
using SeldeTia.Crypto;
using SeldeTia.SharedTypes;

namespace SeldeTia.Licensing
{
    public abstract class CustomLicenseProvider : LicenseProvider
    {
        private const int WarningLimit = 10; // when only 10 or less days remain in evaluation version, show a warning message.

        #region Abstract Methods
        internal abstract CustomLicense CreateRunTimeLicense(string encryptedString, string decryptedString, Type type);
        protected abstract CustomLicense GetRunTimeLicense(Type type, Object instance);
        protected abstract CustomLicense CreateDesignTimeLicense(string licenseKey);
        protected abstract string GetDesignTimeLicenseKey(Type type);
        protected abstract bool IsLicenseValid(LicenseUsageMode usageMode, Type type, CustomLicense license);
        #endregion

        #region Overridden Methods
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            string designTimeLicenseKey = null;
            CustomLicense lic = null;

            switch (context.UsageMode)
            {
                case LicenseUsageMode.Designtime: // load the license string
                    designTimeLicenseKey = GetDesignTimeLicenseKey(type);
                    lic = CreateDesignTimeLicense(designTimeLicenseKey);
                    break;

                case LicenseUsageMode.Runtime: // load the license, creating a trial license or asking for one if needed.
                    lic = GetRunTimeLicense(type, instance);
                    break;
            }

            bool valid = ValidateLicense(context.UsageMode, type, instance, lic);

            return valid ? lic : null;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Validates the license for the given usage mode and warns the user
        /// when an evaluation license is about to expire or has expired.
        /// </summary>
        /// <param name="licenseUsageMode">Designtime or Runtime</param>
        /// <param name="type">Type of the licensed component</param>
        /// <param name="instance">Instance of the licensed component</param>
        /// <param name="license">License object of type CustomLicense</param>
        /// <returns>If validation is successful, the method returns true, otherwise it returns false.</returns>
        public bool ValidateLicense(LicenseUsageMode licenseUsageMode, Type type, object instance, CustomLicense license)
        {
            if (license == null)
                return false;

            bool valid = IsLicenseValid(licenseUsageMode, type, license);
            if (!valid)
                return false;

            int remainingEvaluationDays = license.RemainingEvaluationDays;
            string productName = license.ProductName;

            if (remainingEvaluationDays > 0 && remainingEvaluationDays <= WarningLimit)
			{
                MessageBox.Show("Your evaluation license for " + productName + " will expire in " + remainingEvaluationDays.ToString() + " days.");
			}

            if (license.IsEvaluationExpired)
            {
                MessageBox.Show("Your evaluation license for " + productName + " has expired. " + Environment.NewLine + "Please go to www.norvirix.com to request an extension or buy a license.");
                return false;
            }

            if (license.IsOldMajorVersion)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
