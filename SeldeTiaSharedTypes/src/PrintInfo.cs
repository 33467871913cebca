/*
 * Mutable bag of print settings: journal name and path, title, user, date range, topic, info-type
 * and item-type lists, item count, and flags for single document, cover page and preview. Values
 * are stored as given, without checks. A static helper shows a message for an
 * InvalidPrinterException.
 */
using System;

namespace SeldeTia.SharedTypes
{
	public class PrintInfo
	{
        /// <summary>
        /// Title and user start as empty strings. The other strings and the arrays start null, the
        /// dates at DateTime.MinValue, the flags false and ItemsToPrint at 0.
        /// </summary>
        private string _OptionalTitle = "";
        private bool _PrintOneDoc;
        private bool _PrintCoverPage;
        private string _JournalName;
        private string _JournalPath;
        private string _User = "";
        private DateTime _FromDate;
        private DateTime _ToDate;
        private string[] _Topics;
        private string[] _InfoTypes;
        private string[] _ItemTypes;
        private int _ItemsToPrint;
        private bool _Preview;

        /// <summary>
        /// Returns an empty string rather than null unless a caller explicitly sets null.
        /// </summary>
        public string OptionalTitle
        {
            get
            {
                return _OptionalTitle;
            }
            set
            {
                _OptionalTitle = value;
            }
        }
        public string JournalName
        {
            get
            {
                return _JournalName;
            }
            set
            {
                _JournalName = value;
            }
        }
        public string JournalPath
        {
            get
            {
                return _JournalPath;
            }
            set
            {
                _JournalPath = value;
            }
        }
        public string User
        {
            get
            {
                return _User;
            }
            set
            {
                _User = value;
            }
        }

        public bool PrintOneDoc
        {
            get { return _PrintOneDoc; }
            set { _PrintOneDoc = value; }
        }
        public bool PrintCoverPage
        {
            get { return _PrintCoverPage; }
            set { _PrintCoverPage = value; }
        }
        public bool Preview
        {
            get { return _Preview; }
            set { _Preview = value; }
        }
        public DateTime FromDate
        {
            get
            {
                return _FromDate;
            }
            set
            {
                _FromDate = value;
            }
        }
        public DateTime ToDate
        {
            get
            {
                return _ToDate;
            }
            set
            {
                _ToDate = value;
            }
        }
        public int ItemsToPrint
        {
            get
            {
                return _ItemsToPrint;
            }
            set
            {
                _ItemsToPrint = value;
            }
        }
        /// <summary>
        /// The lists go through methods rather than properties and return or store the caller's
        /// array itself, so changes to it show through.
        /// </summary>
        public string[] GetTopics() { return _Topics; }
        public void SetTopics(string[] value) { _Topics = value; }

        public string[] GetInfoTypes() { return _InfoTypes; }
        public void SetInfoTypes(string[] value) { _InfoTypes = value; }

        public string[] GetItemTypes() { return _ItemTypes; }
        public void SetItemTypes(string[] value) { _ItemTypes = value; }

        /// <summary>
        /// We need to address a bug of Vista 64 bits when printing as admin,
        /// When we print with the printdialog or the preview we recieve an InvalidPrinterException
        /// </summary>        
        public static void HandleVista64PrintingBug(System.Drawing.Printing.InvalidPrinterException ex)
        {
            // Plays the system exclamation sound, then shows a modal OK message box; the call
            // blocks until the user closes the box and does not rethrow.
            System.Media.SystemSounds.Exclamation.Play();

            // The text is joined with Environment.NewLine, so the message spans three lines.
            System.Windows.Forms.MessageBox.Show(
                "Sorry, but due to a operating system bug, " +
                System.Environment.NewLine +
                "printing as admin under Vista64 fails." +
                System.Environment.NewLine +
                "You should be able to print as a normal user." ,
                "Printing problem",
                System.Windows.Forms.MessageBoxButtons.OK );
        }

      

    }
}
