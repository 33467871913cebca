using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SeldeTia.SharedTypes;

namespace SeldeTia.Tests.BLL
{
    /// <summary>A plugin (listed through this assembly in the test config) whose items hold UTF-8 text.</summary>
    [Guid("9C4E2B57-6A1D-4E8F-B3A0-5D7C1F2E8A64")]
    public class TextPlugin : UserControl, IPluginItem
    {
        /// <summary>
        /// Read from the Guid attribute on the class, so the item type and that attribute always
        /// give the same value.
        /// </summary>
        public static readonly Guid Type = typeof(TextPlugin).GUID;

        /// <summary>
        /// Each instance reports the shared static type, not a value of its own.
        /// </summary>
        public Guid ItemType => Type;
        public string VersionString => "5.0";
        public bool NeedToSyncPluginWithItem { get; set; }
        public bool NeedToSaveItemToJournal { get; set; }
        public ItemInfo ItemInfo { get; set; }
        public void Init() { }
        public void Reset() { }
        public bool SetFocus() => false;
        public void LoadFromItem(JournalItem jitem) { }
        public void StoreToItem(JournalItem jitem) { }
        /// <summary>
        /// Decodes the item's raw Content as UTF-8; text stored in any other encoding comes back
        /// garbled.
        /// </summary>
        public string ToPlainText(JournalItem jitem) => Encoding.UTF8.GetString(jitem.Content);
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
