/*
 * Defines a server control that writes a client-side dialog manager: a post-data field,
 * placeholder text only on a design surface, and a creation call that carries its stored settings.
 * Properties go through the inherited GetValue and SetValue under keys from the constants region.
 * ClientEvents is created on first access and registered as a sub-object for state handling.
 * Rendering goes through WebDialogManagerRenderer, which appends ContentUrl, Caption, FormWidth,
 * FormHeight and Modality to the property list before the base renderer takes over. Unlike the
 * activator, the constructor leaves the inherited script settings untouched.
 */
using System; 
using System.Collections; 
using System.ComponentModel; 
using System.Web; 
using System.Web.UI; 
using System.Windows.Forms; 
using System.Text;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.WebSchedule;



namespace Infragistics.WebUI.WebDialog
{
	/// <summary>
	/// Web server control that renders the client-side dialog manager.
	/// </summary>
	[
		ParseChildren(true),
		ToolboxData("<{0}:WebDialogManager runat=server></{0}:WebDialogManager>"), ToolboxItem(false),
		DefaultProperty(""),
		DefaultEvent("")
	]
	internal class WebDialogManager : SmartWebControl
	{
		#region Properties

		#region Design Time

		[
		LocalizedCategory("Behavior"),
			LocalizedDescription("LC_WebDialogManager_P_ContentUrl"),
			NotifyParentProperty(true)	
		]
		public string ContentUrl
		{
			// The fallback is defaultContentUrl, null; the renderer replaces a null URL with an
			// empty string.
			get { return (string)this.GetValue(ContentUrlId, this.defaultContentUrl); }
			set { this.SetValue(ContentUrlId, value); }
		}

		[
		LocalizedCategory("Appearance"),
			LocalizedDescription("LC_WebDialogManager_P_Name"),
			NotifyParentProperty(true),
			DefaultValue("")
		]
		public string Name
		{
			// Stored under NameId, but the renderer never adds Name to the property list.
			get { return (string)this.GetValue(NameId, this.defaultName); }
			set { this.SetValue(NameId, value); }
		}

		[
		LocalizedCategory("Appearance"),
			LocalizedDescription("LC_WebDialogManager_P_Caption"),
			NotifyParentProperty(true),
			DefaultValue("")
		]
		public string Caption
		{
			// A null Caption is written by the renderer as an empty string.
			get { return (string)this.GetValue(CaptionId, this.defaultCaption); }
			set { this.SetValue(CaptionId, value); }
		}

		[
		LocalizedCategory("Appearance"),
			LocalizedDescription("LC_WebDialogManager_P_FormWidth"),
			NotifyParentProperty(true)
		]
		public int FormWidth
		{
			// The fallback is 0; the value enters the property list as a boxed int.
			get { return (int)this.GetValue(FormWidthId, this.defaultFormWidth); }
			set { this.SetValue(FormWidthId, value); }
		}

		[
		LocalizedCategory("Appearance"),
			LocalizedDescription("LC_WebDialogManager_P_FormHeight"),
			NotifyParentProperty(true)
		]
		public int FormHeight
		{
			// Same pattern as FormWidth: the fallback is 0 and the value is written as an int.
			get { return (int)this.GetValue(FormHeightId, this.defaultFormHeight); }
			set { this.SetValue(FormHeightId, value); }
		}

		[
		LocalizedCategory("Behavior"),
			LocalizedDescription("The mode of the Dialog"),
			NotifyParentProperty(true)
		]
		public DialogModality Modality
		{
			// The default is boxed for GetValue and the result is cast back to DialogModality, so
			// an unset value reads as SingleInstanceModal.
			get { return (DialogModality)this.GetValue(ModalityId, (object)this.defaultModality); }
			set { this.SetValue(ModalityId, value); }
		}

		[
			LocalizedDescription("LC_WebDialogManager_P_ClientEvents"), NotifyParentProperty(true),
				TypeConverter(typeof(ExpandableObjectConverter)),
				PersistenceMode(PersistenceMode.InnerProperty)
		]
		public WebDialogManagerClientEvents ClientEvents
		{
			get
			{ 
				// Created on first access and registered with SetSubObject, so every later read
				// returns that same instance. It tracks view state from the start only if the
				// control is already tracking.
				WebDialogManagerClientEvents clientEvents = this.GetSubObject("ClientEvents") as WebDialogManagerClientEvents;
				if (clientEvents == null)
				{
					clientEvents = new WebDialogManagerClientEvents(this, this.IsTrackingViewState);
					this.SetSubObject("ClientEvents", clientEvents);
				}

				return clientEvents;
			}
		}

		#endregion // Design Time

		#endregion // Properties

		#region Overrides

		#region Sub Object

		protected override IStateManager CreateSubObject( string id )
		{
			// Routing through the getter means state restoration and page code share one events
			// object; other ids go to the base class.
			if ( id == "ClientEvents" )
				return this.ClientEvents;
			
			return base.CreateSubObject(id);
		}

		#endregion // Sub Object

		#region Renderer

		protected override SmartRenderer CreateRenderer() 
		{
			// Each call returns a fresh renderer tied to this control and its WebAgent.
			return new WebDialogManagerRenderer( this, this.WebAgent );
		}

		#endregion // Renderer

		#region OnPreRender
		protected override void OnPreRender( System.EventArgs e )
		{
			// Base pre-render runs first, then the renderer is ensured and given its pre-render
			// pass.
			base.OnPreRender(e);

			base.EnsureRenderer(); // ensures the renderer is not null
			renderer.PreRender();
		}

		#endregion // OnPreRender

		#region RenderContents

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Called again here so rendering does not rely on OnPreRender having created the
			// renderer.
			base.EnsureRenderer();
			// Unlike the activator, the post-data field is written first, then the contents
			// (design-time placeholder text only), then the creation call.
			renderer.RenderPostDataField(writer);
			renderer.RenderContents(writer);

			renderer.RenderControlCreate(writer, "WebDialogManager");
		}

		#endregion // RenderContents

		#endregion // Overrides

		#region Implementation

		#region Constants
		/// <summary>
		/// Keys for stored property values; they must stay unique per property.
		/// </summary>
		private const String ContentUrlId		= "ContentUrl";
		private const String NameId				= "Name";
		private const String CaptionId			= "Caption";
		private const String FormWidthId		= "FormWidth";
		private const String FormHeightId		= "FormHeight";
		private const String ModalityId			= "Modality";
		#endregion // Constants

		#region Member Variables

		private string defaultContentUrl		= null;
		private string defaultName				= null;
		private string defaultCaption			= null;
		private int defaultFormWidth			= 0;
		private int defaultFormHeight			= 0;
		/// <summary>
		/// The only non-empty default; every other default is null or 0.
		/// </summary>
		private DialogModality defaultModality	= DialogModality.SingleInstanceModal; 
		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Sets none of the inherited script fields that the activator's constructor assigns.
		/// </summary>
		public WebDialogManager() : base()
		{
		}

		#endregion // Constructors

		#region Renderer
		public override Type GetControlType() 
		{
			// A fixed type, so a subclass that does not override this still reports
			// WebDialogManager.
			return typeof(WebDialogManager);
		}

		#endregion // Renderer
		#endregion // Implementation
	}

	public class WebDialogManagerClientEvents : SmartClientEvents
	{
		#region Client Events
		/// <summary>
		/// Positional event names. Each property uses a fixed index into this array, and
		/// GetClientEventNameList returns the same array, so changing the order would remap
		/// properties to different events.
		/// </summary>
		private static readonly String[] clientNames = new String[] 
			{ 
				"DialogLoading",		
				"DialogLoaded",
				"DialogValidating",
				"DialogValidated",
				"DialogClosing",
				"DialogClosed"
			};

		[
			LocalizedDescription("LC_WebDialogManager_P_DialogLoading"), NotifyParentProperty(true),
				DefaultValue("")
		]
		public String DialogLoading
		{
			// An unset handler reads as string.Empty, consistent with DefaultValue("").
			get { return (string)(this.GetValue(clientNames[0], string.Empty)); }
			set { this.SetValue(clientNames[0], value); }
		}

		[
			LocalizedDescription("LC_WebDialogManager_P_DialogLoaded"), NotifyParentProperty(true),
				DefaultValue("")
		]
		public String DialogLoaded
		{
			get { return (string)(this.GetValue(clientNames[1], string.Empty)); }
			set { this.SetValue(clientNames[1], value); }
		}

		[
			LocalizedDescription("LC_WebDialogManager_P_DialogValidating"), NotifyParentProperty(true),
				DefaultValue("")
		]
		public String DialogValidating
		{
			get { return (string)(this.GetValue(clientNames[2], string.Empty)); }
			set { this.SetValue(clientNames[2], value); }
		}


		[
			LocalizedDescription("LC_WebDialogManager_P_DialogValidated"), NotifyParentProperty(true),
				DefaultValue("")
		]
		public String DialogValidated
		{
			get { return (string)(this.GetValue(clientNames[3], string.Empty)); }
			set { this.SetValue(clientNames[3], value); }
		}


		[
			LocalizedDescription("LC_WebDialogManager_P_DialogClosing"), NotifyParentProperty(true),
				DefaultValue("")
		]
		public String DialogClosing
		{
			get { return (string)(this.GetValue(clientNames[4], string.Empty)); }
			set { this.SetValue(clientNames[4], value); }
		}


		[
			LocalizedDescription("LC_WebDialogManager_P_DialogClosed"), NotifyParentProperty(true),
				DefaultValue("")
		]
		public String DialogClosed
		{
			get { return (string)(this.GetValue(clientNames[5], string.Empty)); }
			set { this.SetValue(clientNames[5], value); }
		}

		protected override string[] GetClientEventNameList()
		{
			// Hands out the shared static array itself, the same for every instance.
			return WebDialogManagerClientEvents.clientNames;
		}

		#endregion // Client Events

		/// <summary>
		/// Internal constructor, reached from the manager's ClientEvents getter; trackViewState
		/// goes to the base as given.
		/// </summary>
		internal WebDialogManagerClientEvents(object owner, bool trackViewState) : base(owner, trackViewState)
		{
		
		}
	}

	public class WebDialogManagerRenderer : SmartRenderer
	{
		public WebDialogManagerRenderer( SmartWebControl smartWebControl, WebAgent webAgent  )
			: base(smartWebControl, webAgent)
		{
		}
		#region Overrides

		protected override void RenderControlProperties( System.Collections.ArrayList propertyList, System.Text.StringBuilder buffer )
		{
			// Values are appended by position: ContentUrl and Caption as strings with null turned
			// into "", then FormWidth, FormHeight and Modality. For example, a manager with
			// ContentUrl "edit.aspx", no Caption, width 0 and height 0 adds "edit.aspx", "", 0, 0
			// and the modality, and then the base call handles the list.
			if ( ((WebDialogManager)this.smartWebControl).ContentUrl != null )
				propertyList.Add( ((WebDialogManager)this.smartWebControl).ContentUrl.ToString() );
			else
				propertyList.Add( string.Empty );

			if ( ((WebDialogManager)this.smartWebControl).Caption != null )
				propertyList.Add( ((WebDialogManager)this.smartWebControl).Caption.ToString() );
			else
				propertyList.Add( string.Empty );

			propertyList.Add( ((WebDialogManager)this.smartWebControl).FormWidth );

			propertyList.Add( ((WebDialogManager)this.smartWebControl).FormHeight );

			propertyList.Add( ((WebDialogManager)this.smartWebControl).Modality );

			base.RenderControlProperties( propertyList, buffer );
		}

		public override void RenderContents(HtmlTextWriter writer) 
		{		
			// Writes visible placeholder text only when the page is sited in a designer in design
			// mode; at run time nothing is written here.
			if( this.Page.Site != null && this.Page.Site.DesignMode )
				writer.Write("WebDialogManager");
		}		
		#endregion // Overrides
	}
}
