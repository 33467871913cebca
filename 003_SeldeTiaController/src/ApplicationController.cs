using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Microsoft.ApplicationBlocks.ExceptionManagement;

using seldeTia.AccessManager.seldeTiaAccessManager;
using seldeTia.AccessManager.seldeTiaAccessManager.AccessManager;
using seldeTia.AccessManager.seldeTiaDataProvider;
using seldeTia.AppSettings;
using seldeTia.BLL.Business.Word;
using seldeTia.BLL.DAL.AccessProvider;
using seldeTia.Controller.CrossDB;
using seldeTia.Dialogs.Dialogs.Common;
using seldeTia.Dialogs.Dialogs.Create;
using seldeTia.Dialogs.Dialogs.Delete;
using seldeTia.Dialogs.Dialogs.Export;
using seldeTia.Dialogs.Dialogs.Import;
using seldeTia.Dialogs.Dialogs.Login;
using seldeTia.Dialogs.Dialogs.Print;
using seldeTia.Dialogs.Dialogs.Rename;
using seldeTia.Dialogs.Dialogs.Select;
using seldeTia.Exceptions;
using seldeTia.ItemCollection.ItemCollection.AB4L;
using seldeTia.Plugin.PluginManager;
using seldeTia.SharedTypes.SharedTypes.BizTypes;
using seldeTia.SharedTypes.SharedTypes.Database;
using seldeTia.SharedTypes.SharedTypes.Import_Export;
using seldeTia.SharedTypes.SharedTypes.Other;
using seldeTia.SharedTypes.SharedTypes.Utils;
using seldeTia.ToolManager.ToolManager.Common;
using seldeTia.ToolManager.ToolManager.Search;
using seldeTia.WorkArea.WorkArea.Data;
using seldeTia.WorkArea.WorkArea.Discourse;
using seldeTia.WorkArea.WorkArea.EngineerItem.Intervention;
using seldeTia.WorkArea.WorkArea.Mapping;
using seldeTia.WorkArea.WorkArea.Reporting;
using seldeTia.WorkArea.WorkArea.SiteObjects;
using seldeTia.WorkArea.WorkArea.WordEvents;

namespace seldeTia.Controller
{
    public class ApplicationController
    {
        #region Constructors

        public ApplicationController()
        {
        }

        #endregion
    }
}
