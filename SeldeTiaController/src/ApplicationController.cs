/*
 * Declares a public controller class holding no state and performing no work when constructed.
 */
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Microsoft.ApplicationBlocks.ExceptionManagement;

namespace seldeTia.Controller
{
    public class ApplicationController
    {
        #region Constructors

        /// <summary>
        /// Empty body: construction has no side effects.
        /// </summary>
        public ApplicationController()
        {
        }

        #endregion
    }
}
