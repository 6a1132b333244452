using System;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{

	/// <summary>
	/// <p class="body">Provides data for button group events.</p>
	/// </summary>
	public class GroupButtonEvent : EventArgs 
	{
		private TBarButton button;
		private Object data;
		private TBButtonGroup group;
		
		/// <summary>
		/// Data stays null with this constructor.
		/// </summary>
		internal GroupButtonEvent(TBButtonGroup grp, TBarButton but) 
		{ 
			button = but; 
			group = grp;
		}
		
		/// <summary>
		/// Data is passed through as given and never checked here.
		/// </summary>
		internal GroupButtonEvent(TBButtonGroup grp, TBarButton but, Object data) 
		{ 
			button = but; 
			group = grp;
			this.data = data; 
		}

		/// <summary>
		/// <p class="body">Returns the button that was clicked.</p>
		/// </summary>
		public TBarButton Button 
		{ 
			get { return button; }
		}

		/// <summary>
		/// <p class="body">Returns the TBButtonGroup object that contains the clicked button.</p>
		/// </summary>
		public TBButtonGroup Group 
		{ 
			get { return group; }
		}


		/// <summary>
		/// <p class="body">Returns user data.</p>
		/// </summary>
		public Object Data 
		{ 
			get { return data; }
		} 
	}
}
