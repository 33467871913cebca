/*
 * Tests SettingsManager, UserSettings and PDSASymmetric. The settings checks cover plugin and tool
 * paths read from the test exe config, the trial-licence flag kept per item type and major
 * version, and the mapping of every e-mail validation index to a ValidationLevel name. The
 * encryption checks cover repeatable output and the failures expected when decrypting foreign
 * input.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Dart.PowerTCP.EmailValidation;
using SeldeTia.AppSettings;
using SeldeTia.Crypto;
using Xunit;
using EncryptionType = SeldeTia.Crypto.PDSASymmetric.PDSAEncryptionType;

namespace SeldeTia.Tests.Settings
{
    public class SettingsTests
    {
        [Fact]
        public void PluginAndToolPathsAreReadFromTheExeConfig()
        {
            string[] plugins = SettingsManager.PluginPaths;

            // The paths keep their config order. Missing.plugin.dll is still listed, so paths are
            // not filtered by whether the file exists.
            Assert.Equal(new[] { "SeldeTia.Tests.dll", "Missing.plugin.dll", "SeldeTia.Plugins.DefaultItem.plugin.dll" }, Array.ConvertAll(plugins, Path.GetFileName));
            // Paths come back absolute.
            Assert.True(Path.IsPathRooted(plugins[0]));
            Assert.Equal(4, SettingsManager.ToolPaths.Length); // the test assembly and the three tools
        }

        [Fact]
        public void TrialFlagIsKeptPerItemTypeAndMajorVersion()
        {
            // A fresh Guid keeps the flag apart from flags stored by other tests or earlier runs.
            // The flag is cleared again at the end.
            Guid itemType = Guid.NewGuid();
            SettingsManager.SetTrialLicenseCreated(itemType, 5, true);

            Assert.True(SettingsManager.IsTrialLicenseAlreadyCreated(itemType, 5));
            Assert.False(SettingsManager.IsTrialLicenseAlreadyCreated(itemType, 6));
            SettingsManager.SetTrialLicenseCreated(itemType, 5, false);
            Assert.False(SettingsManager.IsTrialLicenseAlreadyCreated(itemType, 5));
        }

        [Fact]
        public void EveryEmailValidationTypeParsesIntoAValidationLevel()
        {
            UserSettings settings = new UserSettings();
            // Indexes 0 to 2 are tried. Enum.Parse with ignoreCase false throws ArgumentException
            // if any type's name differs from a ValidationLevel member, even only in case, and
            // that failure fails the test.
            for (int index = 0; index < 3; index++)
            {
                settings.EmailValidationTypeIndex = index;
                Enum.Parse(typeof(ValidationLevel), settings.EmailValidationType.ToString(), false);
            }
        }

        [Fact]
        public void EncryptionIsRepeatableAndDecryptRejectsWhatItDidNotProduce()
        {
            // Encrypting the same text with a new instance gives the same cipher, so the output is
            // repeatable.
            PDSASymmetric logon = new PDSASymmetric(EncryptionType.TripleDES);
            string cipher = logon.Encrypt("pass word");

            Assert.Equal(cipher, new PDSASymmetric(EncryptionType.TripleDES).Encrypt("pass word"));
            Assert.DoesNotContain("\n", cipher);
            Assert.Equal("pass word", logon.Decrypt(cipher, EncryptionType.TripleDES));
            // Decrypting with the wrong algorithm, or decrypting bytes the class did not produce,
            // throws CryptographicException. "no licence" contains a space, which is not valid
            // base64, so it fails with FormatException.
            Assert.Throws<CryptographicException>(() => logon.Decrypt(cipher, EncryptionType.rijndael));
            Assert.Throws<CryptographicException>(() => logon.Decrypt(Convert.ToBase64String(new byte[40]), EncryptionType.TripleDES));
            Assert.Throws<FormatException>(() => logon.Decrypt("no licence", EncryptionType.Rijndael));
        }
    }
}
