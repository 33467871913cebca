using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Editors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;


namespace SeldeTia.Dialogs
{
public partial class dlgCreateOrSelectStringFromList : System.Windows.Forms.Form {
}
}
