using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// A subclass of the <see cref="TextUIElement"/> class that is is used to display the miutes contained within
	/// an <see cref="InViewTimeSlot"/>.
	/// </summary>
	public class MinuteUIElement : TextUIElement
	{
		#region CONSTRUCTOR
		/// <summary>
		/// Initializes a new instance of MinuteUIElement. 
		/// </summary>
		/// <param name="parent">The parent element for this element.</param>
		public MinuteUIElement(UIElement parent) : base(parent, "99")
		{
		}
		#endregion // CONSTRUCTOR

		#region InitAppearance

		/// <summary>
		/// Called to initialize the AppearanceData
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"><see cref="Infragistics.Win.AppearancePropFlags"/> specifying which appearance properties are required</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraDayView control = this.DayView;
			control.ResolveMinuteElementAppearance( ref appearance, ref requestedProps );
			base.InitAppearance( ref appearance, ref requestedProps );
		}
		#endregion InitAppearance

		#region DayView
		internal UltraDayView DayView
		{
			get { return (UltraDayView)this.Control; }
		}
		#endregion DayView
	}
} // namespace Infragistics.Win.UltraWinSchedule.DayView
