/*
 * Maps an event-args type to a factory that builds it: CreateFactory returns one shared
 * ButtonEventFactory for ButtonEvent and null for any other type.
 */
using System;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	public abstract class EventFactory
	{
		public abstract EventArgs CreateEvent(Type typeOfEvent, Object[] initParams);

		# region Static Services
		const int BUTTON_EVENT_IMPL = 0;

		private static EventFactory[] factoryImpl = new EventFactory[] 
		{
			new ButtonEventFactory() 
		};

		public static EventFactory CreateFactory(Type typeOfEvent)
		{
			if (typeof(ButtonEvent) == typeOfEvent)
				return factoryImpl[BUTTON_EVENT_IMPL];
			return null;
		}
		# endregion
	}

	class ButtonEventFactory : EventFactory
	{
		#region EventFactory Members

		public override EventArgs CreateEvent(Type typeOfEvent, Object[] initParams)
		{
			if (typeof(ButtonEvent) == typeOfEvent)
				return new ButtonEvent((TBarButton)initParams[0], initParams[1]);
			return null;
		}

		#endregion
	}
}
