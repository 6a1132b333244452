using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Infragistics;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    /// <summary>
    /// A class that represents the Tab's content area.
    /// </summary>
    /// <remarks>
    /// <p class="body">The ContentPane class represents the Tab's content area. The ContentPane is associated with its Tab via the <b>Tab.ContentPane</b> property, and vice versa via the <b>ContentPane.Tab</b> property. You access the ContentPane of a Tab through the <b>Tab.ContentPane</b> property.</p>
    /// <p class="body">Each ContentPane is a template for its own display area, and can display anything that HTML can display. Through the ContentPane, you configure extended borders and scrolling for the display area. You also specify an outside HTML page to appear in the display area, or via the <b>UserControlUrl</b> property specify an ASPX page as a User Control.</p>
	///	<p class="body">To immediately display the content of the HTML page specified via the <b>TargetUrl</b> property, set the Tab's <b>Selected</b> property to <b>True</b> for that tab. The HTML page associated with that tab is immediately loaded into the content pane of the tab. To display the target URL asynchronously, set the Tab's <b>Selected</b> property to <b>True</b> and enable the <b>EnableAsync</b> property for that tab.</p>
    /// </remarks>
    [ParseChildren(false)]
    [PersistChildren(false)]
    [ToolboxItem(false)]
    public class ContentPane : Control, INamingContainer
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ContentPane class.
        /// </summary>
        public ContentPane()
        {
        }

        /// <summary>
        /// Moves this pane's settings between owners. The old owner's values are copied back into
        /// the local fields before the owner reference is replaced. Otherwise the getters would
        /// already read from the new owner. With init set, or a null owner, nothing is pushed onto
        /// the new owner.
        /// </summary>
        internal void SetOwner( Tab owner, bool init )
        {
            // save the values head-off
            if ( this.owner != null )
            {
                this.targetUrl           = this.owner.TargetUrl;
                this.userControlUrl      = this.owner.UserControlUrl;
                this.borderColor         = this.owner.BorderColor;
                this.borderStyle         = this.owner.BorderStyle;
                this.borderWidth         = this.owner.BorderWidth;
				this.scrollable			 = this.owner.Scrollable;
				this.frameTitle			 = this.owner.FrameTitle;
				this.enableRelativeLayout= this.owner.EnableRelativeLayout;
                // BaseID writes base.ID directly, because the ID getter returns the owner's ID
                // while an owner is set.
                this.BaseID = this.owner.ID;
            }
            this.owner = owner;
            if ( owner == null || init ) return;
            // now transfer the values
            owner.TargetUrl          = this.targetUrl;
            owner.UserControlUrl     = this.userControlUrl;
            owner.BorderColor        = this.borderColor;
            owner.BorderStyle        = this.borderStyle;
            owner.BorderWidth        = this.borderWidth;
			owner.Scrollable		 = this.scrollable;
			owner.FrameTitle		 = this.frameTitle;
			owner.EnableRelativeLayout= this.enableRelativeLayout;
            owner.ID = this.BaseID;
        }
        #endregion Constructors

        #region Member Variables

        /// <summary>
        /// While set, every property below reads and writes through this Tab. The local fields are
        /// the source of values only while the pane has no owner.
        /// </summary>
        internal Tab owner;

        private BorderStyle borderStyle;
        private OverflowType scrollable;
        private bool enableRelativeLayout;
        private string targetUrl = string.Empty;
        private string userControlUrl = string.Empty;
        private Color borderColor = Color.Empty;
        private Unit borderWidth = Unit.Empty;
        private string frameTitle = string.Empty;

        #endregion Member Variables

        #region Base Overrides
        /// <summary>
        /// The unique ID associated with the ContentPane.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>ID</b> property is read-only if the ContentPane is associated with a Tab (as per <b>Tab.ContentPane</b>). The ID provided for the individual ContentPane is the same as the ID provided to the owning Tab.</p>
        /// <p class="body">If you create a ContentPane that is not associated with any Tab, you can specify a custom ID for that ContentPane.</p>
        /// </remarks>
        [DefaultValue("")]
        public override string ID
        {
            get
            {
                // An owned pane always reports its Tab's ID, whatever was set on the pane itself.
                if (this.owner != null)
                    return this.owner.ID;
                return base.ID;
            }
            set
            {
                // Both IDs are written, so the pane and its Tab stay in step.
                base.ID = value;
                if ( this.owner != null )
                    this.owner.ID = value;
            }
        }

        /// <summary>
        /// Reads and writes the control's own ID without forwarding to the owner.
        /// </summary>
        internal string BaseID
        {
            get { return base.ID; }
            set { base.ID = value; }
        }

        /// <summary>
        /// The URL to the HTML page that is to be loaded into the ContentPane.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>TargetUrl</b> property sets the URL to load into the content pane area. The target URL can be asynchronous, to load only the requested tab instead of all tabs. You can also set the target URL for only those Tabs that are visible upon the initial rendering.</p>
        /// <p class="body">When using an Async Target URL page, be sure to set the position of the TabStrip via the <b>TabStrip</b> property. Also, be sure to set the width and height of the WebTab via the <b>Height</b> and <b>Width</b> properties.</p>
        /// <p class="body">If you set the TargetUrl via the ContentPane and set the TargetUrl on the Tab in the editor, the ContentPane setting applies.</p>
        /// <p class="body">If both the Tab and Target Url ContentPane are defined, the content of the ContentPane will not be displayed.</p>
        /// </remarks>
        [LocalizedDescription("LD_ContentPane_P_TargetUrl")]
        [DefaultValue("")]
        public string TargetUrl
        {
            get
            {
                if (this.owner != null)
                    return this.owner.TargetUrl;
                return this.targetUrl;
            }
            set
            {
                if (this.owner != null)
                    this.owner.TargetUrl = value;
                // The local field is kept up to date even while owned. The owner receives the raw
                // value, and only the field goes through String0.
                this.targetUrl = StyleHelper.String0(value);
            }
        }

        /// <summary>
        /// The ASP.NET User Control to display within this ContentPane.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <b>UserControlUrl</b> property sets the User Control to load into the ContentPane area. If you set the UserControlUrl via the ContentPane and set the UserControlUrl on the Tab in the editor, the ContentPane setting applies.</p>
        /// <p class="body">If both the Tab and Target Url ContentPane are defined, the content of the ContentPane will not be displayed.</p>
        /// </remarks>
        [LocalizedDescription("LD_ContentPane_P_UserControlUrl")]
        [DefaultValue("")]
        public string UserControlUrl
        {
            get
            {
                if (this.owner != null)
                    return this.owner.UserControlUrl;
                return this.userControlUrl;
            }
            set
            {
                if (this.owner != null)
                    this.owner.UserControlUrl = value;
                this.userControlUrl = StyleHelper.String0(value);
            }
        }

		/// <summary>
		/// A UserControl that is instantiated via the ContentTempalate or UserControl URL property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UserControl UserControl
		{
			get
			{
				// Child controls are built on demand, so EnsureChildren runs first. Otherwise a
				// user control that is not created yet would be missed.
				if ( this.owner != null && this.owner.owner != null )
				{
					// We are on a need basis adding controls to the WebTab. So we don't
					// know if the user requested the control to be auto-added to the 
					// Controls collection or not. So don't do the auto add here and
					// call EnsureChildren instead.
					// 
                    this.owner.owner.EnsureChildren();
				}

				if ( this.HasControls( ) )
				{
					// Returns the first UserControl child and ignores any later ones. Returns null
					// when there is none.
					foreach ( Control control in this.Controls )
					{
						if ( control is UserControl )
							return (UserControl)control;
					}
				}

				return null;
			}
		}

        /// <summary>
        /// Determines whether the Tab associated with this ContentPane should display.
        /// </summary>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public override bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        #endregion Base Overrides

		#region BorderColor
		/// <summary>
		///  The color of the border surrounding a Tab's ContentPane area - the area in which the content of the tab is displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>BorderColor</b> property sets the color for the border surrounding the Tab's ContentPane area. The border is displayed for a Tab if BorderStyle is set to any value and BorderWidth is set to a value greater than 0.</p>
		/// <p class="body">You can optionally set the BorderColor of the ContentPane. If you set the border color via the ContentPane and set the border color for the Tab in the editor, the ContentPane setting applies.</p>
		/// </remarks>
		[DefaultValue(typeof(Color), ""), LocalizedDescription("LD_ContentPane_P_BorderColor")]
		public Color BorderColor
		{
			get
			{
				if ( this.owner != null )
					return this.owner.BorderColor;

				return this.borderColor;
			}
			set 
			{ 
				if ( this.owner != null )
					this.owner.BorderColor = value;

				this.borderColor = value;
			}
		}	
		#endregion //BorderColor
        
		#region BorderWidth
		/// <summary>
		/// The border width of the ContentPane area.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>BorderWidth</b> property sets the border width of the ContentPane area. The border is displayed for a Tab if BorderStyle is set to any value and BorderWidth is set to a value greater than 0</p>
		/// <p class="body">You can optionally set the BorderWidth of the ContentPane. If you set the border width via the ContentPane and set the border width for the Tab in the editor, the ContentPane setting applies.</p>
		/// </remarks>
		[DefaultValue(typeof(Unit), ""), LocalizedDescription("LD_ContentPane_P_BorderWidth")]
        public Unit BorderWidth
		{
			get
			{
				if ( this.owner != null )
					return this.owner.BorderWidth;

				return this.borderWidth;
			}
			set 
			{ 
				if ( this.owner != null )
					this.owner.BorderWidth = value;

				this.borderWidth = value;
			}
        }	
		#endregion //BorderWidth
        
		#region BorderStyle
		/// <summary>
		/// The border style of the ContentPane area.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>BorderStyle</b> property sets the style of the border surrounding the ContentPane.</p>
		/// <p class="body">You can optionally set the BorderStyle of the ContentPane. If you set the border style via the ContentPane and set the border style for the Tab in the editor, the ContentPane setting applies.</p>
		/// </remarks>
		[DefaultValue(BorderStyle.NotSet), LocalizedDescription("LD_ContentPane_P_BorderStyle")]
        public BorderStyle BorderStyle
		{
			get
			{
				if ( this.owner != null )
					return this.owner.BorderStyle;

				return this.borderStyle;
			}
			set 			
			{ 
				if ( this.owner != null )
					this.owner.BorderStyle = value;

				this.borderStyle = value;
			}
        }	
		#endregion //BorderStyle
        
		#region Scrollable      
		/// <summary>
		/// Indicates whether the scroll bars should be displayed for the Tab's content pane.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Scrollable</b> property specifies whether and when scrollbars appear in the page. By default, the content area of the WebTab or a Target URL page will display a scollbar if necessary for the content. You can suppress scrollbars, and in the case of Async Target URL pages, specify whether scrollbars should be enabled to support scrolling to the customer entered URL in the display area.</p>
		/// <p class="body">You can optionally set the scrollable setting of the content pane. If you set the scrollable flag via the ContentPane and set the scrollable flag for the Tab in the editor, the ContentPane setting applies.</p>
		/// </remarks>
		[LocalizedDescription("LD_ContentPane_P_Scrollable")]
        [DefaultValue( OverflowType.Visible )]
		public OverflowType Scrollable
		{
			get
			{
				if ( this.owner != null )
					return this.owner.Scrollable;

				return this.scrollable;
			}
			set 
			{ 
				if ( this.owner != null )
					this.owner.Scrollable = value;

				this.scrollable = value;
			} 
		}
		#endregion //Scrollable

		#region FrameTitle
		/// <summary>
		/// The pop-up tooltip to be displayed for the frame of the ContentPane.
		/// </summary>
		/// <remarks>
		/// <p>By default, the FrameTitle is set to the Tab.TargetURL value, such that when you mouse over the area you see the URL of the Target URL for your tab. You can override this property by setting the FrameTitle associated with the property to a different string value, DefaultValue is an empty string.</p>
		/// <p>If you set the FrameTitle property at design time it applies to the ContentPane only. If you set this at runtime and you have set the Tab's FrameTitle property as well, this property on the ContentPane will override the Tab setting.</p>
		/// </remarks>
		/// <example class="body">We want to display nothing to the user when they hover their mouse over the ContentPane, so I can set FrameTitle to Empty String, as follows:
		/// <CodeBlock target="client">
		///	&lt;script language="JavaScript"&gt;<br/>
		/// function InitializeEvents(tabControl){<br/>
		///		var myContentPane = tabControl.Tabs.getItem(0).ContentPane;  
		///		myContentPane.setFrameTitle("");  
		/// }  <br/>
		///&lt;/script&gt;  <br/>
		///&lt;ignWebTab:UltraWebTab id=UltraWebTab1 runat="server" Height="100px" Width="100px"&gt;<br/>
		///		&lt;DefaultTabStyle Height="22px" Width="80px"&gt;&lt;/DefaultTabStyle&gt;<br/>
		///		&lt;ClientSideEvents InitializeTabs="InitializeEvents"&gt;&lt;/ClientSideEvents&gt;<br/>
		///		&lt;Tabs&gt;<br/>
		///			&lt;ignWebTab:Tab runat="server" Text="Our Tab"&gt;<br/>
		///				&lt;ContentPane FrameTitle="" &gt;<br/> 
		///				&lt;/ContentPane&gt;<br/>
		///			&lt;/ignWebTab:Tab&gt;<br/>
		///			&lt;ignWebTab:Tab Text="And a Tab"&gt;<br/>
		///				&lt;ContentPane TargetUrl="http://www.cnn.com"&gt;<br/>
		///				&lt;/ContentPane&gt; &lt;/ignWebTab:Tab&gt;<br/>
		///		&lt;/Tabs&gt;<br/>
		///	&lt;/ignWebTab:UltraWebTab&gt;</CodeBlock>
		/// </example>
		[LocalizedDescription("LD_ContentPane_P_FrameTitle")]
		[DefaultValue("")]
		public string FrameTitle
		{
			get
			{
				if ( this.owner != null )
					return this.owner.FrameTitle;

				return this.frameTitle;
			}
			set 
			{ 
				if ( this.owner != null )
					this.owner.FrameTitle = value;

				this.frameTitle = StyleHelper.String0 (value);
			}
		}
		#endregion //FrameTitle

		#region EnableRelativeLayout
		/// <summary>
		/// A flag that indicates whether the content pane layouts out its controls in a relative manner.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property takes effect only in DownLevel browsers. It enables the client-side layout manager to lay out the controls in the content pane area. After the contents are loaded into the content pane area, the content pane is laid out on the client and control will appear in the correct locations. Note that once the page is loaded, further content pane sizings are not laid out through this layout unless EnableViewState is false. You can disable the view state, such that this layout manager works every time you get new data and lay out the content pane controls on the client after the content pane is loaded.</p>
		/// </remarks>
		/// <example class="body">This sample shows how to enable the relative layout for the WebTab. Notice that the Textbox appears within the border of the WebTab. If the Textbox where to appear below the tab, it would be off the border since it is position-relative, not absolute position.
		/// <CodeBlock target="server">
		/// &lt;ig:WebComboBox style="Z-INDEX: 102; LEFT: 81px; TOP: 73px" id="WebComboBox1" CurrentValue="Click to expand for more items"
		///		FillDirection="TopBottom" NoDataMessage="No Data" SelectedIndex="2" runat="server" &gt;<br/>
		///  <br/>
		///	&lt;/ig:WebComboBox&gt;<br/>
		/// &lt;ignWebTab:UltraWebTab id="UltraWebTab1" style="Z-INDEX: 101; LEFT: 24px; POSITION: absolute;	TOP: 120px" runat="server"
		///		Width="528px" Height="304px" EnableRelativeLayout="True"&gt;<br/>
		///	&lt;Tabs&gt;<br/>
		///		&lt;ignWebTab:Tab&gt;<br/>
		///			&lt;ContentPane&gt;
		///				&lt;ig:WebTextEdit StyleSetName="Blue Diamond" id="WebTextEdit1" Text="This is a layed out statement that appears within the tab border"
		///				 runat="server"&gt&lt;/ig:WebTextEdit&gt;<br/>
		///			&lt;/ignWebTab:ContentPane&gt;<br/>
		///		&lt;/ignWebTab:Tab&gt;<br/>
		///	&lt;/Tabs&gt;<br/>
		///&lt;/ignWebTab:UltraWebTab&gt;</CodeBlock>
		/// </example>
		[LocalizedDescription("LD_ContentPane_P_EnableRelativeLayout")]
		[DefaultValue(false)]
		public bool EnableRelativeLayout
		{
			get
			{
				if ( this.owner != null )
					return this.owner.EnableRelativeLayout;

				return this.enableRelativeLayout;
			}
			set 
			{ 
				if ( this.owner != null )
					this.owner.EnableRelativeLayout = value;
					
				this.enableRelativeLayout = value;
			}
		}
		#endregion //EnableRelativeLayout

        #region IsAsyncPostBack

        /// <summary>
        /// Determines whether this content pane is in an asynchronous postback.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool IsAsyncPostBack
        {
            get
            {
                // False whenever the pane is not attached to a Tab that belongs to a WebTab.
                return null != this.owner && null != this.owner.owner 
                    && this.owner.owner.IsCallBackTab( this.owner );
            }
        }

        #endregion // IsAsyncPostBack

		#region Children

		/// <summary>
		/// The collection of controls in the ContentPane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ControlCollection Children  
		{
			get { return base.Controls; }
		}

		#endregion

		#region Controls

		/// <summary>
		/// Returns a collection of controls that are child controls of the ContentPane
		/// </summary>
		public override ControlCollection Controls
		{
			get
			{
				// An unowned pane, or a Tab outside a WebTab, exposes its own collection with no
				// side effects.
				if ( this.owner == null || this.owner.owner == null )
					return base.Controls;

				if ( this.owner.owner.allowAutoAdd )
				{
					// WebTabs that have ControlCollection as part of their design model cannot allow
					// auo adding of controls at any server side event. It's simply because the page
					// does not know about the control in the design model and does not know how to 
					// track control's view state and savethe state when the page is saved. This leads
					// to the state of the content pane hidden fields to accumulate each time a tab
					// is selected.
					// 
					if ( ! this.owner.owner.Controls.Contains( this ) )
					{
						// An HttpException from Add, such as from a collection that cannot be
						// changed at this point, is swallowed. The pane then stays outside the
						// WebTab's controls.
						try { this.owner.owner.Controls.Add( this );	}
						catch ( HttpException ) { }
					}					
				} 
				else if ( ! this.owner.owner.IsDesign && 
					null == this.owner.ContentTemplate && this.UserControlUrl.Length == 0 )
					this.owner.owner.EnsureChildren( );

				return base.Controls;
			}
		}
		#endregion Controls

		#region HasControls

		/// <summary>
		/// Returns true if the content pane has any controls
		/// </summary>
		/// <returns>True if child controls exist</returns>
		public override bool HasControls()
		{
			// Uses base.HasControls and base.Controls, not the Controls override, so this check
			// never triggers auto-adding or EnsureChildren.
			int controlCount = 0;
			
			if ( base.HasControls( ) )
				controlCount = base.Controls.Count;

			if ( controlCount == 1 )
			{
				// Ignore white-space only literal control.
				// 
				if ( null == this.owner || null == this.owner.ContentTemplate )
				{
					// A single literal made only of characters at or below space counts as no
					// controls. For example "\r\n   " returns false. This applies only when the
					// Tab has no ContentTemplate.
					LiteralControl lit = base.Controls[0] as LiteralControl;
					if ( null != lit )
					{
						string text = lit.Text;
						for ( int i = text.Length; i-- > 0; )
						{
							if ( text[i] > ' ' )
								return true;
						}
						return false;
					}
				}
			}
			
			return controlCount > 0;
		}

		#endregion //HasControls

		#region ToString

		/// <summary>
		/// Returns a string representation of the ContentPane.
		/// </summary>
		public override string ToString()
		{
			// HasData returns null when there is nothing to show. It returns a URL to display as
			// is. It returns an empty string when only settings or controls exist, which gives the
			// localized text.
			string url = this.HasData( );
			if ( null == url )
				return string.Empty;

			if ( url.Length > 0 )
				return url;

			return SR.GetString( 
				base.Controls.Count > 0 ? "UltraWebTab_ContentPane_HasControls" : "UltraWebTab_HasData" );
		}

		#endregion ToString

		#region HasData

		/// <summary>
		/// Returns the TargetUrl when one is set. Otherwise it returns a UserControlUrl longer than
		/// four characters. Otherwise it returns an empty string when any border, scrolling or
		/// child control differs from the default, and null when nothing is set.
		/// </summary>
		internal string HasData()
		{
		
			string url = this.TargetUrl;
			if ( StyleHelper.String0( url ).Length > 0 )
				return url;

			url = this.UserControlUrl;
			// The URL must exceed four characters: "a.ascx" (6) is returned, while "x.ab" (4)
			// falls through to the checks below.
			if ( StyleHelper.String0( url ).Length > 4 )
				return url;


			// FrameTitle and EnableRelativeLayout are not part of this check. The Scrollable
			// comparison uses the same value as DefOverflowType.
			if ( !this.BorderColor.IsEmpty ||
				 !this.BorderWidth.IsEmpty ||
				 !this.BorderStyle.Equals( BorderStyle.NotSet ) ||
				 !this.Scrollable.Equals( OverflowType.Visible ) ||
				  base.Controls.Count != 0 )
				return string.Empty;

			return null;
		}


		#endregion //HasData	
		
		#region IStateManager Interface

		#region Track View State

		internal void TrackState ( )
		{
			// The guard makes repeated calls from the owner harmless.
			if ( ! this.IsTrackingViewState )
				this.TrackViewState ( );
		}

		#endregion // Track View State

		#region Load State
		
		/// <summary>
		/// Exposes the protected Control view-state methods to the owning Tab and WebTab.
		/// </summary>
		internal void LoadState ( object savedState )
		{
			this.LoadViewState ( savedState );
		}

		#endregion // Load State
		
		#region Save State

		internal object SaveState ( )
		{
			return this.SaveViewState ( );
		}


		#endregion // Save State
		
		#endregion // IStateManager Interface

		#region Constants
		/// <summary>
		/// Must match the DefaultValue on Scrollable and the comparison in HasData, or a default
		/// pane would count as having data.
		/// </summary>
		internal const OverflowType DefOverflowType = OverflowType.Visible;
		#endregion Constants
	}
}
