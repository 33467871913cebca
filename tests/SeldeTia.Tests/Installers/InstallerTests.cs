/*
 * Runs the two installer custom actions against a fresh temp folder that the fixture creates and
 * deletes. Context builds the parameters the host passes. Config writes an exe config with plugin
 * paths, probing paths and one user setting, so the tests can read back what each action changed.
 * The first test covers turning a shipped App.config template into the exe config and merging it
 * on upgrade. The second registers a tool found through registry values, then uninstalls it.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace SeldeTia.Tests.Installers
{
    /// <summary>The two installer custom actions, run the way their host (installutil) runs them.</summary>
    public class InstallerTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps repeated or parallel runs from sharing files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "seldetia-install-" + Guid.NewGuid().ToString("N"));

        public InstallerTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { if (Directory.Exists(dir)) Directory.Delete(dir, true); }

        // The parameters installutil hands to a custom action (Mono's InstallContext does not parse "/key=value").
        private static InstallContext Context(string assemblyPath, string type = null)
        {
            var context = new InstallContext();
            // Tests pass a file inside their temp folder as assemblypath; that file need not exist
            // for the asserts to hold.
            context.Parameters["assemblypath"] = assemblyPath;
            // Type is set only when given; RegisterPlugin receives "tool" here.
            if (type != null)
                context.Parameters["Type"] = type;
            return context;
        }

        private static string Config(string plugins, string probing, string autoSave)
        {
            // Values are concatenated without escaping, so callers pass only text free of quotes
            // and angle brackets.
            return "<?xml version=\"1.0\"?><configuration><appSettings>" +
                "<add key=\"pluginPaths\" value=\"" + plugins + "\"/><add key=\"toolPaths\" value=\"\"/></appSettings>" +
                "<runtime><assemblyBinding xmlns=\"urn:schemas-microsoft-com:asm.v1\"><probing privatePath=\"" + probing + "\"/></assemblyBinding></runtime>" +
                "<userSettings><SeldeTia.Properties.Settings><setting name=\"AutoSave\" serializeAs=\"String\"><value>" + autoSave +
                "</value></setting></SeldeTia.Properties.Settings></userSettings></configuration>";
        }

        private static string Attribute(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            // Returns null when the XPath matches nothing, so a missing attribute is told apart
            // from an empty one.
            return node == null ? null : node.Value;
        }

        [Fact]
        public void InstallAppConfig_RenamesTemplateOnFirstInstallAndKeepsRegistrationsOnUpgrade()
        {
            string exeConfig = Path.Combine(dir, "callazo.4.life.exe.config");
            File.WriteAllText(Path.Combine(dir, "App.config"), Config("Plugins\\DefaultItem\\a.plugin.dll", "Plugins\\DefaultItem", "False"));
            var installer = new InstallAppConfigCustomAction.InstallAppConfig { Context = Context(Path.Combine(dir, "x.dll")) };
            // On first install no exe config exists, so the template is renamed to it and
            // App.config is gone.
            installer.Install(new Hashtable());
            Assert.True(File.Exists(exeConfig));
            Assert.False(File.Exists(Path.Combine(dir, "App.config")));

            // The user registered a plugin and changed a setting; an upgrade ships a new template.
            File.WriteAllText(exeConfig, Config("a.plugin.dll;b.plugin.dll", "Plugins\\DefaultItem;Plugins\\B", "True"));
            File.WriteAllText(Path.Combine(dir, "App.config"), Config("a.plugin.dll", "Plugins\\DefaultItem", "False"));
            // On upgrade the exe config already exists, so the new template must keep the user's
            // plugin paths, probing path and AutoSave value.
            installer.Install(new Hashtable());

            var doc = new XmlDocument();
            doc.Load(exeConfig);
            Assert.Equal("a.plugin.dll;b.plugin.dll", Attribute(doc, "//appSettings/add[@key='pluginPaths']/@value"));
            Assert.Equal("Plugins\\DefaultItem;Plugins\\B", doc.GetElementsByTagName("probing")[0].Attributes["privatePath"].Value);
            Assert.Equal("True", doc.SelectSingleNode("//SeldeTia.Properties.Settings/setting[@name='AutoSave']/value").InnerText);
        }

        [Fact]
        public void RegisterPlugin_AddsPathAndProbingThenUninstallRemovesThem()
        {
            string installDir = Path.Combine(dir, "callazo.4.life");
            string toolDir = Path.Combine(installDir, "Tools", "Calendar");
            Directory.CreateDirectory(toolDir);
            File.WriteAllText(Path.Combine(toolDir, "Calendar.tool.dll"), "");
            string exeConfig = Path.Combine(installDir, "callazo.4.life.exe.config");
            // The toolPaths entry is removed from this config, so the action has to add it.
            File.WriteAllText(exeConfig, Config("", "Plugins", "False").Replace("<add key=\"toolPaths\" value=\"\"/>", ""));
            // The install folder and exe name are written here for the action to locate the exe
            // config.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\NorviRix\callazo.4.life"))
            {
                key.SetValue("InstallDir", installDir);
                key.SetValue("ExeName", "callazo.4.life.exe");
            }

            var installer = new RegisterPlugin.RegisterPlugin { Context = Context(Path.Combine(toolDir, "RegisterPlugin.dll"), "tool") };
            installer.Install(new Hashtable());
            // Installing twice must still leave one tool path and one added probing entry.
            installer.Install(new Hashtable());

            var doc = new XmlDocument();
            doc.Load(exeConfig);
            string toolPath = Path.Combine(toolDir, "Calendar.tool.dll");
            Assert.Equal(toolPath, Attribute(doc, "//appSettings/add[@key='toolPaths']/@value"));
            // The probing entry is the tool folder relative to the install folder, appended to the
            // existing entry after a semicolon.
            Assert.Equal("Plugins;" + Path.Combine("Tools", "Calendar"), doc.GetElementsByTagName("probing")[0].Attributes["privatePath"].Value);

            // Uninstall with a null saved state removes the tool path, the probing entry and the
            // tool folder itself.
            installer.Uninstall(null);
            doc.Load(exeConfig);
            Assert.Equal("", Attribute(doc, "//appSettings/add[@key='toolPaths']/@value"));
            Assert.Equal("Plugins", doc.GetElementsByTagName("probing")[0].Attributes["privatePath"].Value);
            Assert.False(Directory.Exists(toolDir));
        }
    }
}
