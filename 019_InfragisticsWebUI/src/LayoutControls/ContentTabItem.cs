using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Data;
using System.Globalization;
using System.Drawing.Design;
using Infragistics.Collections;
using Infragistics.Web.UI.Framework;
using Infragistics.Web ;
using Infragistics.Web.UI.Shared;
namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// The ContentTabItem class.
	/// </summary>
	public class ContentTabItem : AJAXContentPane
	{
		/// <summary>
		/// Each string ID here is a storage key, kept next to the numbered PaneProperty IDs in the
		/// same store, so values saved under an existing ID are only read back correctly while the
		/// ID text stays unchanged.
		/// </summary>
		private const string MarginLeadingID = "ML";
		private const string MarginTrailingID = "MT";
		private const string NextRowID = "NR";
		private const string ImageUrlID = "IU";
		private const string ImageAlignmentID = "IAL";
		private const string ImageAltTextID = "IAT";
		private const string EnableLoadOnDemandUrlID = "LDU";
		private const string HoverImageUrlID = "HIU";
		private const string SelectedImageUrlID = "SIU";
		private const string DisabledImageUrlID = "DIU";
		private const string ActiveImageUrlID = "AIU";
		private const string TabToolTipID = "TTT";


		#region Private members


		private TabItemCssClasses		_tabCssClasses;




		internal bool _isLast;



		#endregion

		#region Overrides

		/// <summary>
		/// Returns th epropert count of the pane.
		/// </summary>
		protected override int PropCount
		{
			// Tells the base pane how many numbered properties to reserve, so every
			// PaneProperty.PropIds value used by this class has to be below TabCount.
			get{ return ( int ) PaneProperty.PropIds.TabCount;}
		}

		/// <summary>
		/// Returns or sets if the pane is visible.
		/// </summary>
		[EditorBrowsable( 
			 EditorBrowsableState.Never )]
		[Browsable( false )]
		public override bool Visible
		{ get{ return base.Visible;}set{ base.Visible = value;}}


		/// <summary>
		/// Returns or sets if the pane is enabled.
		/// </summary>
		[EditorBrowsable( 
			 EditorBrowsableState.Always )]
		[Browsable(true)]
		public override bool Enabled
		{ 
			// The default of true is returned whenever no value has been stored, so a new tab
			// starts out enabled.
			get{ return GetValue( ( int ) PaneProperty.PropIds.Enabled, true );}
			set{ SetValue(  ( int ) PaneProperty.PropIds.Enabled, value );}
		}

		/// <summary>
		/// Returns or sets if the pane has frame.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(DefaultableBoolean.False)]
		[LocalizedDescription("LD_ContentPane_P_FrameBorder")]
		[LocalizedCategory("LC_Appearance")]
		public override DefaultableBoolean FrameBorder
		{
			// The enum is stored and read as an int, which is why the default is cast to int here.
			get{return ( DefaultableBoolean ) GetValue( FrameBorderID, ( int )DefaultableBoolean.False );}
			set{SetValue( FrameBorderID, value);}
		}

		/// <summary>
		/// Returns or sets the tool tip.
		/// </summary>
		[NotifyParentProperty( true )]
		public override string ToolTip
		{
			// The tool tip is kept under the tab's own TTT key, not wherever the base ToolTip
			// keeps it.
			get{return GetValue( TabToolTipID, string.Empty );}
			set{SetValue( TabToolTipID, value );}
		}

		#endregion // Overrides	

		#region Public Members
		/// <summary>
		/// Returns or sets the name of the css class.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[DefaultValue( "" )]
		[LocalizedDescription("LD_ContentTabItem_P_CssClass")]
		public string CssClass
		{
			get{ return base.CssClass;}
			set{ base.CssClass = value;}
		}

		/// <summary>
		/// Gets or sets the text of the Tab.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue( "" )]
		[LocalizedDescription("LD_ContentTabItem_P_Text")]
		public string Text
		{
			get
			{	
				// Undoes the escaping done by the setter. A text that already held the literal
				// "%3C" before it was set comes back as "<", because the two cannot be told apart.
				string str = GetValue( ( int ) PaneProperty.PropIds.Text, string.Empty );
				str = str.Replace( "%3C", "<" ); 
				return str;
			}
			set
			{
				if ( value == null )
					value = string.Empty;
				// Every "<" is stored as "%3C". For example "a<b" is stored as "a%3Cb" and the
				// getter returns "a<b" again.
				value = value.Replace( "<", "%3C" );
				SetValue( ( int ) PaneProperty.PropIds.Text, value );
			}
		}

		/// <summary>
		/// Gets or sets specifying if the TabItem is visible on the WebTab.
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_ContentTabItem_P_Hidden")]
		[DefaultValue( false )]
		public bool Hidden
		{
			get
			{	
				return GetValue( ( int ) PaneProperty.PropIds.Hidden , false );
			}
			set
			{
				SetValue( ( int ) PaneProperty.PropIds.Hidden, value );
			}
		}

		/// <summary>
		/// Gets or sets if the TabItem will have a close button on the WebTab.
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue( DefaultableBoolean.NotSet )]
		[LocalizedDescription("LD_ContentTabItem_P_EnableCloseButton")]
		public DefaultableBoolean EnableCloseButton
		{
			get
			{	
				return ( DefaultableBoolean ) GetValue( ( int ) PaneProperty.PropIds.EnableCloseButton, ( int )DefaultableBoolean.NotSet );
			}
			set
			{
				SetValue( ( int ) PaneProperty.PropIds.EnableCloseButton, ( int ) value);
			}
		}

		/// <summary>
		/// Gets or sets if TabItem will have AutoSize on the WebTab.
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue( DefaultableBoolean.NotSet )]
		[LocalizedDescription("LD_ContentTabItem_P_AutoSize")]
		public DefaultableBoolean AutoSize
		{
			get
			{	
				return ( DefaultableBoolean ) GetValue( ( int ) PaneProperty.PropIds.EnableAutoSize, ( int ) DefaultableBoolean.NotSet );
			}
			set
			{
				SetValue( ( int ) PaneProperty.PropIds.EnableAutoSize, ( int ) value );
			}
		}
		
		/// <summary>
		/// Gets or sets the location of the TabItem in the TabItems collection.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue( -1 )]
		[LocalizedDescription("LD_ContentTabItem_P_VisibleIndex")]
		public int VisibleIndex
		{
			get
			{	
				return GetValue((int)AJAXContentPane.PaneProperty.PropIds.VisibleIndex, -1);
			}
			set
			{
				SetValue( (int)AJAXContentPane.PaneProperty.PropIds.VisibleIndex, value );
			}
		}

		/// <summary>
		/// Gets or sets the tabItem width.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue( typeof( Unit ), "")]
		[LocalizedDescription("LD_ContentTabItem_P_TabSize")]
		public Unit TabSize
		{
			get
			{	
				string t = GetValue( ( int ) PaneProperty.PropIds.Width, string.Empty );
				// An empty stored string stands for Unit.Empty, so the getter never calls
				// Unit.Parse on "".
				if ( t.Length == 0 )
					return Unit.Empty;
				// The setter writes the value with InvariantCulture, so it has to be parsed with
				// InvariantCulture too, whatever the page culture is.
				return Unit.Parse(t, System.Globalization.CultureInfo.InvariantCulture );
			}
			set
			{
				string t = string.Empty;
				if ( !value.IsEmpty ) 
				{
					// The fractional part is dropped, so 120.7px is stored as "120px". A value
					// that truncates to 0 or less is stored as empty.
					int intValue	= (int)( value.Value );
					// Only Pixel and Percentage sizes are kept. Any other unit type, such as em,
					// falls through and leaves t empty, which clears the size.
					if ( intValue > 0 ) 
						if ( value.Type.Equals( UnitType.Pixel ) )
							t = string.Format( System.Globalization.CultureInfo.InvariantCulture,
								"{0}px", 
								intValue );
						else if ( value.Type.Equals( UnitType.Percentage ) )
							t = string.Format( System.Globalization.CultureInfo.InvariantCulture,
								"{0}%", 
								intValue );
				}
				SetValue( ( int ) PaneProperty.PropIds.Width, t );
			}
		}

		/// <summary>
		/// Gets or sets the tabItem key, which uniquely locates a TabItem in the TabItems collection.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue( "" )]
		[LocalizedDescription("LD_ContentTabItem_P_Key")]
		public string Key
		{
			get
			{	
				return GetValue( ( int ) PropViewStateKey, string.Empty );
			}
			set
			{
				if ( value == null )
					value = string.Empty;
				// The Key is checked against this character list before it is stored. Any of these
				// characters makes the whole assignment fail, and the old key is kept.
				if ( value.IndexOfAny( new char[] {'<', '>', '\'', '"', '&', '\n', '\t', '\r'} ) >= 0 )
				{
					string s = SR.GetString( "LS_ContentTabItem_KeyException" );
					// Falls back to a built-in English message when the localized resource is
					// missing or empty.
					if ( s == null || s.Length == 0 )	s = @"Amper sign, new line, tab, greater, less and quote characters are not supported by the Key property";
					
					throw new Exception( s  );
				}
				SetValue( PropViewStateKey, value );
			}
		}

		/// <summary>
		/// width value of space before the Text or icon. 
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_ContentTabItem_P_MarginLeading")]
		[NotifyParentProperty( true )]
		public Unit MarginLeading
		{
			get
			{
				// An empty or unparsable stored value comes back as Unit.Empty.
				return ControlObject.ConvertToUnit( GetValue( ContentTabItem.MarginLeadingID, string.Empty ),Unit.Empty, true );
			}
			set
			{
				// Only pixel margins are stored. Any other unit is stored as empty, so reading the
				// property back gives Unit.Empty.
				SetValue( ContentTabItem.MarginLeadingID, value.IsEmpty? string.Empty: ( !value.Type.Equals( UnitType.Pixel )? string.Empty: value.ToString( CultureInfo.InvariantCulture ) ) );
			}
		}
        
		/// <summary>
		/// width value of space after the Text or icon.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_ContentTabItem_P_MarginTrailing")]
		public Unit MarginTrailing
		{
			get
			{
				return ControlObject.ConvertToUnit( GetValue( ContentTabItem.MarginTrailingID, string.Empty ),Unit.Empty, true );
			}
			set
			{
				// Same rule as MarginLeading: a value that is not in pixels is stored as empty.
				SetValue( ContentTabItem.MarginTrailingID, value.IsEmpty? string.Empty: ( !value.Type.Equals( UnitType.Pixel )? string.Empty: value.ToString( CultureInfo.InvariantCulture ) ) );
			}
		}

		/// <summary>
		/// specifying that the tab must be the first tab on the tab-row if the tabs do not fit on one row.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_ContentTabItem_P_NextRow")]
		[DefaultValue( false )]
		public bool NextRow
		{
			get{ return GetValue( ContentTabItem.NextRowID, (bool) false ); }
			set{ SetValue( ContentTabItem.NextRowID, value ); }
		}
		/// <summary>
		/// Image location value. If false then image is behind(before) text, if true then image is after text.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue( TabImageAlignment.Leading )]
		[LocalizedDescription("LD_ContentTabItem_P_ImageAlignment")]
		public TabImageAlignment ImageAlignment
		{
			get
			{
				// Leading is what is returned when no alignment has been stored.
				return ( TabImageAlignment ) GetValue( ContentTabItem.ImageAlignmentID, ( int ) TabImageAlignment.Leading);
			}
			set
			{
				SetValue( ContentTabItem.ImageAlignmentID, (int) value );
			}
		}
        
		/// <summary>
		/// text alt value for the image.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_ContentTabItem_P_ImageAltText")]
		public string ImageAltText
		{
			get
			{
				return GetValue( ContentTabItem.ImageAltTextID, string.Empty );
			}
			set
			{
				SetValue( ContentTabItem.ImageAltTextID, value );
			}
		}
        
		/// <summary>
		/// url of the image.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty()]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		[LocalizedDescription("LD_ContentTabItem_P_ImageUrl")]
		public string ImageUrl
		{
			get
			{
				return GetValue( ContentTabItem.ImageUrlID, string.Empty );
			}
			set
			{
				SetValue( ContentTabItem.ImageUrlID, value );
			}
		}
        
		/// <summary>
		/// url for the image when the Tab's State is Hover.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty()]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		[LocalizedDescription("LD_ContentTabItem_P_HoverImageUrl")]
		public string HoverImageUrl
		{
			get
			{
				return GetValue( ContentTabItem.HoverImageUrlID, string.Empty );
			}
			set
			{
				SetValue( ContentTabItem.HoverImageUrlID, value );
			}
		}
        
		/// <summary>
		/// url for the image when the Tab's State is Selected.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty()]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		[LocalizedDescription("LD_ContentTabItem_P_SelectedImageUrl")]
		public string SelectedImageUrl
		{
			get
			{
				return GetValue( ContentTabItem.SelectedImageUrlID, string.Empty );
			}
			set
			{
				SetValue( ContentTabItem.SelectedImageUrlID, value );
			}
		}
        
		/// <summary>
		/// url for the image when the Tab's State is Disabled.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty()]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		[LocalizedDescription("LD_ContentTabItem_P_DisabledImageUrl")]
		public string DisabledImageUrl
		{
			get
			{
				return GetValue( ContentTabItem.DisabledImageUrlID, string.Empty );
			}
			set
			{
				SetValue( ContentTabItem.DisabledImageUrlID, value );
			}
		}
        
		/// <summary>
		/// url for the image when the Tab's State is Active.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.CollectionObjectUrlEditor,Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[UrlProperty()]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		[LocalizedDescription("LD_ContentTabItem_P_ActiveImageUrl")]
		public string ActiveImageUrl
		{
			get
			{
				return GetValue( ContentTabItem.ActiveImageUrlID, string.Empty );
			}
			set
			{
				SetValue( ContentTabItem.ActiveImageUrlID, value );
			}
		}
        
		/// <summary>
		/// Enable and disable url-loading for the TabItem. The default value is ‘Default’ which indicates that the client behavior should resolve the 
		/// load url only if there is a statement in the HTML content which implies it should be done. 
		/// </summary>
		[DefaultValue( DefaultableBoolean.NotSet )]
		[NotifyParentProperty( true )]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_ContentTabItem_P_EnableLoadOnDemandUrl")]
		public DefaultableBoolean EnableLoadOnDemandUrl
		{
			get
			{	
				return ( DefaultableBoolean ) GetValue( ContentTabItem.EnableLoadOnDemandUrlID , ( int ) DefaultableBoolean.NotSet );
			}
			set
			{
				SetValue( ContentTabItem.EnableLoadOnDemandUrlID, ( int ) value );
			}
		}
		/// <summary>
		/// Returns or sets the css classes used for tabes rendering.
		/// </summary>
		
		[NotifyParentProperty(true)]
		[PersistenceModeAttribute(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content)]
		[TypeConverter( typeof( ExpandableObjectConverter ) ) ]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_ContentTabItem_P_TabCssClasses")]
		public TabItemCssClasses TabCssClasses
		{
			get
			{
				// Created on first access and then kept for the life of this tab.
				if ( _tabCssClasses == null )
					_tabCssClasses = new TabItemCssClasses( this, null );

				return _tabCssClasses;
			}
		}
		
		/// <summary>
		/// Returns if the TabCssClasses property should be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( 
			 EditorBrowsableState.Never )]
		protected bool	ShouldSerializeTabCssClasses()
		{
			// Reading _tabCssClasses directly, instead of the property, avoids creating the object
			// just to check it.
			return _tabCssClasses != null && ! _tabCssClasses.IsEmpty;
		}

		/// <summary>
		/// Resest the css classes.
		/// </summary>
		[EditorBrowsable( 
			 EditorBrowsableState.Never )]
		public void ResetTabCssClasses()
		{
			// Reset only runs when there is something to clear, so it never creates the classes
			// object on its own.
			if ( ShouldSerializeTabCssClasses() )
				TabCssClasses.Reset();
		}
		#endregion // Public Members	

		#region internal Members
		/// <summary>
		/// Returns the value based on its id.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		internal string GetSubValue( string id )
		{
			// Gives the sub-option objects access to this pane's string-keyed store.
			return base.GetValue( id, string.Empty );
		}

		/// <summary>
		/// Sets the value based on its id.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="val"></param>
		internal void SetSubValue( string id, string val )
		{
			base.SetValue( id, val );
		}
		#endregion // Protected Members	

		#region Protected Methods
		/// <summary>
		///  Overriden in order to handle properly when the conent is a User Control.
		/// </summary>
		/// <param name="state"></param>
		protected override void LoadViewState( object state )
		{
			//handle properly when the conent is a User Control
			string uc = this.UserControlUrl;
			base.LoadViewState( state );
			
			// Templates are rebuilt only when the restored URL differs from the captured one,
			// ignoring case, and the content was not already modified.
			if( this._isContentModified || uc.ToLower(CultureInfo.InvariantCulture).Equals( this.UserControlUrl.ToLower(CultureInfo.InvariantCulture) ) ) return;
			
			// re-create the templates 
			WebTab webtab = this.ControlMain as WebTab;
			if( webtab == null ) return;
			// _itemToInstantiate limits InstantiateTemplates to this one tab. It is cleared
			// afterwards so later calls are not limited to it.
			webtab._itemToInstantiate = this;	
			webtab.InstantiateTemplates();
			webtab._itemToInstantiate = null;
		}
		#endregion // Protected Methods	
	}
}
