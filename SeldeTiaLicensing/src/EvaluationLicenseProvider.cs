/*
 * Supplies file-based runtime licenses for plugin components and a blank key at design time. At
 * runtime the type's license file is read, decrypted with one Rijndael cipher and parsed into a
 * RunTimeLicense. If no file exists, a trial is made once per item GUID and major version from an
 * encrypted template beside the component's assembly. After that trial, a missing file makes the
 * user enter a key through dlgEnterLicense. The base class's GetLicense drives these steps and
 * then checks the result through IsLicenseValid.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

using Microsoft.ApplicationBlocks.ExceptionManagement;
using SeldeTia.AppSettings;
using SeldeTia.Crypto;
using SeldeTia.SharedTypes;

namespace SeldeTia.Licensing
{
	public class EvaluationLicenseProvider : CustomLicenseProvider
    {
        /// <summary>
        /// One cipher instance serves both decryption and encryption, so a trial key written here
        /// reads back through the same provider, as does a key pasted into dlgEnterLicense.
        /// </summary>
        private PDSASymmetric mph = new PDSASymmetric(PDSASymmetric.PDSAEncryptionType.Rijndael);

        #region Public Static Methods
        /// <summary>
        /// The file name is the type's short name plus .iwrkey inside the configured license
        /// folder, e.g. type Foo gives LicenseFolder\Foo.iwrkey, so types with the same short name
        /// in different namespaces share one file.
        /// </summary>
        public static string GetLicenseFilePath(Type type)
        {
			string licFileName = type.Name + ".iwrkey";
			string folder = SettingsManager.LicenseFolder;
			string result = Path.Combine(folder, licFileName);

			return result;
        }

		/// <summary>
		/// The trial template lies in the directory of the assembly that defines the type, named
		/// after the type with a .trial extension.
		/// </summary>
		static string GetLicenseTemplatePath(Type type)
		{
			string filename = type.Name + ".trial";
			Assembly assembly = Assembly.GetAssembly(type);
			string pathToMyDLLDir = Path.GetDirectoryName(assembly.Location);
			string trialTemplatePath = Path.Combine(pathToMyDLLDir, filename);

			return trialTemplatePath;
		}

        /// <summary>
        /// Write failures are published and swallowed, so callers cannot tell from the call whether
        /// the file exists afterwards.
        /// </summary>
        public static void WriteLicenseStringToFile(string licFile, String encryptedLicenseString)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(licFile))
                    sw.WriteLine(encryptedLicenseString);
            }
            catch(Exception e)
			{
				ExceptionManager.Publish(e);
			}
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Design-time keys are always empty; DesignTimeLicense and IsValidDesignTimeLicense accept
        /// them regardless.
        /// </summary>
        protected override string GetDesignTimeLicenseKey(Type type)
        {
            return String.Empty;
        }

        /// <summary>
        /// Only instances implementing IPluginItem get a license; for anything else null comes back
        /// and GetLicense then returns null. The major version comes from the item's version
        /// string, e.g. "3.1.0" gives 3.
        /// </summary>
        protected override CustomLicense GetRunTimeLicense(Type type, Object instance)
        {
            IPluginItem item = instance as IPluginItem;
            if (item == null) return null;

			int majorVersion = RunTimeLicense.GetMajorVersion(item.VersionString);
            Guid guid = item.ItemType;
            return GetRunTimeLicense(type, instance, majorVersion, ref guid);
        }

		/// <summary>
		/// An existing file always wins. The trial flag in settings is consulted only when the file
		/// is missing, so deleting the file after a trial was made leads to the key dialog, not a
		/// new trial.
		/// </summary>
		protected CustomLicense GetRunTimeLicense(Type type, object instance, int majorVersion, ref Guid guid)
		{
			string licFile = GetLicenseFilePath(type);
            string licString, decryptedString;

            // if license file is present, try to decrypt it and generate a runtime license object
            if (File.Exists(licFile))
            {
                licString = ReadLicenseStringFromFile(licFile);
                decryptedString = DecryptLicenseString(licString);

                return CreateRunTimeLicense(licString, decryptedString, type);
            }
            else // license file is not present.
            {
                if (!SettingsManager.IsTrialLicenseAlreadyCreated(guid, majorVersion))
                {
					// create trial license and write it to file
					return CreateTrialLicense(licFile, type, guid, majorVersion);
                }
                else
                {
					// On OK the dialog has already built and validated its License and written the
					// key to the license file; on cancel null is returned.
					dlgEnterLicense EnterLicenseDlg = new dlgEnterLicense(type, instance); // else take control from user and throw the license dialog in his face, requiring him to enter a license.
                    if (EnterLicenseDlg.ShowDialog() != DialogResult.OK)
                    {
                        return null;
                    }

					return EnterLicenseDlg.License;
                }
			}
		}

		/// <summary>
		/// The template is decrypted, stamped with the current local time as DateCreated,
		/// re-encrypted and written, and only then is the settings flag set. If the template can't
		/// be read, every step yields an empty string, so null is returned before anything is
		/// written or flagged.
		/// </summary>
		private CustomLicense CreateTrialLicense(string licFile, Type type, Guid itemType, int majorVersion)
		{
            string trialTemplatePath = GetLicenseTemplatePath(type);
            string encryptedLicenseTemplate = ReadLicenseStringFromFile(trialTemplatePath);
			string decrypedLicenseTemplate = DecryptLicenseString(encryptedLicenseTemplate);
			string decrypedLicenseTemplateNew = ChangeLicenseCreationDate(decrypedLicenseTemplate, DateTime.Now);

            if (string.IsNullOrEmpty(decrypedLicenseTemplateNew))
                return null;

            string licString = EncryptLicenseString(decrypedLicenseTemplateNew);
			WriteLicenseStringToFile(licFile, licString);
			SettingsManager.SetTrialLicenseCreated(itemType, majorVersion, true);

			MessageBox.Show("If you want to continue using this software after the trial expiration in 30 days, please buy the program or send an email to sales@norvirix.com to extend the trial period.", "Trial License Created", MessageBoxButtons.OK);

			return CreateRunTimeLicense(licString, decrypedLicenseTemplateNew, type);
		}

        /// <summary>
        /// Expects a root element whose children carry key and value attributes, and sets the value
        /// of the child keyed DateCreated. On a parse failure or a missing entry a message is shown
        /// and the template comes back unchanged, so the trial keeps the template's own date.
        /// </summary>
        private string ChangeLicenseCreationDate(string decryptedLicenseTemplate, DateTime dateTime)
        {
			XElement root = null;

            try
            {
                root = XElement.Parse(decryptedLicenseTemplate);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Could not parse the trial license file." + Environment.NewLine + Environment.NewLine + ex.Message, "Failed to create trial license", MessageBoxButtons.OK);
                return decryptedLicenseTemplate;
            }

            XElement DateCreatedElement = root.Elements().SingleOrDefault(p => p.Attribute("key").Value == "DateCreated");

			if (DateCreatedElement != null)
			{
				// XAttribute.SetValue writes the DateTime in XML round-trip format, which
				// RunTimeLicense.DateCreated parses back with the invariant culture.
				DateCreatedElement.Attribute("value").SetValue(dateTime);

                return root.ToString();
			}
            else
            {
                MessageBox.Show("Could not set the expiration date.", "Failed to create trial license", MessageBoxButtons.OK);
                return decryptedLicenseTemplate;
            }
		}

		/// <summary>
		/// Any usage mode other than these two is rejected.
		/// </summary>
		protected override bool IsLicenseValid(LicenseUsageMode usageMode, Type type, CustomLicense license)
        {
            switch (usageMode)
            {
                case LicenseUsageMode.Designtime:
                    return IsValidDesignTimeLicense(type, license);
                case LicenseUsageMode.Runtime:
                    return IsValidRunTimeLicense(type, license);
            }

            return false;
        }
        #endregion

        #region Internal Methods

		/// <summary>
		/// Internal so dlgEnterLicense can turn pasted text into a license with the same parsing as
		/// the file path.
		/// </summary>
		internal override CustomLicense CreateRunTimeLicense(string encryptedString, string decryptedString, Type type)
		{
			return new RunTimeLicense(encryptedString, decryptedString, type);
		}

        protected override CustomLicense CreateDesignTimeLicense(string licenseKey)
        {
            return new DesignTimeLicense(licenseKey);
        }
        #endregion

        #region Private Methods
		/// <summary>
		/// Always true, so design-time licenses are never checked beyond being non-null.
		/// </summary>
		private bool IsValidDesignTimeLicense(Type type, CustomLicense license)
		{
            return true;
		}

        /// <summary>
        /// A runtime license fits only the type whose short name equals its ComponentName entry, so
        /// a key for another component fails even when it decrypts.
        /// </summary>
        private bool IsValidRunTimeLicense(Type type, CustomLicense license)
        {
            if (type.Name != license.ComponentName)
                return false;

            return true;
        }

        /// <summary>
        /// read an encrypted license string from the file
        /// </summary>
        /// <param name="licFile"></param>
        /// <returns></returns>
        private string ReadLicenseStringFromFile(string licFile)
        {
            try
            {
                using (TextReader reader = File.OpenText(licFile))
                {
                    // Only the first line is read, matching the single line
                    // WriteLicenseStringToFile writes; an empty file gives null.
                    return reader.ReadLine();
                }
            }
            catch (Exception e)
			{
				// Failures are published and turned into an empty string, which the decrypt step
				// passes on as empty.
				ExceptionManager.Publish(e);
				return String.Empty;
			}
        }

        /// <summary>
        /// decrypted the encrypted string of the license
        /// </summary>
        /// <param name="encrpytedString"></param>
        /// <returns></returns>
        public string DecryptLicenseString(string encrpytedString)
        {
            // Null or empty input short-circuits to empty, so a missing or unreadable key never
            // reaches the cipher.
            if (String.IsNullOrEmpty(encrpytedString))
                return String.Empty;

            String decrpytedString = mph.Decrypt(encrpytedString,
                PDSASymmetric.PDSAEncryptionType.Rijndael);

            return decrpytedString;
        }

        /// <summary>
        /// encrypts the document string
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public string EncryptLicenseString(string plainText)
        {
            // Empty plain text gives an empty key instead of reaching the cipher.
            if (String.IsNullOrEmpty(plainText))
                return String.Empty;

            String encrypedString = mph.Encrypt(plainText,
                PDSASymmetric.PDSAEncryptionType.Rijndael);

            return encrypedString;
        }
        #endregion
    }
}
