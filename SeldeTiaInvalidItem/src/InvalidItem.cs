/*
 * Stands in for a journal item whose plugin could not be loaded, showing the load error and
 * offering ways to get help. It meets IPluginItem with fixed answers. Its identity comes from its
 * own Guid attribute and assembly version, while every content, search, save and print member does
 * nothing or returns a constant. The host can therefore treat it like any item without the journal
 * data being touched. The buttons copy the error text, open the email dialog with that text, or
 * open the license dialog for the type that failed, and the link opens the support website.
 */
using System;
using SeldeTia.SharedTypes;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using SeldeTia.Licensing;
using System.Drawing.Printing;

namespace SeldeTia.InvalidItem
{
    using SeldeTia.AppSettings;

    [Guid("9C2F13AC-2936-4ec6-A6B3-86E79AB058D5")]
    public partial class InvalidItem : UserControl, IPluginItem
    {
        #region private variables

        private Guid itemType;
        private Version version;
        /// <summary>
        /// Type whose loading failed. It may be null, and then license entry stays disabled.
        /// </summary>
        private Type violatingType;
        private ItemInfo itemInfo;

        #endregion

        #region constructors

        public InvalidItem(Type type, string errorMessage)
        {
            InitializeComponent();

            // Reads the Guid attribute declared on this class, so ItemType is that value.
            Attribute a = Attribute.GetCustomAttribute(this.GetType(), typeof(GuidAttribute));
            this.itemType = new System.Guid(((GuidAttribute)a).Value);

            Assembly assembly = Assembly.GetAssembly(typeof(InvalidItem));
            // Version of the assembly holding this class, reported through VersionString.
            this.version = assembly.GetName().Version;

            this.violatingType = type;
            // The designer disables this button, so it is enabled only when there is a type to
            // hand to the license dialog.
            this.ultraButtonEnterLicenseKey.Enabled = type != null;

            this.ultraTextEditorErrorMessage.Text = errorMessage;

            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region IPluginItem Members

        public Guid ItemType
        {
            get { return this.itemType; }
        }

        public string VersionString
        {
            get { return this.version.ToString(); }
        }

        public void CopyContent()
        {
            // The editor is disabled in the designer, and a disabled control cannot take focus or
            // a selection. It is enabled just long enough to select and copy all its text, then
            // disabled again.
            ultraTextEditorErrorMessage.Enabled = true;
            ultraTextEditorErrorMessage.Focus();
            ultraTextEditorErrorMessage.SelectAll();
            ultraTextEditorErrorMessage.Copy();
            ultraTextEditorErrorMessage.Enabled = false;
        }

        public SeldeTia.SharedTypes.ItemInfo ItemInfo
        {
            get
            {
                return this.itemInfo;
            }
            set
            {
                this.itemInfo = value;
            }
        }

        /// <summary>
        /// There is no content here, so Init, PasteContent and Reset have nothing to do.
        /// </summary>
        public void Init()
        { }

        public void PasteContent()
        { }

        public void Reset()
        { }

        /// <summary>
        /// The journal item is neither read nor written, so the stored data of the unloadable
        /// plugin stays unchanged.
        /// </summary>
        public void LoadFromItem(SeldeTia.SharedTypes.JournalItem jitem)
        { }

        /// <summary>
        /// Reports that nothing here took focus.
        /// </summary>
        public bool SetFocus()
        {
            return false;
        }

        public void StoreToItem(SeldeTia.SharedTypes.JournalItem jitem)
        { }

        public void DeleteItem()
        {}

        public override string ToString()
        {
            // Contributes no text for this item.
            return string.Empty;
        }

        public string ToPlainText(SeldeTia.SharedTypes.JournalItem jitem)
        {
            return string.Empty;
        }

        public void HighlightSearchHits(int[] DocHits, FullTextParsingInfo ParsingInfo)
        { }
        
        public void UnhighlightSearchHits()
        { }
        
        public bool NavigateToSearchHit(int nthHit)
        {
            // Returns true for any hit index, though nothing is highlighted.
            return true;
        }
        
        /// <summary>
        /// Always false, and the setter discards its value, so this control never reports changes
        /// to save.
        /// </summary>
        public bool NeedToSaveItemToJournal
        {
            get
            {
                return false;
            }
            set
            {
                ;
            }
        }
        
        public bool NeedToSyncPluginWithItem
        {
            get
            {
                return false;
            }
            set
            {
                ;
            }
        }

        /// <summary>
        /// Printing produces nothing for this item.
        /// </summary>
        public void Print()
        { }

        public void Print(System.Drawing.Printing.PrintDocument printDoc)
        { }

        public void PrintPreview(PrintDocument printDoc)
        {}

        #endregion

        #region various control event handlers

        private void ultraButtonCopyToClipboard_Click(object sender, EventArgs e)
        {
            this.CopyContent();
        }

        private void ultraButtonEnterLicenseKey_Click(object sender, EventArgs e)
        {
            // Passes the failed type and null. This handler runs only when violatingType is set,
            // because the button is disabled otherwise.
            dlgEnterLicense licenseDlg = new dlgEnterLicense(violatingType, null);
            // On OK the user is asked to reopen the item, since this control does not reload the
            // plugin itself.
            if (DialogResult.OK == licenseDlg.ShowDialog())
                MessageBox.Show("Validation of your license key was successful. Please close and reopen this item.");
        }

        private void ultraButtonEmailErrorMessage_Click(object sender, EventArgs e)
        {
            
            // Hands over the error text currently shown. The dialog sends or cancels on its own,
            // so its result is not checked.
            using (dlgEmailErrorMessage dlg = new dlgEmailErrorMessage(ErrorSource.Plugin, this.ultraTextEditorErrorMessage.Text))
                dlg.ShowDialog();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the support address through the shell. Any failure is shown with the
                // exception message after a blank line instead of propagating.
                System.Diagnostics.Process.Start(SettingsManager.WebSupport);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resources.LinkProblemText + Environment.NewLine + Environment.NewLine + ex.Message, Resources.LinkProblemCaption, MessageBoxButtons.OK);
            }
        }

        #endregion
    }
}
