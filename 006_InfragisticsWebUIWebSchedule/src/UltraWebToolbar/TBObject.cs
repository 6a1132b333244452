using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// An item of the toolbar: a button, button group, label, separator or text box. It keeps its
	/// properties in a dictionary that turns into a StateBag once tracked, knows its place in the
	/// toolbar, and writes its own styles.
	/// </summary>
	[Serializable]
	public abstract class TBObject : KeyedObjectBase, IStateManager
	{
		internal object parent;
		internal IStatefulDictionary stateObj = StatefulDictionary.Create();
		internal PostChange postChangeState = PostChange.Off;
		internal bool dontMergeDefaultClsName;
		private InitLifecycle il = InitLifecycle.Unknown;
		private int parentTxn;
		private Guid proofID = Guid.Empty;

		/// <summary>
		/// The toolbar or the button group that holds the item.
		/// </summary>
		[Browsable(false)]
		public object Parent
		{
			get { return this.parent; }
		}

		/// <summary>
		/// The toolbar the item is on, through its group if it is in one.
		/// </summary>
		[Browsable(false)]
		public UltraWebToolbar ToolBar
		{
			get
			{
				TBObject group = this.parent as TBObject;
				return group != null ? group.ToolBar : this.parent as UltraWebToolbar;
			}
		}

		/// <summary>
		/// The item's id in the toolbar's HTML: "Item_" and its index, and for a button of a group
		/// the group's id, "_" and the button's index. The toolbar finds a posted item by it.
		/// </summary>
		[Browsable(false)]
		public string ID
		{
			get
			{
				TBButtonGroup group = this.parent as TBButtonGroup;
				if (group != null)
					return group.ID + "_" + group.Buttons.Index((TBarButton)this);
				UltraWebToolbar toolbar = this.parent as UltraWebToolbar;
				return "Item_" + (toolbar == null ? -1 : toolbar.Items.Index(this));
			}
		}

		[DefaultValue(null)]
		public override string Key
		{
			get { return this.ViewState["Key"] as string; }
			set { this.ViewState["Key"] = value; }
		}

		/// <summary>
		/// Any value the application keeps with the item.
		/// </summary>
		[TypeConverter(typeof(UltraWebTab.TagConverter))]
		public object Tag
		{
			get { return this.ViewState["Tag"]; }
			set { this.ViewState["Tag"] = value; }
		}

		/// <summary>
		/// A new item of the same type; its view state starts empty.
		/// </summary>
		public object Clone()
		{
			return Activator.CreateInstance(this.GetType());
		}

		#region State

		internal IStatefulDictionary ViewState
		{
			get { return this.stateObj; }
		}

		protected internal bool IsTrackingViewState
		{
			get { return this.stateObj.IsTracking; }
		}

		protected internal void TrackViewState()
		{
			this.stateObj.Track();
		}

		protected internal object SaveViewState()
		{
			return this.stateObj.IsTracking ? ((IStateManager)this.stateObj.GetStateBag()).SaveViewState() : null;
		}

		protected internal void LoadViewState(object savedState)
		{
			if (!this.stateObj.IsTracking)
				this.stateObj.Track();
			((IStateManager)this.stateObj.GetStateBag()).LoadViewState(savedState);
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		void IStateManager.LoadViewState(object savedState)
		{
			this.LoadViewState(savedState);
		}

		#endregion State

		#region Life cycle

		internal InitLifecycle LifeStage
		{
			get { return this.il; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal virtual void InitializeLifetime(int stage)
		{
			this.il = (InitLifecycle)stage;
		}

		/// <summary>
		/// The item's place when it was added; negative and one-based for static items.
		/// </summary>
		internal int ParentTxn
		{
			get { return this.parentTxn; }
			set { this.parentTxn = value; }
		}

		/// <summary>
		/// Set once per item; a second set means the same item was added twice.
		/// </summary>
		internal Guid ProofID
		{
			get { return this.proofID; }
			set
			{
				if (this.proofID != Guid.Empty)
					throw new InvalidOperationException("Attempt to add a duplicate object reference to the collection was refused.  Object reference is already a member of this collection; clone the object instead if this was intended.");
				this.proofID = value;
			}
		}

		#endregion Life cycle

		#region Styles and images

		protected internal virtual bool HasDefaultStyle { get { return false; } }
		protected internal virtual bool HasHoverStyle { get { return false; } }
		protected internal virtual bool HasSelectedStyle { get { return false; } }
		protected internal virtual bool HasDefaultImage { get { return false; } }
		protected internal virtual bool HasHoverImage { get { return false; } }
		protected internal virtual bool HasSelectedImage { get { return false; } }

		protected internal virtual string GetDefaultImage() { return null; }
		protected internal virtual string GetHoverImage() { return null; }
		protected internal virtual string GetSelectedImage() { return null; }

		protected internal abstract string GetDefStyleClsName();
		protected internal abstract string GetHovStyleClsName();
		protected internal abstract string GetSelStyleClsName();

		protected internal abstract string WriteDefaultStyle(ToolBarRendererBase renderer, string newline);
		protected internal abstract string WriteHoverStyle(ToolBarRendererBase renderer, string newline);
		protected internal abstract string WriteSelectedStyle(ToolBarRendererBase renderer, string newline);

		/// <summary>
		/// The style sheet rules of the item, and of the buttons of a group: one rule per state
		/// whose style is written, selected by the item's own class (the last of its class names).
		/// </summary>
		internal string WriteStyles(ToolBarRendererBase renderer, string newline)
		{
			StringBuilder rules = new StringBuilder();
			AppendRule(rules, this.GetDefStyleClsName(), this.WriteDefaultStyle(renderer, newline), newline);
			AppendRule(rules, this.GetHovStyleClsName(), this.WriteHoverStyle(renderer, newline), newline);
			AppendRule(rules, this.GetSelStyleClsName(), this.WriteSelectedStyle(renderer, newline), newline);
			TBButtonGroup group = this as TBButtonGroup;
			if (group != null)
			{
				foreach (TBarButton button in group.Buttons)
					rules.Append(button.WriteStyles(renderer, newline));
			}
			return rules.ToString();
		}

		private static void AppendRule(StringBuilder rules, string classNames, string declarations, string newline)
		{
			if (string.IsNullOrEmpty(declarations) || string.IsNullOrEmpty(classNames))
				return;
			string[] names = classNames.Split(' ');
			rules.Append('.').Append(names[names.Length - 1]).Append(newline);
			rules.Append('{').Append(newline).Append(declarations).Append('}').Append(newline);
		}

		#endregion Styles and images
	}
}
