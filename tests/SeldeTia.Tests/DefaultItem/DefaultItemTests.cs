/*
 * Tests the default text item plugin as the program gets it, through PluginManager's shared pool
 * of reusable plugins. LoadedPlugin takes a plugin for the default item type, loads UTF-8 text
 * into it and exposes its first child control as the editor. The tests check the dirty flags after
 * edits, storing and plain-text reading, and copy and paste across a release. Releasing must reset
 * the pooled instance. The last test covers search-hit highlighting, which makes the editor
 * read-only until the hits are removed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SeldeTia.SharedTypes;
using TXTextControl;
using Xunit;

namespace SeldeTia.Tests.DefaultItem
{
    using Plugins = SeldeTia.PluginManager.PluginManager;

    /// <summary>The default item plugin as the program gets it: listed in pluginPaths, through PluginManager.</summary>
    public class DefaultItemTests
    {
        static IPluginItem LoadedPlugin(string text, out TextControl editor)
        {
            // The plugin is chosen only by ItemType. Each test releases it again at the end so the
            // next caller gets the same pooled instance.
            IPluginItem plugin = Plugins.GetReusablePlugin(new ItemInfo { ItemType = Plugins.GetDefaultItemGuid() });
            plugin.LoadFromItem(new JournalItem { Content = Encoding.UTF8.GetBytes(text) });
            // The test expects the text editor to be the plugin control's first child.
            editor = (TextControl)((Control)plugin).Controls[0];
            return plugin;
        }

        [Fact]
        public void TheDefaultItemTypeIsTheTextEditorWithItsFixedGuid()
        {
            Guid defaultItem = Plugins.GetDefaultItemGuid();

            Assert.Equal(new Guid("00D259CC-1163-4CFE-BD52-C434EC9E573E"), defaultItem);
            Assert.Equal("Standard Text Editor", Plugins.PrettyNameFromItemType(defaultItem));
            Assert.Equal("A plain text editor for journal items", Plugins.DescriptionFromItemType(defaultItem));
        }

        [Fact]
        public void AnEditMarksTheItem_StoresBack_AndTheReleasedPluginComesBackEmpty()
        {
            TextControl editor;
            IPluginItem plugin = LoadedPlugin("Rain at noon.\nSun later.", out editor);
            // Loading content alone does not mark the item as needing a save.
            Assert.False(plugin.NeedToSaveItemToJournal);

            editor.AppendText(" Cold.");
            // One edit raises both flags: the item must be saved, and the plugin and item must be
            // synced.
            Assert.True(plugin.NeedToSaveItemToJournal && plugin.NeedToSyncPluginWithItem);
            JournalItem stored = new JournalItem();
            plugin.StoreToItem(stored);
            // ToPlainText reads the bytes StoreToItem wrote, so the appended text shows the edit
            // reached the stored item.
            Assert.Equal("Rain at noon.\nSun later. Cold.", plugin.ToPlainText(stored));
            // The copied content outlives the release below and is pasted back after it.
            plugin.CopyContent();

            Plugins.ReleaseReusablePlugin(plugin);
            // Asking for the same item type after a release returns the very same instance, now
            // cleared and with both flags reset.
            Assert.Same(plugin, Plugins.GetReusablePlugin(new ItemInfo { ItemType = plugin.ItemType }));
            Assert.Equal("", editor.Text);
            Assert.False(plugin.NeedToSaveItemToJournal || plugin.NeedToSyncPluginWithItem);
            plugin.PasteContent();
            Assert.Equal("Rain at noon.\nSun later. Cold.", editor.Text);
            // Pasting counts as an edit, so the item again needs saving.
            Assert.True(plugin.NeedToSaveItemToJournal);
            Plugins.ReleaseReusablePlugin(plugin);
        }

        [Fact]
        public void SearchHitsGivenAsWordNumbersAreHighlighted_AndTheEditorTakesEditsOnceTheyAreGone()
        {
            TextControl editor;
            IPluginItem plugin = LoadedPlugin("Rain at noon, sun-shine later", out editor);
            Form form = new Form();
            form.Controls.Add((Control)plugin);
            form.Show();

            // Word numbers count from 1, and the hyphen splits "sun-shine". So word 1 is "Rain"
            // and word 4 is "sun". The pixel sampled below lies at character 1, inside "Rain".
            plugin.HighlightSearchHits(new[] { 1, 4 }, new FullTextParsingInfo(Path.GetTempPath()));
            // DoEvents lets the form paint the highlight before the screen is captured.
            Application.DoEvents();
            using (Bitmap shown = new Bitmap(editor.Width, editor.Height))
            {
                Graphics.FromImage(shown).CopyFromScreen(editor.PointToScreen(Point.Empty), Point.Empty, shown.Size);
                Assert.Equal(Color.Yellow.ToArgb(), shown.GetPixel(editor.GetPositionFromCharIndex(1).X, editor.GetPositionFromCharIndex(1).Y + 1).ToArgb());
            }
            // NavigateToSearchHit takes a position in the hit list, so 1 is the second hit, "sun",
            // which it selects with its yellow background.
            Assert.True(plugin.NavigateToSearchHit(1));
            Assert.Equal("sun", editor.Selection.Text);
            Assert.Equal(Color.Yellow, editor.Selection.TextBackColor);
            // While hits are highlighted the editor refuses edits.
            Assert.True(editor.ReadOnly);

            plugin.UnhighlightSearchHits();
            Assert.False(editor.ReadOnly);
            // With the hits removed there is nothing to navigate to, and highlighting never made
            // the item dirty.
            Assert.False(plugin.NavigateToSearchHit(0));
            Assert.False(plugin.NeedToSaveItemToJournal);
            form.Controls.Clear();
            form.Dispose();
            Plugins.ReleaseReusablePlugin(plugin);
        }
    }
}
