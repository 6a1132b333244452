/*
 * Holds the toolbar's render settings and saves them as one view-state array. Simple values live
 * in a private StateBag read through Get, which falls back to a per-property default when the key
 * is missing or holds another type. Parts lists the bag, the items, eight styles and the client
 * events in a fixed order. TrackViewState, SaveViewState and LoadViewState walk that list, so each
 * saved slot lines up with the same part on load. setReferences points the items back at the
 * toolbar once their state is loaded.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// The toolbar's settings that its renderers read: simple values in a view state bag, and the
	/// items, styles and client events, saved with them as one array.
	/// </summary>
	internal class RenderProps : IStateManager
	{
		/// <summary>
		/// Set by setReferences; renderers such as the up-level one read the toolbar's fields and
		/// script methods through it.
		/// </summary>
		internal UltraWebToolbar tbar;
		internal Items items;
		internal Style toolbarStyle = new Style();
		internal Style defaultStyle = new Style();
		internal Style hoverStyle = new Style();
		internal Style selectedStyle = new Style();
		internal Style buttonStyle = new Style();
		internal Style labelStyle = new Style();
		internal Style textBoxStyle = new Style();
		internal Style separatorStyle = new Style();
		internal ClientSideEvents clientSideEvents = new ClientSideEvents();
		internal BrowserTarget browserTarget = BrowserTarget.Auto;
		internal bool ontop = true;

		/// <summary>
		/// The browser the toolbar renders for, as its name and version ("Nav4" for down-level).
		/// </summary>
		internal string Browser = string.Empty;
		internal bool IsIE;

		/// <summary>
		/// Backing store for the simple properties below; it is the first slot of the saved array,
		/// so it loads before the items and styles.
		/// </summary>
		private StateBag viewState = new StateBag();
		private bool isTrackingViewState;

		internal Items Items { get { return this.items; } }
		internal ClientSideEvents ClientSideEvents { get { return this.clientSideEvents; } }
		internal Style DefaultStyle { get { return this.defaultStyle; } }
		internal Style HoverStyle { get { return this.hoverStyle; } }
		internal Style SelectedStyle { get { return this.selectedStyle; } }
		internal Style ButtonStyle { get { return this.buttonStyle; } }
		internal Style LabelStyle { get { return this.labelStyle; } }
		internal Style TextBoxStyle { get { return this.textBoxStyle; } }
		internal Style SeparatorStyle { get { return this.separatorStyle; } }

		/// <summary>
		/// Example: ItemSpacing reads "ItemSpacing"; with nothing stored it returns 1, and a stored
		/// value of another type such as a string also gives 1, since the value is not an int.
		/// </summary>
		private T Get<T>(string key, T def)
		{
			object value = this.viewState[key];
			return value is T ? (T)value : def;
		}

		internal bool Movable
		{
			get { return Get("Movable", false); }
			set { this.viewState["Movable"] = value; }
		}

		internal bool MergeStyles
		{
			get { return Get("MergeStyles", true); }
			set { this.viewState["MergeStyles"] = value; }
		}

		internal bool RenderAnchors
		{
			get { return Get("RenderAnchors", false); }
			set { this.viewState["RenderAnchors"] = value; }
		}

		internal bool CausesValidation
		{
			get { return Get("CausesValidation", true); }
			set { this.viewState["CausesValidation"] = value; }
		}

		internal bool Section508Compliant
		{
			get { return Get("Section508Compliant", false); }
			set { this.viewState["Section508Compliant"] = value; }
		}

		internal Unit ItemWidthDefault
		{
			get { return Get("ItemWidthDefault", Unit.Empty); }
			set { this.viewState["ItemWidthDefault"] = value; }
		}

		internal int ItemPadding
		{
			get { return Get("ItemPadding", 0); }
			set { this.viewState["ItemPadding"] = value; }
		}

		internal int ItemSpacing
		{
			get { return Get("ItemSpacing", 1); }
			set { this.viewState["ItemSpacing"] = value; }
		}

		internal string MovableImageUrl
		{
			get { return Get<string>("MovableImageUrl", null); }
			set { this.viewState["MovableImageUrl"] = value; }
		}

		internal string JavaScriptFileName
		{
			get { return Get("JavaScriptFileName", UltraWebToolbar.JavaScriptFileNameDefault); }
			set { this.viewState["JavaScriptFileName"] = value; }
		}

		internal string JavaScriptFileNameCommon
		{
			get { return Get("JavaScriptFileNameCommon", UltraWebToolbar.JavaScriptFileNameCommonDef); }
			set { this.viewState["JavaScriptFileNameCommon"] = value; }
		}

		internal string ImageDirectory
		{
			get { return Get("ImageDirectory", "./"); }
			set { this.viewState["ImageDirectory"] = value; }
		}

		/// <summary>
		/// Points the items back at the toolbar after their state is loaded.
		/// </summary>
		internal void setReferences(UltraWebToolbar bar)
		{
			this.tbar = bar;
			this.items.setReferences(bar);
		}

		private IStateManager[] Parts
		{
			get
			{
				// A new array is built on each read, and its order is the layout of the saved
				// array: adding or reordering a part shifts every later slot, so state saved under
				// the old order would load into the wrong part.
				return new IStateManager[] { this.viewState, this.items, this.defaultStyle, this.hoverStyle, this.selectedStyle,
					this.buttonStyle, this.labelStyle, this.textBoxStyle, this.separatorStyle, this.clientSideEvents };
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			// Tracking is passed down to every listed part, so changes made to any of them from
			// now on are saved.
			this.isTrackingViewState = true;
			foreach (IStateManager part in this.Parts)
				part.TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			IStateManager[] parts = this.Parts;
			object[] state = new object[parts.Length];
			bool any = false;
			for (int i = 0; i < parts.Length; i++)
				any |= (state[i] = parts[i].SaveViewState()) != null;
			// Returning null when no part has state lets the page store nothing for these
			// settings.
			return any ? state : null;
		}

		void IStateManager.LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null)
				return;
			IStateManager[] parts = this.Parts;
			// Stops at the shorter of the two arrays, so a saved array with fewer slots only loads
			// the parts it covers.
			for (int i = 0; i < parts.Length && i < state.Length; i++)
			{
				// A null slot means that part saved nothing, so it keeps its current values.
				if (state[i] != null)
					parts[i].LoadViewState(state[i]);
			}
		}
	}
}
