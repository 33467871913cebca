/*
 * Two minimal plugin controls for the plugin manager tests. ProbePlugin carries a Guid attribute,
 * records when it is initialised, and throws from its constructor while the static FailToStart
 * flag is set. PluginWithoutGuid has no such attribute. Apart from Init and the constructor, every
 * interface member is an empty stub or returns a constant.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SeldeTia.SharedTypes;

namespace SeldeTia.Tests.Settings
{
    /// <summary>A plugin that the test config's pluginPaths lists (through this assembly); its constructor throws while FailToStart is set.</summary>
    [Guid("5E0B7C1A-3F0D-4C39-9A59-2D7B1E6A4F10")]
    public class ProbePlugin : UserControl, IPluginItem
    {
        /// <summary>
        /// Shared by all instances and read in the constructor. Tests set it and must reset it
        /// afterwards; it is volatile so a change made on one thread is seen on another.
        /// </summary>
        public static volatile bool FailToStart;

        public ProbePlugin()
        {
            if (FailToStart)
                throw new InvalidOperationException("The probe plugin could not start.");
        }

        public bool Initialized { get; private set; }
        /// <summary>
        /// Returns the same Guid as the class attribute, so typeof(ProbePlugin).GUID, which the
        /// tests look up, equals ItemType.
        /// </summary>
        public Guid ItemType => new Guid("5E0B7C1A-3F0D-4C39-9A59-2D7B1E6A4F10");
        public string VersionString => "5.0";
        public bool NeedToSyncPluginWithItem { get; set; }
        public bool NeedToSaveItemToJournal { get; set; }
        public ItemInfo ItemInfo { get; set; }
        /// <summary>
        /// Init only sets Initialized, which the plugin manager test checks on the instance it gets
        /// back.
        /// </summary>
        public void Init() => Initialized = true;
        public void Reset() { }
        public bool SetFocus() => false;
        public void LoadFromItem(JournalItem jitem) { }
        public void StoreToItem(JournalItem jitem) { }
        public string ToPlainText(JournalItem jitem) => "";
        public void DeleteItem() { }
        public void HighlightSearchHits(int[] docHits, FullTextParsingInfo parsingInfo) { }
        public void UnhighlightSearchHits() { }
        public bool NavigateToSearchHit(int nthHit) => false;
        public void Print() { }
        public void Print(PrintDocument printDoc) { }
        public void PrintPreview(PrintDocument printDoc) { }
        public void CopyContent() { }
        public void PasteContent() { }
    }

    /// <summary>A plugin without the Guid attribute that names its item type: the plugin manager passes it over.</summary>
    public class PluginWithoutGuid : UserControl, IPluginItem
    {
        /// <summary>
        /// Reports an empty Guid as its item type.
        /// </summary>
        public Guid ItemType => Guid.Empty;
        public string VersionString => "1.0";
        public bool NeedToSyncPluginWithItem { get; set; }
        public bool NeedToSaveItemToJournal { get; set; }
        public ItemInfo ItemInfo { get; set; }
        public void Init() { }
        public void Reset() { }
        public bool SetFocus() => false;
        public void LoadFromItem(JournalItem jitem) { }
        public void StoreToItem(JournalItem jitem) { }
        public string ToPlainText(JournalItem jitem) => "";
        public void DeleteItem() { }
        public void HighlightSearchHits(int[] docHits, FullTextParsingInfo parsingInfo) { }
        public void UnhighlightSearchHits() { }
        public bool NavigateToSearchHit(int nthHit) => false;
        public void Print() { }
        public void Print(PrintDocument printDoc) { }
        public void PrintPreview(PrintDocument printDoc) { }
        public void CopyContent() { }
        public void PasteContent() { }
    }
}
