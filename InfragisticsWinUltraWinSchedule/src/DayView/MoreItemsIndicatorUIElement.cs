using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// An element that displays an image when the there are appointments that are obscured above or below the visible viewable region of the
	/// control's horizontal layout direction.
	/// </summary>
	public class MoreItemsIndicatorUIElement : ImageUIElement
	{
		private bool up;

		#region CONSTRUCTORS
		/// <summary>
		/// Initializes a new instance of MoreItemsIndicatorUIElement. 
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="up">True if this element should be for the up indicator, else false</param>
		public MoreItemsIndicatorUIElement(UIElement parent, bool up): base(parent, (Image)null )
		{
			this.Initialize(up);
		}
		#endregion CONSTRUCTORS

		#region Methods

		#region Initialize

		/// <summary>
		/// Reinitializes this element with the specified indicator type
		/// </summary>
		/// <param name="up">True to use the up indicator, else false</param>
		public void Initialize(bool up)
		{
			this.up = up;

			UltraDayView control = this.Control as UltraDayView;

			if ( control != null && control.ViewStyleResolved != ViewStyle.Office2007 )
			{
				Image image = this.Up ? control.MoreItemsUpImage : control.MoreItemsDownImage;

				this.InitImageElement( image );
			}
		}
		#endregion // Initialize
		
		#endregion // Methods

		#region Properties

		#region Up

		/// <summary>
		/// Returns true if this element is an Up indicator
		/// </summary>
		public bool Up { get { return this.up;} }
		#endregion // Up

		#region Down

		/// <summary>
		/// Returns true if this element is an Down indicator
		/// </summary>
		public bool Down { get { return !this.Up; } }
		#endregion // Down

		#region UIRole

		/// <summary>
		/// Returns the <see cref="UIRole"/> associated with this UI Element. May be null.
		/// </summary>
		public override UIRole UIRole
		{
			get 
			{
				UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase scheduleRole = control != null ? control.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole key = this.Up ? ScheduleControlBaseApplicationStylingRole.MoreItemsIndicator_Up : ScheduleControlBaseApplicationStylingRole.MoreItemsIndicator_Down;

				return scheduleRole.GetRole(key);
			}
		}
		#endregion // UIRole
		
		#endregion // Properties
	}
} // namespace Infragistics.Win.UltraWinSchedule.DayView
