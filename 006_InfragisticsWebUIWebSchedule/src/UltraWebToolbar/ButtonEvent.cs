using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    /// <summary>
    /// Provides data for Toolbar Button events.
    /// </summary>
	public class ButtonEvent : EventArgs 
	{
		private TBarButton butt;
		private Object data;
		/// <summary>
		/// Public field, so handlers can read or change the pressed state directly.
		/// </summary>
		public bool buttonDown;
		
		// ctor for link button events
		internal ButtonEvent(TBarButton butt, bool bDepressed) 
		{ 
			this.butt = butt; 
			buttonDown = bDepressed;
		}
		

		// ctor for picture button events
		internal ButtonEvent(TBarButton butt, Object data) 
		{ 
			this.butt = butt;
			this.data = data;
			// Picture button events take the pressed state from the button's Selected value when
			// the event is created.
			buttonDown = butt.Selected;
		}

		/// <summary>
		/// Gets button, which raised the event.
		/// </summary>
		public TBarButton Button 
		{ 
			get { return butt; }
		}
		
		/// <summary>
		/// Gets user specific data.
		/// </summary>
		public Object Data 
		{ 
			get { return data; }
		}
	}

    /// <summary>
    /// Provides data for LocationChanged events. 
    /// <P>Raised when the location of an UltraWebMenubar has changed. For example, when the coordinates of the upper left corner of a UltraWebMenubar have changed.</P>
    /// </summary>
    public class LocationChangedEvent : EventArgs
    {
        /// <summary>
        /// Gets the new location of the UltraWebMenubar.
        /// </summary>
 
       public Point Location;

        /// <summary>
        /// CTOR.
        /// </summary>
        /// <param name="location">new point of location.</param> 
        public LocationChangedEvent( Point location)
        {
            Location = location;
        }

        /// <summary>
        /// CTOR.
        /// </summary>
        /// <param name="xLeft">X coord of the control</param>
        /// <param name="yTop">Y coord of the control</param>
        public LocationChangedEvent( int xLeft, int yTop)
        {
            // Builds the same Point as the other constructor, from separate coordinates.
            Location = new Point(xLeft, yTop);
        }
    }

    /// <summary> 
    /// Provides data for VisibleChanging events
    /// <P>Raised when the Visible property for an UltraWebMenubar is changing.</P>
    /// </summary>
	public class VisibleChangingEvent : CancelEventArgs
	{
        /// <summary>
        /// CTOR.
        /// </summary>
        /// <param name="targetButton">Button in which the Visible property is changing.</param>
        /// <param name="newVisibility">New value of the Visible property.</param>
		public VisibleChangingEvent( TBarButton targetButton, bool newVisibility ) 
		{ 
			// Only the new value is stored; OldValue is derived by negating it, so it assumes
			// Visible really changes.
			buttonRef = targetButton;
			visibility = newVisibility;
		}

        /// <summary>
        /// Gets new value of the Visible property.
        /// </summary>
		public bool NewValue
		{
			get { return visibility; }
		}
        /// <summary>
        /// Gets old value of the Visible property.
        /// </summary>
		public bool OldValue
		{
			// Never stored separately: true when NewValue is false and the other way round.
			get { return !visibility; }
		}
        /// <summary>
        /// Gets the button in which the Visible property is changing.
        /// </summary>
		public TBarButton Button
		{
			get { return buttonRef;}
		}

		private TBarButton buttonRef;
		private bool visibility;
        
	}
}
