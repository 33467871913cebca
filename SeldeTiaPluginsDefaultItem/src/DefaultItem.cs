/*
 * The default item plugin: a plain text editor for journal items. PluginManager picks it as the
 * default item type by its class name, and every item it creates is stored under its Guid, so that
 * Guid never changes. The editor is a TX TextControl; an item's content is its text as UTF-8 bytes,
 * so ToPlainText gives the same words in the same order as the editor shows, which is what the
 * full-text index counts and SearchHitHelper highlights by word number. Every user edit marks the
 * item as needing a save and a sync. The context menu opens the plugin's About box and EULA.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SeldeTia.Plugins.DefaultItem.Dialogs;
using SeldeTia.SharedTypes;
using TXTextControl;

namespace SeldeTia.Plugins.DefaultItem
{
    [Guid("00D259CC-1163-4CFE-BD52-C434EC9E573E")]
    public class DefaultItem : UserControl, IPluginItem
    {
        #region private variables

        private TextControl textControl;
        private SearchHitHelper searchHitHelper;
        private ItemInfo itemInfo;
        private bool needToSaveItemToJournal;
        private bool needToSyncPluginWithItem;
        /// <summary>
        /// True while this class changes the editor's text, so that only user edits mark the item.
        /// </summary>
        private bool loading;

        #endregion

        #region constructors

        public DefaultItem()
        {
            this.textControl = new TextControl();
            this.textControl.Dock = DockStyle.Fill;
            this.textControl.TextChanged += new EventHandler(this.textControl_TextChanged);
            this.textControl.ContextMenuStrip = new ContextMenuStrip();
            this.textControl.ContextMenuStrip.Items.Add("About the Standard Text Editor...", null, delegate { using (dlgAbout dlg = new dlgAbout()) dlg.ShowDialog(); });
            this.textControl.ContextMenuStrip.Items.Add("End-User License Agreement...", null, delegate { using (dlgEULA dlg = new dlgEULA()) dlg.ShowDialog(); });
            this.Controls.Add(this.textControl);
            this.searchHitHelper = new SearchHitHelper(this.textControl);
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region IPluginItem Members

        public Guid ItemType
        {
            get { return new Guid(((GuidAttribute)Attribute.GetCustomAttribute(typeof(DefaultItem), typeof(GuidAttribute))).Value); }
        }

        /// <summary>
        /// The plugin assembly's version; it begins with the major version, as licensing reads it.
        /// </summary>
        public string VersionString
        {
            get { return typeof(DefaultItem).Assembly.GetName().Version.ToString(); }
        }

        public bool NeedToSyncPluginWithItem
        {
            get { return this.needToSyncPluginWithItem; }
            set { this.needToSyncPluginWithItem = value; }
        }

        public bool NeedToSaveItemToJournal
        {
            get { return this.needToSaveItemToJournal; }
            set { this.needToSaveItemToJournal = value; }
        }

        public ItemInfo ItemInfo
        {
            get { return this.itemInfo; }
            set { this.itemInfo = value; }
        }

        public void Init()
        { }

        /// <summary>
        /// Empties the editor so that the pooled plugin can show another item.
        /// </summary>
        public void Reset()
        {
            this.SetText(string.Empty);
            this.needToSyncPluginWithItem = false;
            this.needToSaveItemToJournal = false;
        }

        public bool SetFocus()
        {
            return this.textControl.Focus();
        }

        public void LoadFromItem(JournalItem jitem)
        {
            this.SetText(this.ToPlainText(jitem));
            this.needToSyncPluginWithItem = false;
            this.needToSaveItemToJournal = false;
        }

        public void StoreToItem(JournalItem jitem)
        {
            jitem.Content = Encoding.UTF8.GetBytes(this.textControl.Text);
        }

        public override string ToString()
        {
            return this.textControl.Text;
        }

        public string ToPlainText(JournalItem jitem)
        {
            return jitem.Content == null ? string.Empty : Encoding.UTF8.GetString(jitem.Content);
        }

        /// <summary>
        /// The item keeps nothing outside its content, so deleting it only empties the editor.
        /// </summary>
        public void DeleteItem()
        {
            this.Reset();
        }

        public void HighlightSearchHits(int[] docHits, FullTextParsingInfo parsingInfo)
        {
            this.loading = true;
            try { this.searchHitHelper.HighlightSearchHits(docHits, parsingInfo); }
            finally { this.loading = false; }
        }

        /// <summary>
        /// The helper leaves the editor read-only; this editor takes edits again once the hits are gone.
        /// </summary>
        public void UnhighlightSearchHits()
        {
            this.loading = true;
            try { this.searchHitHelper.UnhighlightSearchHits(); }
            finally { this.loading = false; }
            this.textControl.EditMode = EditMode.Edit;
        }

        public bool NavigateToSearchHit(int nthHit)
        {
            return this.searchHitHelper.NavigateToSearchHit(nthHit);
        }

        public void Print()
        {
            this.textControl.Print(this.itemInfo == null ? "Journal item" : this.itemInfo.Topic + " - " + this.itemInfo.InfoType);
        }

        public void Print(PrintDocument printDoc)
        {
            this.SetTextControlPrintableArea(printDoc);
            this.textControl.Print(printDoc);
        }

        public void PrintPreview(PrintDocument printDoc)
        {
            this.SetTextControlPrintableArea(printDoc);
            this.textControl.PrintPreview(printDoc);
        }

        /// <summary>
        /// Puts the whole text on the clipboard, where another TextControl can paste it.
        /// </summary>
        public void CopyContent()
        {
            Clipboard.SetDataObject(new DataObject(DataFormats.UnicodeText, this.textControl.Text), true);
        }

        public void PasteContent()
        {
            this.textControl.Paste();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Replaces the editor's text; search hits are cleared first, so their colour does not pass to the new text.
        /// </summary>
        private void SetText(string text)
        {
            this.UnhighlightSearchHits();
            this.loading = true;
            try
            {
                this.textControl.Text = string.Empty;
                this.textControl.Selection.Text = text;
                this.textControl.Select(0, 0);
                this.textControl.ClearUndo();
            }
            finally { this.loading = false; }
        }

        /// <summary>
        /// The editor lays its pages out on its own page size and margins; these take the document's
        /// paper, orientation and margins (what Page Setup chose).
        /// </summary>
        private void SetTextControlPrintableArea(PrintDocument printDoc)
        {
            PageSettings page = printDoc.DefaultPageSettings;
            this.textControl.PageSize = page.Landscape ? new Size(page.PaperSize.Height, page.PaperSize.Width) : new Size(page.PaperSize.Width, page.PaperSize.Height);
            this.textControl.PageMargins = new PageMargins(page.Margins.Left, page.Margins.Top, page.Margins.Right, page.Margins.Bottom);
        }

        private void textControl_TextChanged(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                this.needToSaveItemToJournal = true;
                this.needToSyncPluginWithItem = true;
            }
        }

        #endregion
    }
}
