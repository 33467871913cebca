/*
 * Tests the evaluation licence provider in four ways. It checks validation through LicenseManager
 * for a probe type, refusal of licence strings that do not decrypt, expiry of evaluation licences,
 * and the limit of a full licence to one major version and one component name. Licences are built
 * directly from XML by a helper rather than read from files. ClosingDialogs lets validation open
 * dialogs without blocking the test.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using SeldeTia.AppSettings;
using SeldeTia.Licensing;
using Xunit;

namespace SeldeTia.Tests.Settings
{
    /// <summary>Licensed like the main form: version from its assembly (5.x), item type from its Guid.</summary>
    [Guid("0C8E2F4B-9D61-4E7A-B3C5-71A9F0D2E684")]
    [LicenseProvider(typeof(MainEvaluationLicenseProvider))]
    public class LicensedProbe { }

    public class LicensingTests
    {
        /// <summary>
        /// Runs the action while a WinForms timer closes every open form every 300 ms. The Tick
        /// only fires while messages are pumped, for example inside a modal dialog that the action
        /// opens. ToArray copies OpenForms because closing a form changes that collection.
        /// Disposing the timer stops it once the action returns.
        /// </summary>
        internal static void ClosingDialogs(Action action)
        {
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close(); };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Builds a licence from XML items. DateCreated uses the sortable "s" format, such as
        /// 2024-01-20T00:00:00. EvaluationPeriod is 30 days written as TimeSpan text. The component
        /// defaults to the probe's class name.
        /// </summary>
        private static RunTimeLicense License(bool evaluation, DateTime created, string version, string component = "LicensedProbe")
        {
            return new RunTimeLicense("", "<license><item key='ComponentName' value='" + component + "'/>" +
                "<item key='IsEvaluation' value='" + (evaluation ? "true" : "false") + "'/>" +
                "<item key='DateCreated' value='" + created.ToString("s") + "'/><item key='EvaluationPeriod' value='30.00:00:00'/>" +
                "<item key='Version' value='" + version + "'/></license>", typeof(LicensedProbe));
        }

        [Fact]
        public void WithoutLicenceFileOrTrialTemplateTheLicenceIsRefused()
        {
            // The licence path is taken before validation so the test can check afterwards that
            // refusing the licence wrote no file.
            string licenceFile = EvaluationLicenseProvider.GetLicenseFilePath(typeof(LicensedProbe));
            Guid itemType = typeof(LicensedProbe).GUID;

            // Validation must throw LicenseException; any dialog that opens meanwhile is closed by
            // the timer.
            ClosingDialogs(() => Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedProbe))));

            Assert.False(File.Exists(licenceFile));
            // No trial flag is recorded for major version 5 either, so a refused validation leaves
            // no trace in the settings.
            Assert.False(SettingsManager.IsTrialLicenseAlreadyCreated(itemType, 5));
        }

        [Fact]
        public void ALicenceStringItCannotDecryptIsRefused()
        {
            EvaluationLicenseProvider provider = new EvaluationLicenseProvider();
            // This is plain base64 of licence XML with no encryption, so decrypting it fails with
            // CryptographicException. "XXXX-YYYY-ZZZZ" contains hyphens, which are not base64, so
            // it fails earlier with FormatException.
            string forged = Convert.ToBase64String(Encoding.UTF8.GetBytes("<license><item key='ComponentName' value='LicensedProbe'/></license>"));

            Assert.Throws<CryptographicException>(() => provider.DecryptLicenseString(forged));
            Assert.Throws<FormatException>(() => provider.DecryptLicenseString("XXXX-YYYY-ZZZZ"));
        }

        [Fact]
        public void AnEvaluationLicenceExpiresAfterItsPeriod()
        {
            // Created one day ago with a 30-day period, so about 29 days remain. The range 28 to
            // 29 allows for rounding of the partly passed day. The licence created 31 days ago is
            // past its 30 days.
            RunTimeLicense fresh = License(true, DateTime.UtcNow.AddDays(-1), "5.0");
            RunTimeLicense old = License(true, DateTime.UtcNow.AddDays(-31), "5.0");

            Assert.False(fresh.IsExpired);
            Assert.InRange(fresh.RemainingEvaluationDays, 28, 29);
            Assert.True(old.IsEvaluationExpired);
            Assert.True(old.IsExpired);
        }

        [Fact]
        public void AFullLicenceHoldsForItsMajorVersionOnly()
        {
            EvaluationLicenseProvider provider = new EvaluationLicenseProvider();
            // A full licence created three years ago still validates, so non-evaluation licences
            // have no time limit. Version 5.2 shares major version 5 with the probe.
            RunTimeLicense current = License(false, DateTime.UtcNow.AddYears(-3), "5.2");
            RunTimeLicense previous = License(false, DateTime.UtcNow, "4.9");

            Assert.True(provider.ValidateLicense(LicenseUsageMode.Runtime, typeof(LicensedProbe), null, current));
            // A fresh licence for the previous major version 4 counts as expired and is refused. A
            // fresh 5.0 licence naming another component is refused as well.
            Assert.True(previous.IsExpired);
            Assert.False(provider.ValidateLicense(LicenseUsageMode.Runtime, typeof(LicensedProbe), null, previous));
            Assert.False(provider.ValidateLicense(LicenseUsageMode.Runtime, typeof(LicensedProbe), null,
                License(false, DateTime.UtcNow, "5.0", "OtherComponent")));
        }
    }
}
