#region Using directives

using System;
using System.Collections;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Data;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Reflection;

using Infragistics.WebUI.Shared;

#endregion

namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    /// Object that defines how a resource is viewed.
    /// </summary>
    public sealed class Resource : WebDataObject
    {
        #region Internal

        // A special 'unassigned' resource is kept track of by the resources collection.  The value
        // below identifies that special resource that activities with no resources are given
        internal static string UnassignedResourceKey = "-999";

        #endregion Internal

        #region Private

        // These constants define the keys used by the state management scheme of the underlying 
        // WebDataObject to store the properties of this object
        private const string EnableRemindersId = "EnableReminders";
        private const string LockedId = "Locked";
        private const string NameId = "Name";
        private const string EmailAddressId = "EmailAddress";
        private const string DescriptionId = "Description";
        private const string VisibleId = "Visible";
        private const string StyleId = "ResourceStyle";
        private const string ResourceDataRowId = "ResourceDataRow";
        private const string ResourcePreferencesId = "ResourcePreferences";

        // pointer back to the Schedule info that owns this object
        private WebScheduleInfo scheduleInfo;

        // Default value for the "EnableReminders" property.  When the property is left at this
        // value, the owning WebScheduleInfo object's setting is used instead.
        private const DefaultableBoolean defaultEnableReminders = DefaultableBoolean.Default;

        // This flag is used by the key property to change the key to something other than the
        // internally assigned value at certain times
        private bool allowAnyKey;

        //  RadScheduler 12944
        //
        //This style is used internally to apply recurring activities styling
        //based on the ColorMainText and ColorMainArea properties
        //
        private Style _loopedStyle;

        #endregion Private

        #region State Management

        /// <summary>
		/// Called to create a new sub-object while processing a call to WebObject.LoadViewState
		/// </summary>
		protected override IStateManager CreateSubObject(string Id)
		{
            if (Id == ResourcePreferencesId) return ResourcePreferences;
            if (Id == StyleId) return Style;

            // let base class init compressed state (will call either CreateChildObject or 
            // CreateChildCollection
            return base.CreateSubObject(Id);
		}

        #endregion State Management

        #region Constructors

        /// <summary>
        /// Create a new Resource object.
        /// </summary>
        public Resource()
            : base(false)
        {
            this.Key = String.Empty;
            this.Name = String.Empty;
            // Reopen the key after the assignments above, so the first key given to a new resource
            // skips the reserved-key checks. The setter closes it again after that one change.
            this.allowAnyKey = true;
            this.EnableViewState = false;
        }

        // Create a new Resource object owned by a WebScheduleInfo
        internal Resource(WebScheduleInfo owningScheduleInfo)
        {
            // allowAnyKey stays false here, so every key given to an owned resource is checked
            // against the reserved key and name.
            scheduleInfo = owningScheduleInfo;
            this.EnableViewState = false;
        }

        // Create a new Resource object
        internal Resource(string key)
        {
            // Only the reserved key makes the unassigned resource. It gets its localized default
            // name and a one-time exemption from the key checks.
            bool isUnassigned = (String.Compare(Resource.UnassignedResourceKey, key) == 0);

            if (isUnassigned)
            {
                this.Name = SR.GetString("UnassignedResource_DefaultName");
                this.allowAnyKey = true;    // allow setting the reserved key below
            }

            // enable tracking for state management
            ((IStateManager)this).TrackViewState();

            // set the specified key
            this.Key = key;
            this.EnableViewState = false;
        }

        #endregion Constructors

        #region Key

        public override string Key
        {
            get 
            { 
                return base.Key; 
            }
            set
            {
                // Assigning the current key does nothing and leaves allowAnyKey as it is. Any real
                // change closes the exemption, so it covers one change only.
                if (base.Key != value)
                {
				    if (!this.allowAnyKey)
				    {
					    // we can't change the key of the special unassigned resource
					    if (this.IsUnassigned)
					    {
						    // The unassigned resource may only be given the reserved key or the
						    // localized default name.
						    if (value != UnassignedResourceKey && value != SR.GetString("UnassignedResource_DefaultName"))
						    {
							    throw new NotSupportedException(SR.GetString("LE_WebScheduleInfo_CannotChangeUnassignedKey"));
						    }
					    }
					    // and only the unassigned resource can have the unassigned resource key or name
					    else if (value == UnassignedResourceKey || value == SR.GetString("UnassignedResource_DefaultName"))
					    {
						    // Both the reserved key and the localized default name are refused for
						    // every other resource, so no ordinary resource can pass for the
						    // unassigned one.
						    throw new NotSupportedException(SR.GetString("LE_WebScheduleInfo_UnassignedKeyReserved"));
					    }
				    }

				    base.Key = value;
				    this.allowAnyKey = false;
			    }
            }
        }

        #endregion Key

        #region Property: EnableReminders

        /// <summary>
        /// Determines whether default reminders are shown for this resource.
        /// </summary>
        [
			LocalizedCategory("LC_Behavior"),
			LocalizedDescription("LD_Resource_P_ActivityActionsEnabled"),
			DefaultValue(defaultEnableReminders)
        ]
        public DefaultableBoolean EnableReminders
        {
            get
            {
                // Reads as Default when never set, which defers to the owning schedule info.
                return (DefaultableBoolean)this.GetValue(EnableRemindersId, defaultEnableReminders);
            }
            // Values cast from integers outside the enum, such as (DefaultableBoolean)7, are
            // refused with ArgumentException and never stored.
            set
            {
                // verify it is a valid value
                if(!Enum.IsDefined(typeof(DefaultableBoolean), value))
                    throw new ArgumentException();

                this.SetValue(EnableRemindersId, value);
            }
        }

        #endregion Property: EnableReminders

        #region Property: EnableRemindersResolved

        // Returns the 'resolved' equivalent of the EnableReminders property.  That is, if the
        // EnableReminders property is set to 'default,' it will return the true or false 
        // equivalent of the default value
        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
        ]
        public bool EnableRemindersResolved
        {
            // Explicit True or False wins, then the owner's EnableReminders. A resource with no
            // owner resolves Default to true, while email reminders resolve to False without an
            // owner.
            get
            {
                // if the object isn't set to default, just return it's value in boolean format
                switch (this.EnableReminders)
                {
                    case DefaultableBoolean.True:
                        return true;

                    case DefaultableBoolean.False:
                        return false;
                }


                // if we got here, the EnableReminders property was set to 'Default,' so return the 
                // 'owning' WebScheduleInfo object's value if it has one
                if (this.scheduleInfo != null)
                    return this.scheduleInfo.EnableReminders;

                // without an owning schedule info, reminders are enabled
                return true;
            }
        }

        #endregion Property: EnableRemindersResolved

        #region Property: ScheduleInfo

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
        ]
        public WebScheduleInfo ScheduleInfo
        {
            get { return this.scheduleInfo; }
        }

        #endregion Property: ScheduleInfo

        #region Property: EmailAddress

        [
            LocalizedCategory("LC_Appearance"),
            LocalizedDescription("LD_Resource_P_EmailAddress"),
            DefaultValue("")
        ]
        public string EmailAddress
        {
            get { return this.GetValue(EmailAddressId, String.Empty); }
            set { this.SetValue(EmailAddressId, value); }
        }

        #endregion Property: EmailAddress

        #region Property: Description

        [
            LocalizedCategory("LC_Appearance"),
            LocalizedDescription("LD_Resource_P_Description"),
            DefaultValue("")
        ]
        public string Description
        {
            get { return this.GetValue(DescriptionId, String.Empty); }
            set { this.SetValue(DescriptionId, value); }
        }

        #endregion Property: Description

        #region Property: Index

        [ 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
        ]
        public int Index
        {
            get
            {
                // This is the position among the schedule's visible resources, not in Resources,
                // so it can differ from the collection index.
                if (this.scheduleInfo != null)
                    return this.scheduleInfo.VisibleResources.IndexOf(this);

                // return -1 if there is no schedule info
                return -1;
            }
        }

        #endregion Property: Index

        #region Property: IsUnassigned

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false)
        ]
        public bool IsUnassigned
        {
            // A null key never marks the unassigned resource.
            get { return (this.Key != null && (String.Compare(Resource.UnassignedResourceKey, this.Key) == 0)); }
        }

        #endregion Property: IsUnassigned

        #region Property: Name

        [
            LocalizedCategory("LC_Appearance"),
            LocalizedDescription("LD_Resource_P_Name"),
        ]
        public string Name
        {
            // Reads as null, not empty, when never set. Use NameResolved for display text.
            get { return this.GetValue(NameId, (string)null); }
            set { this.SetValue(NameId, value); }
        }

        internal string NameResolved
        {
            get
            {
                // Falls back to Key when the name is null or empty. With Name "" and Key "R1" this
                // yields "R1".
                string tempName = this.Name;
                return ((tempName != null && tempName.Length > 0) ? tempName : this.Key);
            }
        }

        #endregion Property: Name

        #region Property: Visible

        [
            LocalizedCategory("LC_Appearance"),
            LocalizedDescription("LD_Resource_P_Visible"),
			DefaultValue(true),
		]
        internal bool Visible
        {
            get { return this.GetValue(VisibleId, true); }
            set { this.SetValue(VisibleId, value); }
        }

        #endregion Property: Visible

        #region Property: ResourcePreferences

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ResourcePreferencesCollection ResourcePreferences
        {
            get
            {
                ResourcePreferencesCollection col;
                col = base.GetSubObject(ResourcePreferencesId) as ResourcePreferencesCollection;

                // Created on first read with one preference already in it, so index 0 always
                // exists. EnableEmailReminders and InitScheduleInfo read [0] without checking.
                if(col == null)
                {
                    col = new ResourcePreferencesCollection(this.scheduleInfo);
                    //always prefetch one
                    ((IList)col).Add(new ResourcePreference(this.scheduleInfo));

                    // don't call BumpResourceVersion() since we are just setting state
                    base.SetSubObject(ResourcePreferencesId, col);
                }

                return col;
            }
        }

        #endregion Property: ResourcePreferences

        #region Property: EnableEmailReminders (basically a shortcut)

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public DefaultableBoolean EnableEmailReminders
        {
            // The getter returns the resolved value, never Default, while the setter stores the
            // raw value. Setting Default and reading back gives True or False from the schedule
            // info.
            get { return ResourcePreferences[0].EnableEmailRemindersResolved; }
            set { ResourcePreferences[0].EnableEmailReminders = value; }
        }

        #endregion Property: EnableEmailReminders (basically a shortcut)

        //
        //  RadScheduler 12944        
        //
        //This LoopedStyle is used internally to apply recurring activities styling
        //based on the ColorMainText and ColorMainArea properties        
        internal Style LoopedStyle
        {
            get { return this._loopedStyle; }
            set { this._loopedStyle = value; }
        }

        #region Property: Style

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]        
        public Style Style
        {
            get
            {
                Style style;
                style = base.GetSubObject(StyleId) as Style;

                // Reading Style always creates and stores one. Use HasStyle to test without
                // creating.
                if(style == null)
                {
                    style = new Style();

                    // don't call BumpResourceVersion() since we are just setting state
                    base.SetSubObject(StyleId, style);
                }

                return style;
            }
            internal set
            {
                base.SetSubObject(StyleId, value);
            }
        }

        #endregion Property: Style

        #region Property: HasStyle
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasStyle
        {
            get
            {
                // Looks up the stored style without creating one, unlike Style.
                Style style;
                style = base.GetSubObject(StyleId) as Style;
                return style != null;
            }
        }

        #endregion Property: HasStyle

        #region Property: DataRow

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false),
            LocalizedCategory("LC_Behavior"),
            LocalizedDescription("LD_Resource_P_ResourceDataRowId"),
        ]
        public object DataRow
        {
            get { return this.GetValue(ResourceDataRowId, (object)null); }
            set { this.SetValue(ResourceDataRowId, value); }
        }

        #endregion Property: DataRow

        #region Internal Methods

        // Called when the schedule info object sets itself to the Owner property of this Resource
        // object's WebDataObject base
        internal void InitScheduleInfo(WebScheduleInfo scheduleInfo)
        {
            // The field is set first so that, if the next line creates the preferences collection,
            // it is built with this schedule info. Pushing it into preference 0 lets its email
            // resolution see the owner.
            this.scheduleInfo = scheduleInfo;
            this.ResourcePreferences[0]._scheduleInfo = scheduleInfo;
        }

        #endregion Internal Methods

    }

    /// <summary>
    /// Object that holds the reminder preferences of a resource.
    /// </summary>
	public class ResourcePreference : WebDataObject
	{
        #region Constructors

        // Default Constructor 
        public ResourcePreference()
            : this(null)
		{
		}

        // Constructor with referencing 
        public ResourcePreference(WebScheduleInfo info)
            : base(false)  // don't construct without state tracking
        {
            _emailRemindersEnabled = DefaultableBoolean.Default;
            _scheduleInfo = info;
		}

        #endregion //Constructors

        #region Private variables

        private DefaultableBoolean _emailRemindersEnabled;
        internal WebScheduleInfo _scheduleInfo;

        #endregion //Private variables

        #region Public Properties

        public DefaultableBoolean EnableEmailReminders
        {
            get { return _emailRemindersEnabled; }
            set { _emailRemindersEnabled = value; }
        }

        #endregion //Public Properties

        #region Resolved Properties

        internal DefaultableBoolean EnableEmailRemindersResolved
        {
            get
            {
                // Default resolves to the schedule info's EnableEmailReminders, or to False when
                // there is no schedule info. True and False pass through unchanged.
                if (_emailRemindersEnabled == DefaultableBoolean.Default)
                {
                    if (_scheduleInfo == null) 
                        return DefaultableBoolean.False;

                    bool scheduleValue = _scheduleInfo.EnableEmailReminders;
                    if (scheduleValue == false) 
                        return DefaultableBoolean.False;

                    return DefaultableBoolean.True;
                }
                else
                    return _emailRemindersEnabled;
            }
        }

        #endregion //Resolved Properties
    }

    /// <summary>
    /// Collection of the preferences of a resource.
    /// </summary>
    public class ResourcePreferencesCollection : WebDataObjectsCollection
    {
        #region Private variables

        private WebScheduleInfo _scheduleInfo;

        #endregion //Private variables

        #region Constructors

        // Default Constructor 
        public ResourcePreferencesCollection()
            : this(null)
        {
        }

        // Constructor with referencing 
        public ResourcePreferencesCollection(WebScheduleInfo info)
        {
            _scheduleInfo = info;
            // Owner follows the schedule info, so it is null for the parameterless constructor.
            base.Owner = info;
        }

        #endregion //Constructors

        #region Base Class Overrides

        // Factory member to create objects in this collection.
        public override WebObjectBase CreateObjectType(int typeId)
        {
            // Only type id 0 exists. New preferences get the collection's schedule info, which may
            // be null.
            if (typeId != 0)
                throw new NotSupportedException();

            return new ResourcePreference(_scheduleInfo);
        }

        // Strongly typed indexer for the collection.
        public ResourcePreference this[int index]
        {
            // Items that are not ResourcePreference read as null instead of throwing.
            get { return base.InnerList[index] as ResourcePreference; }
            set { base.InnerList[index] = value; }
        }

        #endregion //Base Class Overrides
    }

    /// <summary>
    /// Collection of the resources of a schedule.
    /// </summary>
    public class ResourcesCollection : WebDataObjectsCollection
    {
        #region Private Members

        private WebScheduleInfo scheduleInfo;
        private Resource unassignedResource;

        #endregion Private Members

        #region Private Version Tracking

        // Version numbers to determine if rendering is up to date
        //
        private int versionKeys = 0;
        /// <summary>
        /// All three counters always move together through BumpVersion. Readers compare them with
        /// stored values to tell whether rendering is stale.
        /// </summary>
        private int versionResourcePositions = 0;
        private int versionResourceVisibility = 0;

        #endregion Private Version Tracking

        #region Constructor

        // This constructor is internal because we want to force the user to use the
        // WebScheduleInfo.Resources property to access a collection of resources 
        internal ResourcesCollection(WebScheduleInfo scheduleInfo)
        {
            // save the schedule info
            this.scheduleInfo = scheduleInfo;

            // Add the special 'unassigned' resource to the collection.  You should use the collection's
            // indexer to get back the unassigned resource object if you need it.
            base.InternalAdd(this.UnassignedResource);

            // The counters start at 1 here, so a reader whose stored value is still 0 treats the
            // collection as changed.
            ++this.versionKeys;
            ++this.versionResourcePositions;
            ++this.versionResourceVisibility;
            this.EnableViewState = false;
        }

        #endregion Constructor

        #region Base Class Overrides

        // Factory member to create objects in this collection.
        public override WebObjectBase CreateObjectType(int index)
        {
            if(index == 0)
            {
                // Resources created from loaded state are owned by this schedule info, so their
                // key changes are checked from the start.
                return new Resource(this.scheduleInfo);
            }

            throw new NotSupportedException();
        }

        // Return the types of objects that can be created in this collection.
        protected override Type[] GetObjectTypes()
        {
            return new Type[] { typeof(Resource) };
        }

        // This collection can always be modified
        public override bool IsReadOnly
        {
            get { return false; }
        }

        // default indexer for the collection.  Strongly typed method that calls base
        // class to get the proper item.
        public Resource this[int index]
        {
            get { return base.GetItem(index) as Resource; }
        }

        // default indexer for the collection.  Strongly typed method that calls base
        // class to get the proper item using a 'key.'
        public Resource this[string key]
        {
            get
            {
                return base.GetItem(key) as Resource;
            }
        }

        // publicly avaible property that gets the 'Unassigned' resource.
        public Resource UnassignedResource
        {
            get
            {
                // Created on first read, so the constructor adds this same instance and later
                // reads return it.
                if (this.unassignedResource == null)
                {
                    // create the resource and set it's key and name to indicate that it is the 
                    // 'special' unassigned resource
                    this.unassignedResource = new Resource(Resource.UnassignedResourceKey);
                    this.unassignedResource.Name = SR.GetString("UnassignedResource_DefaultName");

                    // now tell the resource about the schedule info
                    this.unassignedResource.InitScheduleInfo(this.scheduleInfo);
                }

                return this.unassignedResource;
            }
        }

        #endregion Base Class Overrides

        #region Internal Properties

        // internal properties to maintain version info
        internal int VersionResourceKeys { get { return this.versionKeys; } }
        internal int VersionResourcePositions { get { return this.versionResourcePositions; } }
        internal int VersionResourceVisibility { get { return this.versionResourceVisibility; } }

        #endregion Internal Properties

        #region Internal Methods

        // Called when the schedule info object sets itself to the Owner property of this collection's
        // WebDataObjectsCollection base
        internal void InitScheduleInfo(WebScheduleInfo scheduleInfo)
        {
            this.scheduleInfo = scheduleInfo;

            // Includes the unassigned resource, so it follows the new schedule info too.
            foreach (Resource resource in this)
            {
                resource.InitScheduleInfo(scheduleInfo);
            }
        }

        #endregion Internal Methods

        #region Collection Stuff

        #region Enumerator

        // Enumerator object specific to resources.  This is what is returned from the GetEnumerator 
        // property below.  The base WebDataObjectsCollection class handles most of the 
        // details here.
        public class ResourceEnumerator : KeyedWebObjectsEnumeratorBase
        {
            internal ResourceEnumerator(ResourcesCollection resources) : base(resources)
            {
            }

			// IEnumerator.Current
			// By using the 'new' keyword here, we hide the derivied object's Enumerator.Current
			// property with one that is strongly-typed to return a Resource object
			//
			new public Resource Current
			{
				get { return (Resource)base.Current; }
			}
		}

        #endregion Enumerator

        // Adds a preconstructed object to this collection.
        public Resource Add(Resource resource)
        {
            this.AddResourceHelper(resource);
            this.BumpVersion();
            return resource;
        }

        // Empties this resoure collection (but does not reset it to the way 
        // it was construcuted, at least not the special 'unassigned
        // resource is left in the collection
        public void Clear()
        {
            this.ClearHelper(true);
        }

        // Helper function used internally by the schedule info object
        internal void ClearHelper(bool removeFromDataSource)
        {
            // Loop to remove this collection's resource objects
            //
            // remove any resources that have been added to the collection
            for (int i = 0; i < base.List.Count; i++)
            {
                // Step back after a removal because the next item shifts into slot i. The
                // unassigned resource is kept, so it is the only item left.
                Resource cachedResource = base.List[i] as Resource;
                if (cachedResource.IsUnassigned == false)
                {
                    base.InternalRemove(cachedResource);
                    i--;
                }
            }

            this.BumpVersion();
        }

        // Returns an enumerator that can iterate through this collection.  Calls the
        // ResourceEnumerator constructor that is specific to resources.
        protected ResourcesCollection.ResourceEnumerator GetEnumerator()
        {
            return new ResourceEnumerator(this);
        }

        // Removes a particular resource object from this resource collection.
        public void Remove(Resource resource)
        {
            // Null and the unassigned resource are refused. A resource owned by another schedule
            // info is refused, while one with no schedule info is accepted.
            if (resource == null)
                throw new ArgumentNullException();

            if (resource.IsUnassigned)
                throw new ArgumentException("Can't remove special 'UnAssigned' resource");

            if (resource.ScheduleInfo != null && resource.ScheduleInfo != this.scheduleInfo)
                throw new ArgumentException("Can't remove a resource from a different calendar info object");

            base.InternalRemove(resource);
            this.BumpVersion();
        }

        // Removes an object at a particular location.
        public void RemoveAt(int index)
        {
            Resource resource = List[index] as Resource;
            if (resource == null)
                throw new ArgumentNullException();

            // The unassigned resource cannot be removed by position either.
            if (resource.IsUnassigned)
                throw new ArgumentException("Can't remove special 'UnAssigned' resource");

            base.RemoveAt(index);
            this.BumpVersion();
        }

        // Retrieves a resource based on a particular key.
        public Resource GetResourceFromKey(string resourceKey)
        {
            // Case-sensitive exact match, and the first match wins. Resources with a null key are
            // skipped, and a null argument finds nothing.
            foreach (Resource resource in this)
            {
                string key = resource.Key;
				if (key != null && key.Equals(resourceKey))
                    return resource; 
            }
            return null; 
        }

        // Retrieves a resource based on a particular name.
        public Resource GetResourceFromName(string resourceName)
        {
            foreach (Resource resource in this)
            {
                // Plain case-sensitive string equality. A null argument matches the first resource
                // whose name is unset.
                if (resource.Name == resourceName)
                    return resource;
            }
            return null;
        }

        // Add a preconstructed object to this collection
        internal int AddResourceHelper(Resource resource)
        {
            // The schedule info is set before the add, so the resource is already owned when the
            // base collection stores it.
            resource.InitScheduleInfo(this.scheduleInfo);
            int result = base.InternalAdd(resource);
            this.BumpVersion();
            return result;
        }

        // internal helper function to bump all version counters
        internal void BumpVersion()
        {
            ++this.versionKeys;
            ++this.versionResourcePositions;
            ++this.versionResourceVisibility;
        }

        #endregion Collection Stuff

    }

}
