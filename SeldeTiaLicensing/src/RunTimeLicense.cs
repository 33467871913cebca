/*
 * Runtime license parsed from decrypted XML: each child element of every license element adds its
 * key and value attributes to a name-value table, and the properties read that table on each
 * access. Evaluation state is computed from DateCreated plus EvaluationPeriod against the current
 * UTC time, and the version check compares the component assembly's major version with the
 * licensed one.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Collections.Specialized;

namespace SeldeTia.Licensing
{
	public class RunTimeLicense : CustomLicense
	{
		private Type _ComponentType;
		private string license;

        /// <summary>
        /// NameValueCollection joins repeated keys' values with commas, so each setting should
        /// appear once in the license XML.
        /// </summary>
        private NameValueCollection _NVC = new NameValueCollection();

		public RunTimeLicense(string encryptedString, string decryptedString, Type type)
		{
			_ComponentType = type;
            license = encryptedString;

            XmlDocument licXDoc = new XmlDocument();
            // Without a resolver, external references in the document are not fetched while
            // loading.
            licXDoc.XmlResolver = null;
            licXDoc.LoadXml(decryptedString);
            XmlNodeList nodeList = licXDoc.GetElementsByTagName("license");

            foreach (XmlNode node in nodeList)
            {
                if (node.HasChildNodes)
                {
                    XmlNodeList childNodes = node.ChildNodes;
                    foreach (XmlNode childNode in childNodes)
                    {
                        XmlAttributeCollection attributes = childNode.Attributes;
                        // Text and comment nodes have null Attributes and are skipped; an element
                        // lacking key or value throws here.
                        if (attributes != null)
                        {
                            _NVC.Add(attributes["key"].Value, attributes["value"].Value);
                        }
                    }
                }
            }
		}

		public override void Dispose()
		{
		}

		public override int MajorVersion
		{
			get { return GetMajorVersion(Version); }
		}

        public override Guid ItemType
        {
            get { return new Guid(_NVC["ComponentGuid"]); }
        }

		public override string LicenseKey
		{
			get { return license; }
		}

		public override string ComponentName
		{
			get { return _NVC["ComponentName"]; }
		}

        public override string ProductName
        {
            get { return _NVC["ProductName"]; }
        }

		public override bool IsEvaluation
		{
			// Only the exact lowercase string "true" marks an evaluation; a missing entry means a
			// full license.
			get { return _NVC["IsEvaluation"] == "true"; }
		}

		public override int RemainingEvaluationDays
		{
			get 
            { 
                if (IsEvaluation)
                    return ((DateCreated + EvaluationPeriod) - DateTime.UtcNow).Days;
				else
                    return int.MaxValue; 
            }
		}

		public override bool IsEvaluationExpired
		{
			// Non-evaluation licenses never report evaluation expiry, so CustomLicense.IsExpired
			// falls to the version check for them.
			get { return (this.IsEvaluation && (DateCreated + EvaluationPeriod) < DateTime.UtcNow); }
		}

		public override bool IsOldMajorVersion
		{
			get 
			{
                // E.g. an assembly at 4.x against a license Version of "3.2" gives 4 > 3, so the
                // license is old; a license newer than the assembly never counts as old.
                Assembly assembly = Assembly.GetAssembly(ComponentType);
                int majorVersion = assembly.GetName().Version.Major;
                int licVersion = GetMajorVersion(Version);


				return (majorVersion > licVersion); 
			}
		}

        public string FirstName
        {
            get { return _NVC["FirstName"]; }
        }

        public string LastName
        {
            get { return _NVC["LastName"]; }
        }

        public DateTime DateCreated
        {
            get
            {
                DateTime dtCreated = DateTime.Parse(_NVC["DateCreated"], System.Globalization.DateTimeFormatInfo.InvariantInfo);
                return dtCreated;
            }
        }

        public TimeSpan EvaluationPeriod
        {
            get
            {
                TimeSpan tspan = TimeSpan.Parse(_NVC["EvaluationPeriod"]);

                return tspan;
            }
        }

		public Type ComponentType
		{
			get { return _ComponentType; }
		}

		public string Version
		{
			get { return _NVC["Version"]; }
		}

		/// <summary>
		/// Takes the text before the first dot, e.g. "3.1.0" gives 3 and "12" gives 12; null or
		/// empty gives 0, and a non-numeric part throws FormatException.
		/// </summary>
		public static int GetMajorVersion(string versionString)
		{
			if (String.IsNullOrEmpty(versionString))
				return 0;

			string[] s = versionString.Split('.');
			string majorversion = s[0];
			int result = Int32.Parse(majorversion);

			return result;

		}
	}
}
