using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// Settings of the asynchronous loading of content panes, kept in the owner's view state.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AsyncOptions
	{
		private const string TriggersID = "igAT", RequestID = "igAR", ResponseID = "igAS", LoadID = "igAL", ProgressID = "igAP";
		private StateBag viewState;

		internal AsyncOptions(StateBag viewState)
		{
			this.viewState = viewState;
		}

		/// <summary>What starts a request.</summary>
		[DefaultValue(TriggerMode.OnSelectionChanged)]
		public TriggerMode Triggers
		{
			get { object o = viewState[TriggersID]; return o is TriggerMode ? (TriggerMode)o : TriggerMode.OnSelectionChanged; }
			set { viewState[TriggersID] = value; }
		}

		/// <summary>Context sent with a request.</summary>
		[DefaultValue(RequestContext.None)]
		public RequestContext RequestContext
		{
			get { object o = viewState[RequestID]; return o is RequestContext ? (RequestContext)o : RequestContext.None; }
			set { viewState[RequestID] = value; }
		}

		/// <summary>Which tabs a response holds.</summary>
		[DefaultValue(ResponseContext.SelectedTab)]
		public ResponseContext ResponseContext
		{
			get { object o = viewState[ResponseID]; return o is ResponseContext ? (ResponseContext)o : ResponseContext.SelectedTab; }
			set { viewState[ResponseID] = value; }
		}

		/// <summary>Whether a pane loads only when its tab is first selected.</summary>
		[DefaultValue(false)]
		public bool EnableLoadOnDemand
		{
			get { return viewState[LoadID] is bool && (bool)viewState[LoadID]; }
			set { viewState[LoadID] = value; }
		}

		/// <summary>Whether a progress indicator shows during a request.</summary>
		[DefaultValue(false)]
		public bool EnableProgressIndicator
		{
			get { return viewState[ProgressID] is bool && (bool)viewState[ProgressID]; }
			set { viewState[ProgressID] = value; }
		}

		internal bool IsEmpty()
		{
			return viewState[TriggersID] == null && viewState[RequestID] == null && viewState[ResponseID] == null
				&& viewState[LoadID] == null && viewState[ProgressID] == null;
		}

		internal void Reset()
		{
			viewState.Remove(TriggersID); viewState.Remove(RequestID); viewState.Remove(ResponseID);
			viewState.Remove(LoadID); viewState.Remove(ProgressID);
		}
	}
}
