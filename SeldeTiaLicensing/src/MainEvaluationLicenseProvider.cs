/*
 * Builds a runtime license for a type from its assembly's major version and its GUID attribute,
 * then passes both to the inherited overload that does the license lookup.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SeldeTia.Licensing
{
	public class MainEvaluationLicenseProvider : EvaluationLicenseProvider
	{
        protected override CustomLicense GetRunTimeLicense(Type type, Object instance)
		{
            Assembly assembly = Assembly.GetAssembly(type);
            string versionString = assembly.GetName().Version.ToString();
			int majorVersion = RunTimeLicense.GetMajorVersion(versionString);
            // The type must carry a GuidAttribute, or attr is null here and attr.Value fails.
            GuidAttribute attr = (GuidAttribute)GuidAttribute.GetCustomAttribute(type, typeof(GuidAttribute));
            Guid guid = new Guid(attr.Value);
			
			return GetRunTimeLicense(type, instance, majorVersion, ref guid);
		}
	}
}
