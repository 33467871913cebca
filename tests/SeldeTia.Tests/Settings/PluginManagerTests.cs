/*
 * Tests that the plugin manager loads the plugins listed in the test config. It maps ProbePlugin's
 * Guid to its type and assembly version and returns an initialised instance. It leaves out the
 * plugin without a Guid. When the constructor throws, it returns an InvalidItem whose error text
 * shows the exception message and the item type.
 */
using System;
using SeldeTia.SharedTypes;
using Xunit;
using Plugins = SeldeTia.PluginManager.PluginManager;

namespace SeldeTia.Tests.Settings
{
    public class PluginManagerTests
    {
        [Fact]
        public void ListedPluginsAreLoadedAndAFailingOneBecomesAnInvalidItem()
        {
            Guid probe = typeof(ProbePlugin).GUID;

            Assert.Equal(typeof(ProbePlugin).FullName, Plugins.TypeFromItemType(probe).FullName);
            // The version recorded for the item type is the assembly's version, not the plugin's
            // VersionString.
            Assert.Equal(typeof(ProbePlugin).Assembly.GetName().Version.ToString(), Plugins.ItemTypeInfoFromItemType(probe)._Version);
            ProbePlugin plugin = Assert.IsType<ProbePlugin>(Plugins.GetReusablePlugin(new ItemInfo { ItemType = probe }));
            Assert.True(plugin.Initialized);
            Assert.DoesNotContain(Plugins.ItemTypes, info => info._type == typeof(PluginWithoutGuid));

            // FailToStart is static, so the finally block resets it to keep later tests, which run
            // one after another, from getting failing probes.
            ProbePlugin.FailToStart = true;
            try
            {
                IPluginItem failed = Plugins.GetReusablePlugin(new ItemInfo { ItemType = probe });
                InvalidItem.InvalidItem invalid = Assert.IsType<InvalidItem.InvalidItem>(failed);
                // The InvalidItem's error text box holds both the constructor's exception message
                // and the item type Guid.
                string shown = invalid.Controls["ultraTextEditorErrorMessage"].Text;
                Assert.Contains("The probe plugin could not start.", shown);
                Assert.Contains(probe.ToString(), shown);
            }
            finally
            {
                ProbePlugin.FailToStart = false;
            }
        }
    }
}
