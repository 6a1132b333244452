using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using System.Web.UI;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	#region MySubObjectBuilder for TBCustom.Children collection 

	/// <summary>
	/// Represents a control builder that handles non-whitespace literals.
	/// </summary>
	public class MySubObjectBuilder : ControlBuilder 
	{
		/// <summary>
		/// Returns true if the ControlBuilder can accept whitespace literals.
		/// </summary>
		/// <returns>Boolean value that indicates whether whitespace literals are allowed.</returns>
		public override bool AllowWhitespaceLiterals() 
		{
			// Returning false drops whitespace between the child tags, so it never becomes a
			// literal child.
			return false;
		}
	}

	#endregion 

	/// <summary>
	/// Represents a custom HTML Control to be used with the UltraWebToolbar control.
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	[ControlBuilder(typeof(MySubObjectBuilder) )]
	[ParseChildren( true, "Children" )]
	[PersistChildren( false )]
	public class TBCustom : Control, IKeyedObject, ICloneable, System.Web.UI.IStateManager
	{
		/// <summary>
		/// Initializes a new instance of the TBCustom class without an associated HtmlControl.
		/// </summary>
		public TBCustom() : base()
		{
			// A Guid.Empty proof ID marks an instance that has not yet been added to a collection.
			// The ProofID setter depends on this.
			this.il = InitLifecycle.Unknown;
			this.parentTxn = 0;
			this.proofID = System.Guid.Empty;
		}

		/// <summary>
		/// Initializes a new instance of the TBCustom class with the specified HtmlControl.
		/// </summary>
		/// <param name="custom">An HtmlControl object.</param>
		public TBCustom(Control custom) : base()
		{
			// The supplied control becomes the only initial child. A null argument is passed
			// straight to Controls.Add.
			this.Controls.Add(custom);
			this.il = InitLifecycle.Unknown;
			
			this.parentTxn = 0;
			this.proofID = System.Guid.Empty;
		}

		/// <summary>
		/// Returns a new instance of the TBCustom class with the same property settings as the object being cloned.
		/// </summary>
		/// <returns>A new instance of the TBCustom class with the same property settings as the object being cloned</returns>
		public object Clone()
		{
			// Returns a plain object, not a TBCustom, so callers cannot cast the result to
			// TBCustom.
			return new object();
		}

		/// <summary>
		/// Returns or sets a user-defined value used to map one ToolbarButton, TBGroupObject or TBCustom object to another.
		/// </summary>
		/// <remarks>
		/// Key is an internal string property used to store a key string value assignable by the developer
		/// specifically for the following purpose:
		/// <p>
		/// If you manipulate a ToolbarButton, TBGroupObject or TBCustom object as a TBFormattableObject 
		/// in a ButtonGroupSelectedIndexChange or SelectedIndexChange event handler, you can use the Key property 
		/// to map the TBFormattableObject to its corresponding entry in another data structure. </p></remarks>			
		[DefaultValue(null)]
		public virtual string Key
		{
			get
			{
				object result = this.ViewState["Key"];

				if( result != null )
					return ( string )result;
			
				// null is reserved for unspecified value
				return null;
			}

			set
			{
				this.ViewState["Key"] = value;
			}
		}

		/// <summary>
		/// Notifies the object that it has been removed from its primary collection.
		/// </summary>
		/// <remarks>
		/// Clears the reference to the primary collection when it is the collection the object was removed from.
		/// </remarks>
		/// <param name="primaryCollection">The parameter is a <see cref="KeyedObjectCollectionBase"/> object that specifies the primary collection from which the object was removed.</param>
		protected virtual void OnRemovedFromCollection( KeyedObjectCollectionBase primaryCollection )
		{
			// The reference is cleared only when the collection being left is the one that was
			// recorded; removal from any other collection keeps it.
			if ( this.primaryCollection == primaryCollection )
			{
				this.primaryCollection = null;	
			}
		}

		/// <summary>
		/// Notifies the object that it has been added to its primary collection.
		/// </summary>
		/// <remarks>
		/// Stores the specified collection as the primary collection if none has been set yet.
		/// </remarks>
		/// <param name="primaryCollection">The parameter is a <see cref="KeyedObjectCollectionBase"/> object that specifies the primary collection to which the object was added.</param>
		protected virtual void OnAddedToCollection( KeyedObjectCollectionBase primaryCollection )
		{
			// The first collection the object joins becomes its primary one, and later additions
			// do not replace it.
			if ( this.primaryCollection == null )
			{
				this.primaryCollection = primaryCollection;
			}
		}

#region IKeyedObject.OnAddedToCollection and OnRemovedFromCollection members

		void IKeyedObject.OnAddedToCollection( KeyedObjectCollectionBase primaryCollection )
		{
			this.OnAddedToCollection( primaryCollection );
		}

		void IKeyedObject.OnRemovedFromCollection( KeyedObjectCollectionBase primaryCollection )
		{
			this.OnRemovedFromCollection( primaryCollection );
		}
#endregion
		/// <summary>
		/// Returns or sets an arbitrary tag of any type.
		/// </summary>
		/// <remarks>
		/// Tag is a property used to store a user-defined object associated with this custom control.
		/// </remarks>
		[TypeConverter(typeof(UltraWebTab.TagConverter))]
		public object Tag
		{
			get
			{
				return ViewState["Tag"];
			}

			set
			{
				ViewState["Tag"] = value;
			}
		}
		
		/// <summary>
		/// Returns or sets the width of the custom control. 
		/// </summary>
		public System.Web.UI.WebControls.Unit Width
		{
			get
			{
				object oUnit = this.ViewState["Width"];
				if( oUnit != null )
					return (System.Web.UI.WebControls.Unit)oUnit;
				else
					return System.Web.UI.WebControls.Unit.Empty;
			}
			set
			{
				ViewState["Width"] = value;
			}
		}

		/// <summary>
		/// Returns a String representation of the value of a TBCustom object.
		/// </summary>
		/// <returns>A String that represents the value of the TBCustom object.</returns>
		public override string ToString()
		{
			return "Custom Control";
		}

		/// <summary>
		/// Gets the custom child controls.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public ControlCollection Children { get {return this.Controls;} }

		/// <summary>
		/// Adds a parsed sub-object to the control, ignoring literal controls.
		/// </summary>
		protected override void AddParsedSubObject( object o )
		{
			// We should never have any literal controls between the children.
			if( o is LiteralControl )
				return;

			base.AddParsedSubObject( o );
		}

		internal void SetDirty()
		{
			// mark every view state item as needing to be saved
			System.Collections.ICollection keys = this.ViewState.Keys;
			// Marking every key dirty forces the whole view state to be saved, including values
			// set before tracking began.
			foreach (string key in keys)
			{
				this.ViewState.SetItemDirty(key, true);
			}
		}

		#region IStateManager Members

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.LoadViewState( object savedState )
		{
			this.LoadViewState( savedState );
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		#endregion

		#region Internal Properties and Methods

		internal InitLifecycle LifeStage { get  { return this.il; } }

		// Used to detect duplicate object references in the toolbar collections.
		private int				parentTxn;
		private System.Guid		proofID;
		private KeyedObjectCollectionBase primaryCollection;

		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		protected internal virtual void InitializeLifetime( int stage )
		{
			this.il = (InitLifecycle) stage;
		}
		/// <summary>
		/// Gets or sets the Parent Transaction
		/// </summary>
		internal int ParentTxn
		{
			get 
			{
				return this.parentTxn;
			}
			set	
			{
				this.parentTxn = value;
			}
		}

		/// <summary>
		/// Gets or sets the Proof Id 
		/// </summary>
		internal System.Guid ProofID
		{
			get 
			{
				return this.proofID;
			}
			set	
			{
				// The ID can be set only once. A second assignment means the same instance is
				// being added again, so it throws and the caller must add a clone instead.
				if (this.proofID == System.Guid.Empty)
					this.proofID = value;
				else
					throw new System.InvalidOperationException("Attempt to add a duplicate object reference to the collection was refused.  Object reference is already a member of this collection; clone the object instead if this was intended.");
			}
		}

		private InitLifecycle il;
		private bool _ilSetFlag; 
		#endregion Internal Properties and Methods
	}
}
