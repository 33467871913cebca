using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinSchedule;
namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// An element used within the UltraDayView.
	/// </summary>
	public class MoreActivityUIElement : UIElement
	{
		#region CONSTRUCTORS

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent"></param>
		public MoreActivityUIElement(UIElement parent)
			: base(parent)
		{
		}
		#endregion CONSTRUCTORS
	}
} // namespace Infragistics.Win.UltraWinSchedule.DayView
