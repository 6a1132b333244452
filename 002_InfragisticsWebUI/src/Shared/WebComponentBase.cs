using System;
using System.Collections;
using System.Web.UI;
using System.ComponentModel;
using System.Text;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Provides support for <see cref="System.Web.UI.IStateManager"/> interface.
	/// </summary>
	public class WebComponentBase : System.Web.UI.IStateManager, ISupportRollback
	{

		/// <summary>
		/// Holds the live StateBag after CreateBackup swaps the two, and the snapshot taken before
		/// the swap until Commit or Rollback.
		/// </summary>
		private System.Web.UI.StateBag backupCopy = null;
		private bool isTrackingViewState;
		private System.Web.UI.StateBag _viewState;

		/// <summary>
		/// Initializes a new instance of the WebComponentBase class.
		/// </summary>
		public WebComponentBase()
		{

		}

		/// <summary>
		/// Indicates whether the object has been changed since the last check.
		/// </summary>
		/// <returns>Returns true if the object has been changed; otherwise returns false.</returns>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool HasChanges
		{
			get
			{
				// Only a tracked StateBag marks items dirty, so before TrackViewState has run this
				// returns false even when values are set.
				foreach(string key in ViewState.Keys)
					if (ViewState.IsItemDirty(key))
						return true;

				return false;
			}
		}

		/// <summary>
		/// Creates copy of current object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void CreateBackup()
		{
			// The copy is filled before tracking starts on it, so none of its entries are dirty.
			// Only changes made after the backup show up in HasChanges.
			backupCopy = new System.Web.UI.StateBag();
			foreach(string key in ViewState.Keys)
				backupCopy[key] = ViewState[key];

			// now swap out ViewState and the backupCopy
			System.Web.UI.StateBag state = ViewState;
			// After the swap, edits go to the fresh copy and the old bag stays as the rollback
			// point. Calling CreateBackup twice without Commit or Rollback overwrites the first
			// snapshot.
			this._viewState = backupCopy;
			this.backupCopy = state;
			
			// reset tracking on the ViewState
			((System.Web.UI.IStateManager)this.ViewState).TrackViewState();

		}

		/// <summary>
		/// Called to clear the backup.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Commit()
		{
			// now swap out ViewState and the backupCopy
			System.Web.UI.StateBag state = ViewState;
			// The edited bag's saved state holds only dirty items. Loading it into the original
			// bag carries just those changes across and keeps the original bag's other entries.
			this._viewState = backupCopy;

			// process the state
			((System.Web.UI.IStateManager)this.ViewState).LoadViewState((state as System.Web.UI.IStateManager).SaveViewState());
		}

		/// <summary>
		/// Called to set a backup copy over the actual object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Rollback()
		{
			// Throws away every edit made since CreateBackup. If no backup exists, ViewState
			// becomes null here and the next read rebuilds it empty.
			this._viewState = this.backupCopy;
			this.backupCopy = null;
		}

		/// <summary>
		/// Returns empty string.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Sets ViewState property to null.
		/// </summary>
		public virtual void Reset()
		{
			// The next ViewState read creates a new empty bag and keeps the current tracking flag.
			this._viewState = null;
		}

		/// <summary>
		/// Gets ViewState<see cref="System.Web.UI.StateBag"/> object.
		/// </summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		protected virtual System.Web.UI.StateBag ViewState
		{
			get
			{
				// Created on demand. Tracking starts right away if TrackViewState has already run,
				// so values set afterwards are still saved.
				if(this._viewState == null)
				{
					this._viewState = new System.Web.UI.StateBag( false );
					if( this.IsTrackingViewState )
						((System.Web.UI.IStateManager)this._viewState).TrackViewState();
				}
				return this._viewState;
			}
		}

		/// <summary>
		/// Indicates whether state is tracked. 
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual bool IsTrackingViewState
		{
			get
			{
				return isTrackingViewState;
			}
		}

		/// <summary>
		/// Loads the object state.
		/// </summary>
		/// <param name="savedState"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void LoadViewState( object savedState )
		{
			// A null state means nothing was saved, so the bag is not created just to stay empty.
			if( savedState == null )
				return;

			((IStateManager)ViewState).LoadViewState( savedState );
		}

		/// <summary>
		/// Saves the object state.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object SaveViewState()
		{
			object savedState = null;
			// Reads the field rather than the property so that saving never creates an empty bag.
			if (this._viewState != null)
			{
				savedState = ((IStateManager)this._viewState).SaveViewState( );
				return savedState;

			}
			return null;
		}

		/// <summary>
		/// Starts tracking the state.
		/// </summary>
		public virtual void TrackViewState()
		{
			// The flag is kept so that a bag created later starts tracking too.
			this.isTrackingViewState = true;
			if( this._viewState != null )
				((IStateManager)this._viewState).TrackViewState();
		}

	}


	/// <summary>
	/// Provides support for data changes tracking.
	/// </summary>
	public abstract class WebDataObject : KeyedWebObjectBase, IDataManager
	{
		// unique keys of the viewstate for our properties
		private const string DataKeyId = "Key";
		/// <summary>
		/// The value is stored as a double and read back through the double overload of GetValue,
		/// so Timestamp depends on both.
		/// </summary>
		private const string TimestampId = "Timestamp";

		private bool trackingDataChanges;
		/// <summary>
		/// Maps a property id to the last value set while data-change tracking is on. A later set
		/// for the same id replaces the earlier value.
		/// </summary>
		private Hashtable markedFields;

		/// <summary>
		/// Initialize a new instance of the WebDataObject class.
		/// </summary>
		protected WebDataObject()
		{
		}

		/// <summary>
		/// Initialize a new instance of the WebDataObject class.
		/// </summary>
		/// <param name="trackViewState"></param>
		protected WebDataObject(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Initialize a new instance of the WebDataObject class.
		/// </summary>
		/// <param name="key"></param>
		public WebDataObject(string key) : base(key, true)
		{
		}

		/// <summary>
		/// Gets or sets owner;
		/// </summary>
		protected internal new WebDataObjectsCollection Owner
		{
			get
			{
				return base.Owner as WebDataObjectsCollection;
			}

			set
			{
				base.Owner = value;
			}
		}

		#region Public Properties
		#region DataKey
		/// <summary>
		/// Gets or sets the DataKey property value.
		/// </summary>
		public object DataKey
		{
			get
			{
				return GetValue(DataKeyId, (object)null);
			}
			set
			{
				SetValue(DataKeyId, value);
			}
		}
		#endregion 

		#region Key
		/// <summary>
		/// Gets or sets the Key property value.
		/// </summary>
		public override string Key
		{
			get
			{
				object objValue = GetValue (DataKeyId, (object)null);
				return (objValue == null) ? null : objValue.ToString();
			}
			set
			{
				// Both calls write the same value under the same key, so the second has no further
				// effect.
				SetValue(DataKeyId, value);
				SetValue(DataKeyId, value);
			}
		}
		#endregion

		#region MarkedFields
		private Hashtable MarkedFields
		{
			get
			{
				if (this.markedFields == null)
					this.markedFields = new Hashtable();
				return this.markedFields;
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Raised when property value is changed.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="value"></param>
		protected override void OnPropertyChange( string id, object value )
		{
			if( ((IDataManager)this).IsTrackingDataChanges )
			{
				if( !MarkedFields.ContainsKey( id ) )
					MarkedFields.Add( id, value );
				else
					MarkedFields[ id ] = value;
			}
		}

		#region Timestamp

		/// <summary>
		/// Gets or sets the Timestamp property value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public long Timestamp
		{
			get
			{
				// A missing value or one that is not a double gives 0. The cast to long truncates
				// any fractional part.
				return (long)GetValue( TimestampId, (double)0 );
			}
			set
			{
				SetValue( TimestampId, (double)value );
			}
		}
		#endregion

		#region IDataManager interface

		#region TrackDataChanges method
		/// <summary>
		/// Turns on tracking for this object and every WebDataObject already in SubObjects.
		/// Sub-objects added later are covered by SetSubObject.
		/// </summary>
		void IDataManager.TrackDataChanges()
		{
			this.trackingDataChanges = true;
			if( this.SubObjects != null )
			{
				foreach( object subObject in this.SubObjects.Values )
				{
					WebDataObject dataSubObject = subObject as WebDataObject;
					if( dataSubObject != null )
						((IDataManager)dataSubObject).TrackDataChanges();

				}
			}
		}
		#endregion

		#region IsTrackingDataChanges property
		bool IDataManager.IsTrackingDataChanges
		{
			get
			{
				return this.trackingDataChanges;
			}
		}
		#endregion

		#region SetSubObject override method
		/// <summary>
		/// Ignite DataManager functionality on sub object
		/// if it's a DataManager supporting object.
		/// </summary>
		protected override void SetSubObject(string id, System.Web.UI.IStateManager value)
		{
			base.SetSubObject (id, value);

			// A sub-object attached after tracking has started would otherwise miss changes to its
			// own fields.
			if (((IDataManager)this).IsTrackingDataChanges)
			{
				WebDataObject item = value as WebDataObject;
				if (item != null)
					((IDataManager)item).TrackDataChanges();

			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Executed when the WebDataView object is bound to a data source.
		/// </summary>
		/// <remarks>
		/// Overriden by derived classes,
		/// allows access to WebDataView.ContainerDataItem.
		/// </remarks>
		public virtual void OnItemBound()
		{
		}
	}

	/// <summary>
	/// Serves as the base class for collections of data objects.
	/// </summary>
	/// <seealso cref="WebObjectsCollectionBase"/>
	public abstract class WebDataObjectsCollection : KeyedWebObjectsCollectionBase
	{
		/// <summary>
		/// Initializes a new instance of the WebDataObjectsCollection class.
		/// </summary>
		public WebDataObjectsCollection()
		{
		}
	}

	/// <summary>
	/// Serves as a base class for all web objects.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// This class provides support for <see cref="System.Web.UI.IStateManager"/>
	/// interface and for small <see cref="System.Web.UI.StateBag"/> wrapper.
	/// </p>
	/// </remarks>
	public abstract class WebObjectBase : IStateObject, System.Web.UI.IStateManager, ICollectionObject
	{

		/// <summary>
		/// Initialize a new instance of the WebObjectBase class.
		/// </summary>
		protected WebObjectBase()
		{
		}

		/// <summary>
		/// Initialize a new instance of the WebObjectBase class.
		/// </summary>
		/// <param name="owner"></param>
		protected WebObjectBase( object owner ) : this( owner, false )
		{
		}

		/// <summary>
		/// Initialize a new instance of the WebObjectBase class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="trackViewState"></param>
		protected WebObjectBase( object owner, bool trackViewState )
		{
			this.owner = owner;
			this.isTrackingViewState = trackViewState;
		}

		/// <summary>
		/// Initialize a new instance of the WebObjectBase class.
		/// </summary>
		/// <param name="trackViewState"></param>
		protected WebObjectBase( bool trackViewState ) : this(null, trackViewState)
		{
		}

		#region Private and Protected members

		/// <summary>
		/// Gets or sets owner of this object.
		/// </summary>
		protected object Owner
		{
			get
			{
				return this.owner;
			}
			set
			{
				this.owner = value;
			}
		}
		private System.Web.UI.StateBag	viewState;	// The ViewState object backing all the properties
		private bool					isTrackingViewState;
		private object					owner;
		/// <summary>
		/// Maps an id to a nested IStateManager. It is created on the first SetSubObject call and
		/// stays null until then.
		/// </summary>
		private System.Collections.Hashtable subObjects;
		private bool					enableViewState = true;

		/// <summary>
		/// Gets sub-objects hashtable.
		/// </summary>
		protected Hashtable SubObjects
		{
			get
			{
				return this.subObjects;
			}
		}

		#endregion

		#region IStateObject Members

		IStateManager IStateObject.CreateSubObject(string typeID)
		{
			return CreateSubObject(typeID);
		}

		/// <summary>
		/// Derived classes should override this method and create a sub-object
		/// based on the specified typeID.
		/// 
		/// BaseClasses should keep track of unrecognized typedIDs and then call back to their
		/// base class (using base.CreateSubObject) for handling. This way,
		/// the baseclass can create any objects defined in the base class.
		/// </summary>
		/// <param name="typeID"></param>
		/// <returns></returns>
		protected virtual IStateManager CreateSubObject(string typeID)
		{
			return null;
		}

		/// <summary>
		/// Returns the sub-object specified by the id. Use this if you want to get access to a sub-object
		/// correctly. The extra level of indirection ensures that we don't accidentally deref a property
		/// that hits a null.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		protected object GetSubObject(string id)
		{
			if (subObjects == null)
				return null;

			return subObjects[id];
		}

		/// <summary>
		/// Derived classes should use this method to track a sub-object.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="value"></param>
		protected virtual void SetSubObject(string id, IStateManager value)
		{
			if (subObjects == null)
				subObjects = new Hashtable();

			// The same id replaces the earlier sub-object. The new value starts tracking at once
			// if this object is already tracking, so its changes are saved.
			subObjects[id] = value;

			// value is used without a null check, so passing null here throws once tracking has
			// started.
			if (((IStateManager)this).IsTrackingViewState)
				value.TrackViewState();
		}
		#endregion

		#region GetValue and SetValue methods

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual object GetValue( string id, object def ) 
		{
			object	result = this.ViewState[id];

			if( result == null )
				return def;
			else
				return result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual string GetValue( string id, string def ) 
		{
			Object	result = this.ViewState[id];

			if( ! (result is string))
				return def;
			else
				return (string)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual int GetValue( string id, int def ) 
		{
			// The default is boxed first, so when the stored value is not an int the cast below
			// still returns def.
			Object	result = def;
			try
			{
                Object viewStateValue = this.ViewState[id];
				if (viewStateValue != null)
					result = (int)viewStateValue;
			}
			catch (InvalidCastException)
			{
				// In some cases the int is cast to a string. 
				// This happens when a SpecialInt is bound to
				// postback data.
			}
			return (int)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual double GetValue( string id, double def ) 
		{
			Object	result = this.ViewState[id];

			if( ! (result is Double))
				return def;
			else
				return (double)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual bool GetValue( string id, bool def ) 
		{
			Object	result = ViewState[id];

			if( ! (result is Boolean))
				return def;
			else
				return (bool)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual DateTime GetValue( string id, DateTime def ) 
		{
			Object	result = this.ViewState[id];

			if( ! (result is DateTime))
				return def;
			else
				return (DateTime)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual SmartDate GetValue( string id, SmartDate def ) 
		{
			Object	result = this.ViewState[id];

			if( ! (result is SmartDate))
				return def;
			else
				return (SmartDate)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual TimeSpan GetValue( string id, TimeSpan def ) 
		{
			Object	result = this.ViewState[id];

			if( ! (result is TimeSpan))
				return def;
			else
				return (TimeSpan)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		public virtual System.Drawing.Color GetValue( string id, System.Drawing.Color def ) 
		{
			Object	result = this.ViewState[id];

			// Colors are expected to be stored as colors. Any other stored form falls back to def.
			if( ! (result is System.Drawing.Color ))
				return def;
			else
				return(System.Drawing.Color)result;
		}

		/// <summary>
		/// Returns a value from view state or a default value if the specified id doesn't exist in
		/// view state.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="def"></param>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Guid GetValue( string id, Guid def ) 
		{
			object result = ViewState[id];

			if( ! (result is Guid))
				return def;
			else
				return (Guid)result;
		}

		/// <summary>
		/// Stores the value in a viewstate that can be converted by the IStateCreator (SmartSerializer/ObjectReflector).
		/// </summary>
		/// <param name="id"></param>
		/// <param name="value"></param>
		public virtual void SetValue( string id, object value )
		{
			this.ViewState[ id ] = value;
			// Runs after the value is stored, so an override sees the new value in ViewState.
			OnPropertyChange( id, value );

		}
		#endregion

		#region OnPropertyChange virtual method
		/// <summary>
		/// Occures when the property changed
		/// </summary>
		/// <param name="id">Name of changed property</param>
		/// <param name="value">Property value</param>
		/// <remarks>Provides value boxing</remarks>
		protected virtual void OnPropertyChange( string id, object value )
		{

		}
		#endregion

		#region OnRemovedFromCollection and OnAddedToCollection methods
		/// <summary>
		/// Derived classes can override this to manage a pointer back to the owning collection.
		/// </summary>
		/// <param name="owner"></param>
		protected internal virtual void OnRemovedFromCollection( WebObjectsCollectionBase owner )
		{
			// Clears the back-pointer only when this collection is the current owner. Being
			// removed from some other collection leaves it unchanged.
			if( this.Owner == owner )
				this.Owner = null;
		}

		/// <summary>
		/// Derived classes can override this to manage a pointer back to the owning collection.
		/// </summary>
		/// <param name="owner"></param>
		protected internal virtual void OnAddedToCollection( WebObjectsCollectionBase owner )
		{
			// The first collection to add the object becomes its owner. Later adds keep that
			// owner.
			if( this.Owner == null )
				this.Owner = owner;
		}
		#endregion

		#region OnAddedToCollection and OnRemovedFromCollection ICollectionObject interface methods
		void ICollectionObject.OnAddedToCollection( WebObjectsCollectionBase owner )
		{
			this.OnAddedToCollection( owner );
		}

		void ICollectionObject.OnRemovedFromCollection( WebObjectsCollectionBase owner )
		{
			this.OnRemovedFromCollection( owner );
		}
		#endregion

		#region IsDirty methods
		bool IStateObject.IsDirty( string id )
		{
			return this.IsDirty(id);
		}

		/// <summary>
		/// Returns whether the specified item in the ViewState is dirty
		/// in the state bag.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		protected bool IsDirty( string id )
		{
			// Returns false straight away for an empty or never-created bag, without creating one.
			return this.IsDirty() && this.ViewState.IsItemDirty( id );
		}

		/// <summary>
		/// Returns whether this object is dirty within its state bag. If the
		/// object has no view state, this property returns false.
		/// </summary>
		/// <returns></returns>
		public bool IsDirty()
		{
			return WebObjectBase.IsDataPossible( this );
		}

		/// <summary>
		/// Indicates whether contained StateBag has data assigned.
		/// </summary>
		public static bool IsDataPossible(WebObjectBase ob)
		{
			// Reads the field directly so that asking never creates a StateBag. A bag whose values
			// were all set to null counts as empty.
			return ob != null && ob.viewState != null && ob.viewState.Count > 0;
		}
		#endregion

		#region Reset method
		/// <summary>
		/// Derived classes can override this to reset to empty state (NEW).
		/// </summary>  
		public virtual void Reset()
		{
			if( this.viewState != null )
				this.viewState.Clear();

			if( this.subObjects != null && this.subObjects.Count > 0 )
			{
				foreach( IStateManager subState in this.subObjects.Values )
				{
						WebObjectBase subWebObject = subState as WebObjectBase;
					if( subWebObject != null )
						subWebObject.Reset();	// reset each of the child objects
				}
			}
		}
		#endregion

		#region Protected Properties
		#region EnableViewState
		/// <summary>
		/// Gets or sets the EnableViewState property value.
		/// </summary>
		protected bool EnableViewState
		{
			get
			{
				return this.enableViewState;
			}
			set
			{
				this.enableViewState = value;
			}
		}
		#endregion

		#region ViewState
			/// <summary>
			/// Gets a StateBag object of this object.
			/// </summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					this.viewState = new System.Web.UI.StateBag(false);
					if (this.isTrackingViewState)
						((IStateManager)this.viewState).TrackViewState();

				}
				return this.viewState;
			}
		}
		#endregion

		#endregion

		#region IStateManager Members

		#region IsTrackingViewState

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}
		}

		#endregion // IsTrackingViewState

		#region LoadViewState

		void IStateManager.LoadViewState(object savedState)
		{
			// Array form: each Pair is ("this", own state) or (sub-object id, sub state), as
			// written by SaveViewState. Any other form is this object's own StateBag state.
			object[] pairs = savedState as object[];
			if (pairs != null)
			{
				foreach (System.Web.UI.Pair pair in pairs)
				{
					if (pair == null)
						continue;
					string x = (string)pair.First;
					if (x == null)
						continue;
					if (x == "this")
					{
						((IStateManager)this.ViewState).LoadViewState(pair.Second);
					}
					else
					{
						if (pair.Second == null)
							continue;
						// Sub-objects are rebuilt through CreateSubObject by id. An id that a
						// derived class does not recognise is skipped.
						IStateManager sub = (this as IStateObject).CreateSubObject(x);
						if (sub != null)
							sub.LoadViewState(pair.Second);
				
					}
				}
				return;
			}

			((IStateManager)this.ViewState).LoadViewState(savedState);
		}

		#endregion // LoadViewState
	
		#region SaveViewState

		object IStateManager.SaveViewState()
		{
			object ownState = null;
			if( this.viewState != null )
				ownState = ((IStateManager)this.viewState).SaveViewState();
			// n is the number of sub-objects. The array below has n + 1 slots, with slot 0 kept
			// for this object's own state.
			int n = this.subObjects != null ? this.subObjects.Count : 0;
			if (n > 0)
			{
				int m = 0;
				int i = 0;
				object[] saveAll = null;
                object[] pairs;
                foreach (string key in subObjects.Keys)
				{
					IStateManager sub = this.subObjects[key] as IStateManager;
					if (sub == null)
						continue;

                    object savedState = sub.SaveViewState(); ;
					if (savedState != null)
					{
						if (saveAll == null)
						{
							// Created only when the first sub-object has state to save. Slot 0 is
							// filled only if this object has state of its own.
							saveAll = new System.Web.UI.Pair[n + 1];
							if (ownState != null)
							{
								saveAll[0] = new System.Web.UI.Pair("this", ownState);
								m++;
							}
						}
						// Sub-object entries start at slot 1 even when slot 0 is left empty.
						saveAll[++i] = new System.Web.UI.Pair(key, savedState);
						m++;
					}
				}
				// No sub-object had state, so only this object's own state (possibly null) is
				// returned. The Pair array form is not used.
				if (i == 0)
					return ownState;
				// Every slot is filled, so the array is returned as it is. For example, n = 2 with
				// own state and both sub states gives m = 3.
				if (m == n + 1)
					return saveAll;

				// Gaps are squeezed out. For example, n = 3 with no own state and two sub states
				// gives m = 2, so the result is [pair1, pair2].
				pairs = new System.Web.UI.Pair[m];
				for (int j = 0, k = 0; j <= n && k < m; j++)
				{
					if (saveAll[j] != null)
						pairs[k++] = saveAll[j];
				}
				return pairs;
			}
			return ownState;
		}

		#endregion // SaveViewState

		#region TrackViewState

		void IStateManager.TrackViewState()
		{
			// With EnableViewState off, this object stays untracked, but sub-objects and an
			// existing bag are still told to track.
			if (this.EnableViewState)
				this.isTrackingViewState = true;
			
			if (this.subObjects != null && this.subObjects.Count > 0)
			{
				foreach (IStateManager sub in this.subObjects.Values)
					sub.TrackViewState();
			}

			if( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();
		}

		#endregion // TrackViewState

		#endregion

		/// <summary>
		/// Marks view state as dirty.
		/// </summary>
		internal void SetViewStateDirty()
		{
			// Marks every current key dirty so the whole bag is written on the next save, not only
			// what changed after tracking started.
			ICollection keys = this.ViewState.Keys;
			foreach (string key in keys)
				this.ViewState.SetItemDirty(key, true);
		}

		#region Properties
		/// <summary>
		/// Gets string representation of the current object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string s = string.Empty;
			if (!IsEmpty)
			{
				try
				{
					// The resource string is shown only when data exists. If the resource is
					// missing, an empty string is returned instead.
					s = SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{ }
			}

			return s;
		}


		#endregion

		/// <summary>
		/// Indicates whether the object is empty.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public virtual bool IsEmpty
		{
			get
			{
				return !IsDataPossible( this );
			}
		}
	}

	/// <summary>
	/// Provides children management and SateManager funcionality for 
	/// collections.
	/// </summary>
	public abstract class WebObjectsCollectionBase : 
		System.Collections.CollectionBase, 
		System.Web.UI.IStateManager
	{
		/// <summary>
		/// Set by SetDirty and never cleared here. Once set, every save writes the full item list
		/// along with the item types.
		/// </summary>
		private bool _saveAll;
		private bool _tracking;

		/// <summary>
		/// Initializes a new instance of the WebObjectsCollectionBase class.
		/// </summary>
		protected WebObjectsCollectionBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the WebObjectsCollectionBase class with the specified owner.
		/// </summary>
		/// <param name="owner"></param>
		protected WebObjectsCollectionBase(object owner)
		{
			this.owner = owner;
		}

		#region Private and Protected members

		#region Owner
		private object owner;

		/// <summary>
		/// Gets or sets Owner property
		/// </summary>
		protected object Owner
		{
			get
			{
				return this.owner;
			}
			set
			{
				this.owner = value;
			}
		}
		#endregion

		#region CreateObjectType

		/// <summary>
		/// Creates a new instance of object based on the given index value.
		/// </summary>
		/// <param name="index">Indicates which object to create</param>
		/// <returns>New instance of WebObjectBase type object created.</returns>
		public abstract WebObjectBase CreateObjectType( int index );

		#endregion

		#region EnableViewState

		/// <summary>
		/// Gets or sets the local EnableViewState property value.
		/// </summary>
		private bool enableViewState = true;

		/// <summary>
		/// Gets or sets whether viewstate should be tracked
		/// locally.
		/// </summary>
		protected bool EnableViewState
		{
			get
			{
				return this.enableViewState;
			}
			set
			{
				this.enableViewState = value; 
			}
		}

		#endregion // EnableViewState

		#endregion

		#region Public Members

		#region GetItem

		/// <summary>
		/// Returns the Object at the specified index. 
		/// </summary>
		/// <param name="index">Integer indicating which Object is to be returned. It can be any 
		/// integer between 0 and Count -1</param>
		/// <returns>Object at position index</returns>
		public virtual WebObjectBase GetItem( int index )
		{
			return (WebObjectBase)this.List[ index ];
		}
		#endregion

		#region GetObjectTypeCount

		private int GetObjectTypeCount()
		{
			Type[] types = this.GetObjectTypes();
			if (types == null)
				return 0;

			return types.Length;
		}
		#endregion

		#region GetObjectTypes

		/// <summary>
		/// Allows the derived classes to provide a list of the acceptable object types.
		/// </summary>
		/// <returns>An array of the supported object types or null.</returns>
		protected virtual Type[] GetObjectTypes()
		{
			// by default, no serialization optimization
			return null;
		}

		#endregion // GetObjectTypes

		#region SetDirty
		/// <summary>
		/// Indicates whether all items to be persisted.
		/// </summary>
		public void SetDirty()
		{
			this._saveAll = true;
		}

		#endregion

		#region IsReadOnly
		/// <summary>
		/// Gets a value indicating whether the IList is read-only.
		/// </summary>
		public virtual bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region IndexOf
		/// <summary>
		/// Returns the zero based index of the specified item or -1 if it is not found in the list.
		/// </summary>
		/// <param name="webObject">The object whose index is to be returned.</param>
		/// <returns></returns>
		public virtual int IndexOf(WebObjectBase webObject)
		{
			return this.List.IndexOf(webObject);
		}
		#endregion

		#region Contains
		/// <summary>
		/// Determines whether a element is in the collection. See <see cref="IList.Contains"/> for more information.
		/// </summary>
		/// <param name="value">The Object to locate in the collection. The value can be null.</param>
		/// <returns>true if the Object is found in the IList; otherwise, false.</returns>
		public bool Contains(WebObjectBase value)
		{
			// If value is not of type Object, this will return false.
			return List.Contains(value);
		}
		#endregion

		#region InternalAdd
		/// <summary>
		/// Adds an Object to the end of the collection. This method is protected so that it can only be called by the derived class.
		/// </summary>
		/// <remarks>
		/// <para class="body">Proper use of this method also includes tracking the ViewState if it is enabled. 
		/// See the MarkDirty and InternalInsert methods for more information at how to properly use this method safely.
		/// </para></remarks>
		/// <param name="webObject">The Object to be added to the end of the collection.</param>
		/// <returns>The index at which the value has been added.</returns>
		protected int InternalAdd(WebObjectBase webObject)
		{
			return this.InternalInsert( -1, webObject );
		}

		#endregion

		#region InternalInsert
		/// <summary>
		/// Inserts an Object into the collection at the specified index. 
		/// if <paramref name="index"/> is set to -1 then the object will
		/// be appended to the end.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is protected so that it can only be called by the derived class.
		/// It also includes calling the ViewState track method is it is enabled.</para>
		/// </remarks>
		/// <param name="index">The zero-based index at which value should be inserted.</param>
		/// <param name="webObject">The Object to insert. The value can be null.</param>
		/// <returns>The index of the new object in the collection.</returns>
		protected int InternalInsert(int index, WebObjectBase webObject)
		{
			if (webObject == null)
				throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_16") );

			OnInsert(index, webObject);
			// The item starts tracking and is marked fully dirty before it is added, so its whole
			// state is saved on the next postback.
			if (((System.Web.UI.IStateManager)this).IsTrackingViewState)
			{
				((System.Web.UI.IStateManager)webObject).TrackViewState();
				SetDirtyObject (webObject);
			}
			if (index == -1)
				index = List.Add(webObject);
			else
				List.Insert(index, webObject);

			webObject.OnAddedToCollection( this );
			OnInsertComplete(index, webObject);
			// Returns the item's position in the collection.
			return index;
		}

		#endregion

		#region InternalClear
		/// <summary>
		///	Removes all elements from the collection.
		/// </summary>
		protected void InternalClear()
		{
			this.List.Clear();
		}
		#endregion

		#region InternalRemove (Object)
		/// <summary>
		/// Searches for the specified Object, removes it from the collection and if it was found then remove the dirty flag and triggers OnValidate.
		/// </summary>
		/// <param name="webObject">The Object to locate in the collection. The value can be null.</param>
		protected void InternalRemove(WebObjectBase webObject)
		{
			this.List.Remove( webObject );
			// Throws if webObject is null. The owner is updated even when the item was not found
			// in the list.
			webObject.OnRemovedFromCollection( this );
		}
		#endregion

		#region InternalRemove (index)
		/// <summary>
		/// Removes the element at the specified index. This method is protected so that it
		/// can only be called from the derived class.
		/// </summary>
		/// <param name="index">The zero-based index of the element to be removed.</param>
		protected void InternalRemove(int index)
		{
			// Unlike the object overload, this does not call OnRemovedFromCollection, so the item
			// keeps its Owner.
			this.List.RemoveAt(index);
		}
		#endregion

		#region CopyTo
		/// <summary>
		/// Copies the contents of the collecion starting a the passed in index to the provided one dimensional array
		/// </summary>
		/// <param name="array">One-dimensional array that is the destination of the elements copied from the <see cref="CollectionBase"/>. The Array must have zero-based indexing. </param>
		/// <param name="index">The zero-based index in array at which copying begins. </param>
		public virtual void CopyTo(Array array, int index)
		{
			this.List.CopyTo(array, index);
		}
		#endregion
		#endregion

		#region Protected Members

		#region OnInsert
		/// <summary>
		/// Performs additional custom processes before inserting a new element into the <see cref="WebObjectsCollectionBase"/> instance.
		/// </summary>
		/// <param name="index">The zero-based index at which to insert value.</param>
		/// <param name="value">The new value of the element at index. </param>
		protected virtual void OnInsert(int index, WebObjectBase value)
		{
		}
		#endregion

		#region OnInsertComplete
		/// <summary>
		/// Performs additional custom processes after inserting a new element into the <see cref="WebObjectsCollectionBase"/> instance.
		/// </summary>
		/// <param name="index">The zero-based index at which to insert value.</param>
		/// <param name="value">The new value of the element at index. </param>
		protected virtual void OnInsertComplete(int index, WebObjectBase value)
		{
		}
		#endregion

		#region OnStateRestored
		/// <summary>
		/// Called when the state is restored for the given item.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected virtual void OnStateRestored(int index, WebObjectBase value)
		{

		}
		#endregion

		#region OnValidate
		/// <summary>
		/// Performs additional custom processes when validating a value.
		/// </summary>
		/// <param name="value">The Object to validate. </param>
		protected virtual void OnValidate(WebObjectBase value)
		{
			if (value == null)
				throw new ArgumentNullException("value");
		}
		#endregion
		#endregion

		#region Private Members

		#region SaveAllItemsToViewState
		private object SaveAllItemsToViewState()
		{
			if (!this.EnableViewState)
				return null;

			// If there are any changes then we need to create the savestate array, otherwise
			// we don't save the state.
			// This will also be true when there is a postback but no values have been modified.
			bool	ownState = false;
			int	count = this.List.Count;

			// One saved-state slot and one type index per item, in list order. This order lets the
			// items be rebuilt by position.
			object[] ownStateAll = new object[ count ];
			int[] objectIndex = new int[ count ];

			ArrayList itemTypes = null;
			IDictionary typeMap = null;

			// Type indexes below derivedCount point into GetObjectTypes. Higher indexes point into
			// itemTypes, shifted by derivedCount.
			int derivedCount = GetObjectTypeCount();

			for (int i = 0; i < count; i++)
			{
				WebObjectBase webObject = this.List[i] as WebObjectBase;

				// The items in this collection are demand initialized so for that to work we need to
				// be able to mark the object as dirty so it can serialize no matter what.
				//
				this.SetDirtyObject( webObject );

				ownStateAll[i] = ((IStateManager)webObject).SaveViewState();

				Type objType = webObject.GetType();

				int typeIndex = -1;
		
				if (derivedCount != 0)
					typeIndex = ((IList)this.GetObjectTypes()).IndexOf(objType);

				if (typeIndex != -1)
					objectIndex[i] = typeIndex;
				else
				{
					if (itemTypes == null)
					{
						itemTypes = new ArrayList();
						typeMap = new System.Collections.Specialized.HybridDictionary();
					}

					object typeKey = typeMap[ objType ];

					// The assembly qualified name is stored so that the type
					// can be loaded later.
					//
					if (typeKey == null)
					{
						itemTypes.Add(objType.AssemblyQualifiedName);
						
						// For example, with 2 known types, the first unknown type gets index 2 and
						// the next new one gets 3.
						typeKey =  itemTypes.Count - 1 + derivedCount;
						typeMap[objType] = typeKey;
					}
				
					objectIndex[i] = (int)typeKey;
				}

				if (ownStateAll[i] != null)
					ownState = true;
			}

			if( !ownState )
				return null;

			// Shape: Pair(states, Pair(type indexes, type names)). The nested Pair is how the
			// loader tells this shape from the plain one.
			if (itemTypes != null)
				return new Pair(ownStateAll, new Pair(objectIndex, itemTypes));
			else if (derivedCount == 1)
				objectIndex = null;
			
			return new Pair(ownStateAll, objectIndex);
		}
		#endregion // SaveAllItemsToViewState
	
		#region SaveChangedItemsToViewState
		private object SaveChangedItemsToViewState()
		{
			if (!this.EnableViewState)
				return null;

			bool	 ownState = false;
			int	count = this.List.Count; // doesn't incude inner collections

			// Holds only the positions of items that saved state. Items with nothing to save leave
			// no entry, and the loader matches entries by position.
			ArrayList itemPositions = new ArrayList();
			ArrayList itemValues = new ArrayList();

			// Specialized serialization support
			ArrayList objectReferences = new ArrayList();

			ArrayList itemTypes = null;
			IDictionary typeMap = null;
			int derivedCount = GetObjectTypeCount();

			for (int i = 0; i < count; i++)
			{
				object webObject  = this.List[i];

				{
					object tempSavedState = ((IStateManager)webObject).SaveViewState();
					if (tempSavedState != null)
					{
						ownState = true;
						itemPositions.Add (i);
						itemValues.Add(tempSavedState);

						// Specialized serialization support
						// We don't want to include the full type name unless its
						// a different type from the one being initialized.
						//
						Type objType = webObject.GetType();

						int objectIndex = -1;
		
						// the moment of truth.. compare the type to the known types that
						// we can pass along
						//
						if (derivedCount != 0)
						{
							Type[] derivedTypes = GetObjectTypes();
							objectIndex = ((IList)derivedTypes).IndexOf(objType);
						}
						
						if (objectIndex != -1)
							objectReferences.Add(objectIndex);
						else
						{
							if (itemTypes == null)
							{
								itemTypes = new ArrayList();
								typeMap = new System.Collections.Specialized.HybridDictionary();
							}

							object typeKey = typeMap[objType];

							// The assembly qualified name is stored so that the type
							// can be loaded later.
							//
							if (typeKey == null)
							{
								itemTypes.Add(objType.AssemblyQualifiedName);
						
								typeKey = itemTypes.Count - 1 + derivedCount;
								typeMap[objType] = typeKey;
							}
							
							objectReferences.Add(typeKey);
						}
					}
				}
			}
			if( !ownState )
				return null;

			// Shape: Triplet(positions, states, Pair(type references, type names)). A Triplet
			// tells the loader that only changed items were saved.
			if (itemTypes != null)
				return new Triplet(itemPositions, itemValues, new Pair(objectReferences, itemTypes));

			// We don't need this unless its actually used.
			//
			if (derivedCount == 1)
				objectReferences = null;

			return new Triplet(itemPositions, itemValues, objectReferences);
		}
		#endregion

		#region LoadAllItemsFromViewState
		/// <summary>
		/// Loads a pair of collections, one of items and one of state. Assume there is an owner state and an implied index from zero.
		/// </summary>
		/// <param name="savedState"></param>
		private void LoadAllItemsFromViewState(object savedState)
		{
			Pair x = (Pair)savedState;
			// A nested Pair means that some item types are stored by assembly-qualified name and
			// not only by an index into GetObjectTypes.
			if (x.Second is Pair)
			{
				Pair y = (Pair)x.Second;
				object[] p1 = (object[])x.First;
				int[] itemTypesIndex = (int[])y.First;
				ArrayList itemTypes = (ArrayList)y.Second;

				// first remove all items
				this.Clear();

				for (int i = 0; i < p1.Length; i++)
				{
					WebObjectBase webObject;

					// Specialized serialization support
					if (itemTypesIndex == null)
					{
						// In this shape the type index array is never null, so this branch is not
						// reached.
						webObject = CreateObjectType(0);
					}
					else
					{
						int itemTypeIndex = itemTypesIndex[i];

						if (itemTypeIndex < this.GetObjectTypeCount())
							webObject = CreateObjectType(itemTypeIndex);
						else
						{
							// Indexes at or above the known-type count were written as
							// itemTypes.Count - 1 + derivedCount, so subtracting derivedCount
							// gives the name's position.
							string typeName = (string)itemTypes[itemTypeIndex - this.GetObjectTypeCount()];

							// Returns null if the type cannot be resolved, and the activation on
							// the next line then throws. The type also needs a public
							// parameterless constructor.
							Type type = Type.GetType(typeName);

							webObject = Activator.CreateInstance(type) as WebObjectBase;
						}
					}

					((IStateManager)webObject).TrackViewState();
					((IStateManager)webObject).LoadViewState(p1[i]);
					int idx = this.InternalAdd(webObject);
					this.OnStateRestored(idx, webObject);

				}
			}
			else
			{
				object[] p1 = (object[])x.First;

				// Specialized serialization support
				int[] itemTypesIndex = (int[])x.Second;

				// first remove all items
				this.Clear();

				for (int i = 0; i < p1.Length; i++)
				{
					// Specialized serialization support
					int itemTypeIndex = 0;
		
					// A null index array means every item is of type 0.
					if (itemTypesIndex != null)
						itemTypeIndex = itemTypesIndex[i];

					WebObjectBase webObject = CreateObjectType(itemTypeIndex);
					((IStateManager)webObject).TrackViewState();
					((IStateManager)webObject).LoadViewState(p1[i]);
					int index = this.InternalAdd(webObject);
					this.OnStateRestored(index, webObject);
				}
			}
		}
		#endregion // LoadAllItemsFromViewState

		#region LoadChangedItemsFromViewState
		private void LoadChangedItemsFromViewState(object savedState)
		{
			Triplet	viewState1 = (Triplet)savedState;
			if (viewState1.Third is Pair)
			{
				Pair	viewState2 = (Pair)viewState1.Third;

				ArrayList	indices = (ArrayList)viewState1.First;
				ArrayList	values = (ArrayList)viewState1.Second;

				ArrayList itemTypesIndex = (ArrayList)viewState2.First;
				ArrayList itemTypes = (ArrayList)viewState2.Second;

				for (int	pos1 = 0; pos1 < indices.Count; ++pos1)
				{
					int pos2 = (int)indices[pos1];

					// Positions inside the current list update the existing item in place.
					// Positions past the end rebuild an item and append it.
					if (pos2 < this.Count)
					{
						((IStateManager)((IList)this)[pos2]).LoadViewState(values[pos1]);		// load viewstate	
					}
					else
					{
						WebObjectBase webObject;

						// Specialized serialization support
						if (itemTypesIndex == null)
							webObject = this.CreateObjectType(0);
						else
						{
							int itemTypeIndex = (int)itemTypesIndex[pos1];
							
							if (itemTypeIndex < this.GetObjectTypeCount())
								webObject = this.CreateObjectType(itemTypeIndex);
							else
							{
								string typeName = (string)itemTypes[itemTypeIndex - this.GetObjectTypeCount()];

								Type type = Type.GetType(typeName);

								webObject = Activator.CreateInstance(type) as WebObjectBase;
							}
						}

						((IStateManager)webObject).TrackViewState();
						((IStateManager)webObject).LoadViewState(values[pos1]);
						// Appended items take the next free slot, so positions past the end must
						// arrive in ascending order, as the saver writes them.
						int index = this.InternalAdd(webObject);
						this.OnStateRestored(index, webObject);
					}
				}
				return;
			}

			ArrayList indices2 = (ArrayList)viewState1.First;
			ArrayList values2 = (ArrayList)viewState1.Second;

			ArrayList itemTypesIndex2 = (ArrayList)viewState1.Third;

			for (int pos1 = 0; pos1 < indices2.Count; ++pos1)
			{
				int pos2 = (int)indices2[pos1];
				if (pos2 < this.Count)
				{
					((IStateManager)((IList)this)[pos2]).LoadViewState(values2[pos1]);		// load viewstate	
				}
				else
				{
					int itemTypeIndex = 0;

					if (itemTypesIndex2 != null)
						itemTypeIndex = (int)itemTypesIndex2[pos1];

					WebObjectBase webObject = this.CreateObjectType(itemTypeIndex); 
					((IStateManager)webObject).TrackViewState();
					((IStateManager)webObject).LoadViewState(values2[pos1]);
					int index = this.InternalAdd(webObject);
					this.OnStateRestored(index, webObject);
				}
			}
		}
		#endregion

		#region SetDirtyObject
		/// <summary>
		/// Invokes the objects SetDirty method.
		/// </summary>
		/// <param name="webObject"></param>
		protected virtual void SetDirtyObject( WebObjectBase webObject )
		{
			webObject.SetViewStateDirty();
		}
		#endregion

		#endregion

		#region IStateManager Members
		void System.Web.UI.IStateManager.LoadViewState(object savedState)
		{
			if (savedState == null)
				return;

			// The changed-items format is a Triplet and the full-list format is a Pair.
			if (savedState is Triplet)
				this.LoadChangedItemsFromViewState(savedState);
			else
				this.LoadAllItemsFromViewState (savedState);
		}

		object System.Web.UI.IStateManager.SaveViewState()
		{
			// If this variable is set then the list of items needs to be rebuilt every time it is persisted.
			if (!this.EnableViewState)
				return null;

			// Once SetDirty has been called, the full list is written so that the loader can
			// rebuild every item from nothing.
			if (this._saveAll)
				return this.SaveAllItemsToViewState();

			return this.SaveChangedItemsToViewState();
		}

		void System.Web.UI.IStateManager.TrackViewState()
		{
			if (!this.EnableViewState)
				return;

			// Items added later pick up tracking in InternalInsert because this flag is set.
			this._tracking = true;
			foreach (System.Web.UI.IStateManager webItem in this.List)
				webItem.TrackViewState();
		}

		bool System.Web.UI.IStateManager.IsTrackingViewState
		{
			get
			{
				return this._tracking;
			}
		}
		#endregion
	}
}
