using System;
using System.Drawing.Design;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Text;

namespace Infragistics.Web.UI.LayoutControls
{
	#region ContentTabItem

	/// <summary>
	/// Tabbed item class.
	/// </summary>
	public class ContentTabItem : AJAXContentPane
	{
		#region Consts

		private static readonly string MarginLeadingID = "ML";
		private static readonly string MarginTrailingID = "MT"; 
		private static readonly string NextRowID = "NR";
		private static readonly string ImageUrlID = "IU";
		private static readonly string ImageAlignmentID = "IAL";
		private static readonly string ImageAltTextID = "IAT";
		private static readonly string EnableLoadOnDemandUrlID = "LDU";
		private static readonly string HoverImageUrlID = "HIU";
		private static readonly string SelectedImageUrlID = "SIU";
		private static readonly string DisabledImageUrlID = "DIU";
		private static readonly string ActiveImageUrlID = "AIU";
		private static readonly string TabToolTipID = "TTT";

		private const int TabSizeID = 5;
		private const int TabTextID = 6;
		private const int TabAutoSizeID = 7;
		private const int TabEnableID = 8;
		private const int TabHiddenID = 9;
		private const int TabVisibleIndexID = 10;
		private const int TabEnableCloseButtonID = 11;
		private const int TabKeyID = 12;

		private const string UrlEditorTypeName = "Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#endregion //Consts

		#region Members
		TabItemCssClasses _tabCssClasses;
		internal bool _isLast = false;
		#endregion Members

		#region Overrides
		#region PropCount
		/// <summary>
		/// Number of object properties.
		/// </summary>
		protected override int PropCount { get { return 13; } }
		#endregion //PropCount

        /// <summary>
		/// Gets or sets a value indicating whether a server control is rendered as UI on the page.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public override bool Visible { get { return base.Visible; } set { base.Visible = value; } }

		/// <summary>
		/// Gets/Sets whether the tab is enabled.
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable( EditorBrowsableState.Always )]
		public override bool Enabled
		{
			get
			{
				return this.GetValue(TabEnableID, true);
			}
			set
			{
				SetValue(TabEnableID, value); 
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the tab content's the border is displayed.
		/// </summary>
		[LocalizedDescription("LD_ContentPane_P_FrameBorder")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultableBoolean.False)]
		[NotifyParentProperty(true)]
		public override DefaultableBoolean FrameBorder
		{
			// The default is stored and read as an int, so the cast back to DefaultableBoolean
			// relies on the enum's integer values.
			get	{ return (DefaultableBoolean)this.GetValue(FrameBorderID, (int)DefaultableBoolean.False); }
			set { this.SetValue(FrameBorderID, value); }
		}

		[NotifyParentProperty(true)]
		public override string ToolTip 
		{
			get { return GetValue( TabToolTipID, string.Empty ); }
			set { SetValue( TabToolTipID, value ); }
		}
		#endregion //Overrides

		#region CssClass

		/// <summary>
		/// Gets or sets the CSS class to apply to the pane.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_CssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public new string CssClass
		{
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}

		#endregion //CssClass

		#region Text

		/// <summary>
		/// Gets or sets the HTML that is displayed as the tab(selected) content.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_Text")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Text 
		{
			get
			{
				string text = this.GetValue(TabTextID, string.Empty);
				// This undoes the setter's escaping. Text that really contained "%3C" also comes
				// back as '<'.
				text = text.Replace( "%3C", "<");
				return text; 
			}
			set 
			{
				if (value == null)
					value = string.Empty;
				
				// Store '<' as "%3C" so raw markup is not kept in state; the getter turns it back.
				// A null value is saved as an empty string.
				value = value.Replace("<", "%3C");
				this.SetValue(TabTextID, value); 
			}
		}
		#endregion //Text

		#region Hidden

		/// <summary>
		/// Specifies whether tab should be visible or hidden.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_Hidden")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool Hidden 
		{
			get { return GetValue(TabHiddenID, false); }
			set { SetValue(TabHiddenID, value); }
		}

		#endregion //Hidden

		#region EnableCloseButton

		/// <summary>
		/// Gets/Sets the state of the the tab close button.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_EnableCloseButton")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultableBoolean.NotSet)]
		[NotifyParentProperty(true)]
		public DefaultableBoolean EnableCloseButton 
		{
			get { return (DefaultableBoolean)GetValue(TabEnableCloseButtonID, (int)DefaultableBoolean.NotSet); }
			// Stored as an int. An unset slot reads back as NotSet.
			set { SetValue(TabEnableCloseButtonID, (int)value); }
		}

		#endregion //EnableCloseButton

		#region AutoSize

		/// <summary>
		/// Gets/sets the autosize behavior of the tab
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_AutoSize")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultableBoolean.NotSet)]
		[NotifyParentProperty(true)]
		public DefaultableBoolean AutoSize 
		{
			get { return (DefaultableBoolean)GetValue(TabAutoSizeID, (int)DefaultableBoolean.NotSet); }
			// Stored as an int. An unset slot reads back as NotSet.
			set { SetValue(TabAutoSizeID, (int)value); }
		}

		#endregion //AutoSize

		#region VisibleIndex

		/// <summary>
		/// Gets/Sets the visible index of the tab.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_VisibleIndex")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(-1)]
		[NotifyParentProperty(true)]
		public int VisibleIndex 
		{
			// -1 means no explicit visible index has been assigned.
			get { return GetValue(TabVisibleIndexID, -1); }
			set { SetValue(TabVisibleIndexID, value); }
		}

		#endregion //VisibleIndex

		#region TabSize

		/// <summary>
		/// Gets or sets the size of the tab
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_TabSize")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit TabSize 
		{
			get
			{
				string val = GetValue(TabSizeID, string.Empty);
				if (val.Length == 0)
					return Unit.Empty;

				// The value is stored as "Npx" or "N%" in invariant culture, so it is parsed back
				// in invariant culture whatever the page culture is.
				return Unit.Parse(val, CultureInfo.InvariantCulture);
			}
			set
			{
				string val = string.Empty;
				if (!value.IsEmpty)
				{
					// Casting to int truncates the value. For example, 12.7px is stored as "12px".
					// A value below 1 (0.5px, 0, or negative) stores an empty string, so the
					// getter returns Unit.Empty.
					int size = (int)value.Value;
					if (size > 0)
					{
						// Only pixel and percentage units are kept. Any other unit (em, pt, and so
						// on) is stored as empty, which is the same as clearing the size.
						if (value.Type.Equals(UnitType.Pixel))
							val = string.Format(CultureInfo.InvariantCulture, "{0}px", size);
						else if (value.Type.Equals(UnitType.Percentage))
							val = string.Format(CultureInfo.InvariantCulture, "{0}%", size);
					}
				}
				SetValue(TabSizeID, val);
			}
		}

		#endregion //TabSize

		#region Key

		/// <summary>
		/// Gets/Sets the key value for this tab
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_Key")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Key 
		{
			get { return GetValue(TabKeyID, string.Empty); }
			set 
			{ 
				// A null key is stored as an empty string. An empty key can never be found by
				// FindTabFromKey.
				if (null == value)
					value = string.Empty;

    			// Markup, quote, ampersand and whitespace control characters throw. Keys with
    			// these characters are refused rather than escaped.
    			if (value.IndexOfAny(new char[]{'<', '>', '\'', '"', '&', '\n', '\t', '\r'}) >= 0)
				{					
					string text = SR.GetString("LS_ContentTabItem_KeyException");

					// Falls back to built-in English text when the localized resource is missing
					// or empty.
					if (null == text || text.Length == 0)
						text="Amper sign, new line, tab, greater, less and quote characters are not supported by the Key property";

					throw new Exception(text);	
				}

				SetValue(TabKeyID, value); 
			}
		}

		#endregion //Key

		#region Html CSS

		#region MarginLeading

		/// <summary>
		/// Gets/Sets the width of the leading margin expressed as a Unit.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_MarginLeading")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit MarginLeading 
		{
			get 
			{
				return ControlObject.ConvertToUnit(GetValue(MarginLeadingID, string.Empty), Unit.Empty, true ); 
			}
			set 
			{ 
				// Only non-empty pixel units are kept. Any other unit type clears the margin
				// instead of being stored.
				SetValue(MarginLeadingID, value.IsEmpty || !value.Type.Equals(UnitType.Pixel)	? string.Empty : value.ToString(CultureInfo.InvariantCulture)); 
			}			
		}

		#endregion //MarginLeading

		#region MarginTrailing

		/// <summary>
		/// Gets/Sets the width of the trailing margin expressed as a Unit.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_MarginTrailing")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit MarginTrailing 
		{
			get 
			{
				return ControlObject.ConvertToUnit(GetValue(MarginTrailingID, string.Empty), Unit.Empty, true ); 
			}
			set 
			{ 
				// Same rule as MarginLeading: only pixel units are stored, and anything else
				// clears the value.
				SetValue(MarginTrailingID, value.IsEmpty || !value.Type.Equals(UnitType.Pixel)	? string.Empty : value.ToString(CultureInfo.InvariantCulture)); 
			}			
		}

		#endregion //MarginTrailing

		#region NextRow

		/// <summary>
		/// Determines whether this tab shoud be on the next row.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_NextRow")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool NextRow 
		{
			get { return GetValue(NextRowID, false); }
			set { SetValue(NextRowID, value); }			
		}

		#endregion //NextRow

		#endregion //Html CSS

		#region Tab Image properties

		#region ImageAlignment

		/// <summary>
		/// Gets or sets a value indicating the alignment of the image to the tab text
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_ImageAlignment")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(TabImageAlignment.Leading)]
		[NotifyParentProperty(true)]
		public TabImageAlignment ImageAlignment 
		{
			get
			{ 
				// Stored as an int, with Leading returned when nothing is stored.
				return (TabImageAlignment)GetValue(ImageAlignmentID, (int)TabImageAlignment.Leading); 
			}
			set
			{ 
				SetValue(ImageAlignmentID, (int)value); 
			}			
		}

		#endregion //ImageAlignment

		#region ImageAltText

		/// <summary>
		/// Gets/Sets the notice description displayed when the mouse pointer hovers over the image.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_ImageAltText")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageAltText 
		{
			get { return GetValue(ImageAltTextID, string.Empty); }
			set { SetValue(ImageAltTextID, value); }			
		}

		#endregion //ImageAltText

		#region ImageUrl

		/// <summary>
		/// Gets/Sets the path of the tab image specified.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_ImageUrl")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty()]
		[Editor(UrlEditorTypeName, typeof(UITypeEditor))]
		public string ImageUrl 
		{
			get { return GetValue(ImageUrlID, string.Empty); }
			set { SetValue(ImageUrlID, value); }			
		}

		#endregion //ImageUrl

		#region HoverImageUrl

		/// <summary>
		/// Gets or sets the hover image path for the current tab item
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_HoverImageUrl")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty()]
		[Editor(UrlEditorTypeName, typeof(UITypeEditor))]
		public string HoverImageUrl 
		{
			get { return GetValue(HoverImageUrlID, string.Empty); }
			set { SetValue(HoverImageUrlID, value); }
		}

		#endregion //HoverImageUrl

		#region SelectedImageUrl

		/// <summary>
		/// Gets or sets the selected image path for the current tab item
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_SelectedImageUrl")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty()]
		[Editor(UrlEditorTypeName, typeof(UITypeEditor))]
		public string SelectedImageUrl 
		{
			get { return GetValue(SelectedImageUrlID, string.Empty); }
			set { SetValue(SelectedImageUrlID, value); }
		}

		#endregion //SelectedImageUrl

		#region DisabledImageUrl

		/// <summary>
		/// Gets or sets the disabled image path for the current tab item
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_DisabledImageUrl")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty()]
		[Editor(UrlEditorTypeName, typeof(UITypeEditor))]
		public string DisabledImageUrl 
		{
			get { return GetValue(DisabledImageUrlID, string.Empty); }
			set { SetValue(DisabledImageUrlID, value); }			
		}

		#endregion //DisabledImageUrl

		#region ActiveImageUrl

		/// <summary>
		/// Gets or sets the active image path for the current tab item.
		/// </summary>
		[LocalizedDescription("LD_ContentTabItem_P_ActiveImageUrl")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[UrlProperty()]
		[Editor(UrlEditorTypeName, typeof(UITypeEditor))]
		public string ActiveImageUrl 
		{
			get { return GetValue(ActiveImageUrlID, string.Empty); }
			set { SetValue(ActiveImageUrlID, value); }
		}

		#endregion //ActiveImageUrl

		#region EnableLoadOnDemandUrl

		/// <summary>
		/// Gets or sets whether the contests of the tabe specified with Url will be loaded when the tab is first
		/// Tranfered to selected state. 
		/// </summary>
		/// <remarks>
		/// Note: Reloading url on every post back wil degrade pages performance therefore this property was introduced
		/// </remarks>
		[LocalizedDescription("LD_ContentTabItem_P_EnableLoadOnDemandUrl")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultableBoolean.NotSet)]
		[NotifyParentProperty(true)]
		public DefaultableBoolean EnableLoadOnDemandUrl
		{
			get { return (DefaultableBoolean)GetValue(EnableLoadOnDemandUrlID, (int)DefaultableBoolean.NotSet); }
			// This per-tab value is three-state; NotSet leaves the choice to another setting.
			set { SetValue(EnableLoadOnDemandUrlID, (int)value); }
		}

		#endregion //EnableLoadOnDemandUrl

		#endregion //Tab Image properties

		#region Tab css classes

		#region TabCssClasses

		/// <summary>
		/// Gets/Sets tab item hover/selected/disabled/active css classes
		/// </summary>        
		[LocalizedDescription("LD_ContentTabItem_P_TabCssClasses")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public TabItemCssClasses TabCssClasses
		{
			get
			{
				// Created lazily, so tabs that never touch CSS classes keep no extra object.
				if (_tabCssClasses == null)
					_tabCssClasses = new TabItemCssClasses(this, null);
				
				return _tabCssClasses;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTabCssClasses()
		{
			// Serialized only when the object exists and holds at least one value, which keeps the
			// default state out of markup.
			return (_tabCssClasses != null) && !_tabCssClasses.IsEmpty;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTabCssClasses()
		{
			// Checking first avoids creating the object just to reset it.
			if (this.ShouldSerializeTabCssClasses())
			{
				this.TabCssClasses.Reset();
			}
		}
		#endregion //TabCssClasses

		#endregion //Tab css classes

		#region Methods

		internal string GetSubValue( string id )
		{
			return GetValue( id, string.Empty );
		}

		internal void SetSubValue( string id, string val )
		{
			SetValue( id, val );
		}


		#region LoadViewState
		/// <summary>
		/// Loads control viewstate
		/// </summary>
		/// <param name="state"></param>
		protected override void LoadViewState(object state)
		{
			//Remember the UserControlUrl so the templates can be re-instantiated
			//when view state changes it.
			string strURL = this.UserControlUrl;
			// The URL was read above, before base.LoadViewState, so it still holds the pre-state
			// value for this comparison.
			base.LoadViewState(state);

			// Template re-instantiation happens only when loaded view state changed UserControlUrl
			// (compared case-insensitively) and the content was not modified. For example,
			// "~/A.ascx" and "~/a.ascx" count as the same URL.
			if (this._isContentModified || strURL.ToLowerInvariant().Equals(this.UserControlUrl.ToLowerInvariant()))
				return;
			
			WebTab tab = this.ControlMain as WebTab;

			if (tab == null)
				return;
			
			//Set the curent tab item to be instantiated
			tab._itemToInstantiate = this;
			tab.InstantiateTemplates();
			//Reset
			tab._itemToInstantiate = null;
		}
		#endregion LoadViewState

		#endregion //Methods

	}
	#endregion // ContentTabItem

	#region TabItemCollection

	/// <summary>
	/// Tab collection
	/// </summary>
	public class TabItemCollection : LayoutPaneCollection
	{
		internal WebTab WebTab
		{
			get { return this.ControlMain as WebTab; }
		}

		/// <summary>
		/// Adds a new item to the list.
		/// </summary>
		/// <returns>The newly created <see cref="ContentTabItem"/>.</returns>
		public ContentTabItem Add()
		{
			// CreateLayoutPane is expected to return a ContentTabItem here; the cast throws if it
			// returns another pane type.
			ContentTabItem newItem = (ContentTabItem)CreateLayoutPane();
			this.Add( newItem );

			return newItem;
		}
		
		/// <summary>
		/// Adds new tab
		/// </summary>
		/// <param name="tabItem">Tab item to add to the collection</param>
		public void Add(ContentTabItem tabItem)
		{
			// The item goes through InternalAdd before FixTemplate, so its templates are built
			// while it already belongs to the collection.
			this.InternalAdd(tabItem);			
			this.FixTemplate(tabItem);
		}

		/// <summary>
		/// Inserts a contentPane item at the specified index.
		/// </summary>
		/// <param name="index">Index(zero based)</param>
		/// <param name="tabItem">IcontentTabItem  to insert.</param>
		public void Insert(int index, ContentTabItem tabItem)
		{
			// Same order as Add: the item is inserted first, then its templates are built.
			this.InternalInsert(index,tabItem);
			this.FixTemplate(tabItem);
		}
		
		/// <summary>
		/// Removes the specified item from the list.
		/// </summary>
		/// <param name="tabItem">The ContentTabItem  in the grid.</param>
		public void Remove(ContentTabItem tabItem)
		{
			base.Remove(tabItem);
		}

		/// <summary>
		/// Builds the templates of a newly added or inserted tab right away. If the collection has
		/// no WebTab owner yet, this does nothing.
		/// </summary>
		private void FixTemplate(ContentTabItem tab)
		{
			WebTab tabControl = this.WebTab;

			if (null == tabControl)
				return;

			//Set the curent tab item to be instantiated
			tabControl._itemToInstantiate = tab;
			tabControl.InstantiateTemplates();
			//Reset
			tabControl._itemToInstantiate = null;			
		}

		/// <summary>
		/// Returns the index of the specified ContentTabItem  from the grid.
		/// </summary>
		/// <param name="tabItem">The contentPane item in the grid.</param>
		/// <returns>The zero - based index of contentPane.</returns>
		public int IndexOf(ContentTabItem tabItem)
		{
			return base.IndexOf(tabItem);
		}

		/// <summary>
		/// Returns a value indicating whether the ContentTabItem  in the grid is contained in the collection.
		/// </summary>
		/// <param name="tabItem">The IContentTabItem  in the grid.</param>
		/// <returns>True if the specified pane item is contained in the collection, otherwise false.</returns>
		public bool Contains(ContentTabItem tabItem)
		{
			return base.Contains(tabItem);
		}

		/// <summary>
		/// Gets or sets the ContentTabItem class  at the specified index.
		/// </summary>
		public new ContentTabItem this[int index] 
		{
			get { return (ContentTabItem)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Finds TabItem with the specified key in this collection
		/// </summary>
		/// <param name="key"></param>
		/// <returns>The tab item associated with the key</returns>
		public ContentTabItem FindTabFromKey(string key)
		{
			// A null or empty key always returns null, even if some tabs have an empty Key.
			if (!string.IsNullOrEmpty(key))
			{
				foreach (ContentTabItem tab in this)
				{
					// The comparison is ordinal and case-sensitive. Keys are not required to be
					// unique, so the first matching tab in collection order is returned.
					if (tab.Key.Equals(key))
						return tab;
				}
			}
			return null;
		}
	}
	#endregion // TabItemCollection

	#region TabItemStates class
	/// <summary>
	/// Class defines corresponding TabItemState properties for TabItems that do not have this property explicitly set
	/// </summary>
	public class TabItemStates
	{

		#region Consts

        private static readonly string EnableHoverID = "TIS0";
        private static readonly string EnableSelectedID = "TIS1";
        private static readonly string EnableDisabledID = "TIS2";
        private static readonly string EnableActiveID = "TIS3";
        private const int NumberOfProps = 4;

       #endregion //Consts

		#region Members
		private WebTab _owner;
		#endregion Members

		#region Constructors
		internal TabItemStates(WebTab owner)
		{
			this._owner = owner;
		}

		/// <summary>
		/// Returns a string descibing this instance.
		/// </summary>
		/// <returns>A string descibing this instance.</returns>
		public override string ToString()
		{
			// Returns an empty string when every value is at its default, and a "has data" label
			// otherwise. The built-in text is used when no localized resource exists.
			if (this.IsEmpty)
				return string.Empty;

			string text = SR.GetString("LD_HasData");
			return (null == text || text.Length == 0) ? "(Has Data)" : text;
		}

		#region Public Properties

		#region EnableHover
		/// <summary>
		/// Specifies whether hover state is enabled for a tab
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabItemStates_P_EnableHover")]
		public bool EnableHover
		{
			get
			{
                string val = this.GetValue(EnableHoverID);
				// The stored value is inverted: an empty value means enabled and "1" means
				// disabled. The default of true therefore keeps nothing in view state.
				return val.Length == 0;
			}
			set
			{				
				// Writing true clears the slot, so after Reset the property reads back as true.
				this.SetValue(EnableHoverID, value ? string.Empty : "1");
			}
		}
		#endregion //EnableHover

		#region EnableSelected
		/// <summary>
		/// Specifies whether selected state is enabled for a tab
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabItemStates_P_EnableSelected")]
		public bool EnableSelected
		{
			get
			{
                string val = this.GetValue(EnableSelectedID);
				// Inverted storage, the same as EnableHover.
				return val.Length == 0;
			}
			set
			{				
				this.SetValue(EnableSelectedID, value ? string.Empty : "1");
			}
		}
		#endregion //EnableSelected

		#region EnableDisabled
		/// <summary>
		/// Specifies whether disabled state is enabled for a tab.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabItemStates_P_EnableDisabled")]
		public bool EnableDisabled
		{
			get
			{
                string val = this.GetValue(EnableDisabledID);
				// Inverted storage, the same as EnableHover.
				return val.Length == 0;
			}
			set
			{				
				this.SetValue(EnableDisabledID, value ? string.Empty : "1");
			}
		}
		#endregion //EnableDisabled

		#region EnableActive
		/// <summary>
		/// Specifies whether active state is enabled(image only)
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabItemStates_P_EnableActive")]
		public bool EnableActive
		{
			get
			{
                string val = this.GetValue(EnableActiveID);
				// Inverted storage, the same as EnableHover.
				return val.Length == 0;
			}
			set
			{				
				this.SetValue(EnableActiveID, value ? string.Empty : "1");
			}
		}
		#endregion //EnableActive

		#endregion //Public Properties

		#endregion Constructors

		#region Methods
		internal string GetValue(string id)
		{
			// Without an owner, every property reads its default and every write is dropped.
			if (this._owner == null)
				return string.Empty;

			return this._owner.GetSubValue(id,string.Empty);
		}
		internal void SetValue(string id, string val)
		{
			if (this._owner == null)
				return;

			this._owner.SetSubValue(id,val);
		}
		#region Reset

		/// <summary>
		/// Resets all sub properties to default values.
		/// </summary>
		public void Reset()
		{
			if (this._owner == null)
				return;

			// Reset and IsEmpty build IDs as "TIS" + i for i below NumberOfProps. A new property
			// must follow this naming and increase the count, or it is skipped.
			for (int i = 0; i < NumberOfProps; i++)
			{
				// Only filled slots are cleared, so Reset on an already-default object writes
				// nothing.
				if (this.GetValue("TIS" + i).Length > 0)
					this.SetValue("TIS" + i, string.Empty);
			}

		}

		#endregion //Reset
		#endregion // Methods

		#region Properties

		#region IsEmpty
		/// <summary>
		/// Indicates whether all properties are set to their default values.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				if (this._owner == null)
					return true;

				// A default value is stored as an empty string under every property's polarity, so
				// any non-empty slot means a non-default setting.
				for (int i = 0; i < NumberOfProps; i++)
				{
					if (this.GetValue("TIS" + i).Length > 0)
						return false;
				}

				return true;
			}
		}
		#endregion //IsEmpty
		#endregion //Properties
	}
	#endregion //TabItemStates class

	#region TabMoving class
	/// <summary>
	/// Class defines TabMoving markerset information as well as drag-drop css class
	/// </summary>
	public class TabMoving
	{

		#region Consts

		private static readonly string EnabledID = "TM0";
		private static readonly string CssClassID = "TM1";
		private static readonly string MarkUpCssClassID = "TM2";
		private const int NumberOfProps = 3;

		#endregion //Consts

		#region Members
		private WebTab _owner;
		#endregion Members

		#region Constructors
		internal TabMoving(WebTab owner)
		{
			this._owner = owner;
		}

		/// <summary>
		/// Returns a string descibing this instance.
		/// </summary>
		/// <returns>A string descibing this instance.</returns>
		public override string ToString()
		{
			// Returns an empty string at all defaults and a "has data" label otherwise, with
			// built-in fallback text.
			if (this.IsEmpty)
				return string.Empty;

			string text = SR.GetString("LD_HasData");
			return (null == text || text.Length == 0) ? "(Has Data)" : text;
		}

		#region Public Properties

		#region Enabled
		/// <summary>
		/// Specifies whether dragging tab item(s) from one tab to another is enabled.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabMoving_P_Enabled")]
		public bool Enabled
		{
			get
			{
				// Unlike TabItemStates, this polarity is direct: "1" means true and empty means
				// false, matching the default of false.
				return this.GetValue(EnabledID).Length > 0;
			}
			set
			{				
				this.SetValue(EnabledID, value ? "1" : "");
			}
		}
		#endregion //Enabled

		#region CssClass
		/// <summary>
		/// Specifies marking cssclass that is applied to the old element as the new element is dragged over it while drag-drop operation is taking place
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabMoving_P_CssClass")]
		public string CssClass
		{
			get
			{
                string val = this.GetValue(CssClassID);
				return val;
			}
			set
			{				
				this.SetValue(CssClassID, value);
			}
		}
		#endregion //CssClass

		#region MarkUpCssClass
		/// <summary>
		/// Specifies css class that is applied to the messages displayed while drag-drop operation is taking place		
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabMoving_P_MarkUpCssClass")]
		public string MarkUpCssClass
		{
			get
			{
                string val = this.GetValue(MarkUpCssClassID);
				return val;
			}
			set
			{				
				this.SetValue(MarkUpCssClassID, value);
			}
		}
		#endregion //MarkUpCssClass

		#endregion //Public Properties

		#endregion Constructors

		#region Methods
		internal string GetValue(string id)
		{
			// Without an owner, reads return empty and writes are ignored.
			if (this._owner == null)
				return string.Empty;

			return this._owner.GetSubValue(id,string.Empty);
		}
		internal void SetValue(string id, string val)
		{
			if (this._owner == null)
				return;

			this._owner.SetSubValue(id,val);
		}
		#region Reset

		/// <summary>
		/// Resets all sub properties to default values.
		/// </summary>
		public void Reset()
		{
			if (this._owner == null)
				return;

			// IDs are "TM" + i for i below NumberOfProps. New properties must keep this scheme and
			// increase the count.
			for (int i = 0; i < NumberOfProps; i++)
			{
				if (this.GetValue("TM" + i).Length > 0)
					this.SetValue("TM" + i, string.Empty);
			}

		}

		#endregion //Reset
		#endregion // Methods

		#region Properties

		#region IsEmpty
		/// <summary>
		/// Indicates whether all properties are set to their default values.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				if (this._owner == null)
					return true;

				// Any non-empty slot means a non-default value.
				for (int i = 0; i < NumberOfProps; i++)
				{
					if (this.GetValue("TM" + i).Length > 0)
						return false;
				}

				return true;
			}
		}
		#endregion //IsEmpty
		#endregion //Properties
	}
	#endregion //TabMoving class

	#region PostBackOptions class
    /// <summary>
    /// Class for tab AJAX related options.
    /// </summary>
    public class TabPostBackOptions
    {
        #region Consts

        private static readonly string EnableAjaxID = "AO0";
		private static readonly string EnableDynamicUpdatePanelsID = "AO1";
		private static readonly string EnableAsyncUpdateAllTabsID = "AO2";
		private static readonly string EnableReloadingUnselectedTabID = "AO3";
		private static readonly string EnableReloadingOnTabClickID = "AO4";
		private static readonly string EnableLoadOnDemandID = "AO5";
		private static readonly string EnableLoadOnDemandUrlID = "AO6";
		private static readonly string EnableLoadOnDemandViewStateID = "AO7";
        private const int NumberOfProps = 8;

        #endregion //Consts

		#region Members
		private WebTab _owner;
		#endregion Members

		#region Constructors
		internal TabPostBackOptions(WebTab owner)
		{
			this._owner = owner;
		}

		/// <summary>
		/// Returns a string descibing this instance.
		/// </summary>
		/// <returns>A string descibing this instance.</returns>
		public override string ToString()
		{
			// Returns an empty string at all defaults and a "has data" label otherwise, with
			// built-in fallback text.
			if (this.IsEmpty)
				return string.Empty;

			string text = SR.GetString("LD_HasData");
			return (null == text || text.Length == 0) ? "(Has Data)" : text;
		}

		#region Public Properties

		#region EnableAjax
		/// <summary>
		/// Specifies whether AJAX is enabled for the tabs.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableAjax")]
		public bool EnableAjax
        {
            get
            {
				return this.GetValue(EnableAjaxID).Length > 0;
            }
            set
            {
				// Returns early when the value is unchanged, so CheckTemplates runs only on a real
				// change.
				if (this.EnableAjax == value)
					return;


				// Direct polarity: "1" means true, and an empty slot means the default of false.
				this.SetValue(EnableAjaxID, value ? "1" : "");

                // when changing this property the templates of the tabs are re-checked
                if (null != this._owner)
                    this._owner.CheckTemplates();
			}
		}
		#endregion //EnableAjax

		#region EnableDynamicUpdatePanels
		/// <summary>
		/// Specifies whether AJAX content is shown in UpdatePanel or loaded in IFrame.
		/// This is available for AJAX Mode only.
		/// If true, UpdatePanels are used to show AJAX content.
		/// If false, AJAX content is loaded in IFrame.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableDynamicUpdatePanels")]
		public bool EnableDynamicUpdatePanels
		{
			get
			{
				// Inverted polarity: an empty slot means true, so the default of true stores
				// nothing.
				return this.GetValue(EnableDynamicUpdatePanelsID).Length == 0;
			}
			set
			{
				// The unchanged check compares the decoded value, not the raw stored string.
				if (this.EnableDynamicUpdatePanels == value)
					return;

				// True clears the slot and false stores "1".
				this.SetValue(EnableDynamicUpdatePanelsID, value ? "" : "1");

				if (null != this._owner)
					this._owner.CheckTemplates();
			}
		}
		#endregion //EnableDynamicUpdatePanels

		#region EnableAsyncUpdateAllTabs
		/// <summary>
		/// Specifies whether all AJAX tabs will be updated when a postback is occurred in one tab.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableAsyncUpdateAllTabs")]
		public bool EnableAsyncUpdateAllTabs
		{
			get
			{
				return this.GetValue(EnableAsyncUpdateAllTabsID).Length > 0;
			}
			set
			{
				// Unlike the neighbouring setters, this one always writes and never calls
				// CheckTemplates.
				this.SetValue(EnableAsyncUpdateAllTabsID, value ? "1" : "");
			}
		}
		#endregion //EnableAsyncUpdateAllTabs

		#region EnableReloadingUnselectedTab
		/// <summary>
		/// Specifies whether a tab's content will be reloaded even if it is not selected tab when a postback is occurred in this tab.
		/// </summary>
		/// <remarks>
		/// This is available for AJAX only.
		/// </remarks>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableReloadingUnselectedTab")]
		public bool EnableReloadingUnselectedTab
		{
			get
			{
				return this.GetValue(EnableReloadingUnselectedTabID).Length > 0;
			}
			set
			{
				// Template checks run only when the value actually changes.
				if (this.EnableReloadingUnselectedTab == value)
					return;

				this.SetValue(EnableReloadingUnselectedTabID, value ? "1" : "");

				if (null != this._owner)
					this._owner.CheckTemplates();

			}
		}
		#endregion //EnableReloadingUnselectedTab

		#region EnableReloadingOnTabClick
        /// <summary>
		/// Specifies whether AJAX tab's content is reloaded when loading ondemand if the tab has already been loaded.
        /// </summary>
		/// <remarks>
		/// This is available for AJAX only.
		/// </remarks>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableReloadingOnTabClick")]
		public bool EnableReloadingOnTabClick
		{
			get
			{
				return this.GetValue(EnableReloadingOnTabClickID).Length > 0;
			}
			set
			{
				// Always writes, without an unchanged check or a template re-check.
				this.SetValue(EnableReloadingOnTabClickID, value ? "1" : "");
			}
		}
		#endregion //EnableReloadingOnTabClick

		#region EnableLoadOnDemand

		/// <summary>
		/// Gets or sets whether AJAX content will be loaded when the tab is click.
		/// Note: This is available for AJAX Mode only.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemand")]
		public bool EnableLoadOnDemand
        {
            get 
            {
				return this.GetValue(EnableLoadOnDemandID).Length > 0;
            }
            set
            {
				// Template checks run only when the value actually changes.
				if (this.EnableLoadOnDemand == value)
					return;


				this.SetValue(EnableLoadOnDemandID, value ? "1" : "");

                if (null != this._owner)
                    this._owner.CheckTemplates();
            }
        }
		#endregion //EnableLoadOnDemand

		#region EnableLoadOnDemandUrl
		/// <summary>
		/// Gets or sets whether the contetns of the tabe specified with URL will be loaded when the tab is first
		/// transfered to a selected state. This is available for only AJAX Mode. 
		/// </summary>
		/// <remarks>
		/// Note: Reloading url on every post back wil degrade pages performance therefore this property was introduced
		/// </remarks>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemandUrl")]
		public bool EnableLoadOnDemandUrl
		{
			get { return GetValue(EnableLoadOnDemandUrlID).Length > 0; }
			// Always writes, without an unchanged check or a template re-check.
			set { SetValue(EnableLoadOnDemandUrlID, value ? "1" : ""); }
		} 
		#endregion //EnableLoadOnDemandUrl

		#region EnableLoadOnDemandViewState

		/// <summary>
		/// Specifies whether a tab's content(already loaded) will be a view state.
		/// This is available for AJAX only.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabPostBackOptions_P_EnableLoadOnDemandViewState")]
		public bool EnableLoadOnDemandViewState
		{
			get
			{
				// Inverted polarity: an empty slot means true, matching the default of true.
				return this.GetValue(EnableLoadOnDemandViewStateID).Length == 0;
			}
			set
			{
				// True clears the slot, so the default stays out of view state.
				this.SetValue(EnableLoadOnDemandViewStateID, value ? "" : "1");
			}
		}

		#endregion // EnableLoadOnDemandViewState
		#endregion //Public Properties

		#endregion Constructors

		#region Methods
		internal string GetValue(string id)
		{
			// Without an owner, every option reads its default and writes are dropped.
			if (this._owner == null)
				return string.Empty;

			return this._owner.GetSubValue(id,string.Empty);
		}
		internal void SetValue(string id, string val)
		{
			if (this._owner == null)
				return;

			this._owner.SetSubValue(id,val);
		}
		#region Reset

		/// <summary>
		/// Resets all sub properties to default values.
		/// </summary>
		public void Reset()
		{
			if (this._owner == null)
				return;

            // IDs are "AO" + i for i below NumberOfProps, covering AO0 through AO7. New options
            // must keep this scheme and increase the count.
            for (int i = 0; i < NumberOfProps; i++)
			{
				// Reset writes the slots directly and skips the property setters, so
				// CheckTemplates is not called when options are reset.
				if (this.GetValue("AO" + i).Length > 0)
					this.SetValue("AO" + i, string.Empty);
			}

		}

		#endregion //Reset
		#endregion // Methods

		#region Properties

		#region IsEmpty
		/// <summary>
		/// Indicates whether all properties are set to their default values.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				if (this._owner == null)
					return true;

				// Both polarities store defaults as empty strings, so the object is empty exactly
				// when no slot holds a value.
				for (int i = 0; i < NumberOfProps; i++)
				{
					if (this.GetValue("AO" + i).Length > 0)
						return false;
				}

				return true;
			}
		}
		#endregion //IsEmpty
		#endregion //Properties
	}
	#endregion //PostBackOptions class
}
