using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace SeldeTia.Dialogs
{
public partial class dlgNavOptionAsk : Form {
	}
}
