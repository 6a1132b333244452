/*
 * Defines a server control that writes no visible markup of its own, only a client-side creation
 * call for a dialog activator plus its post-data field, built from stored settings. Each property
 * reads and writes through the inherited GetValue and SetValue under a key from the constants
 * region. The ClientEvents object is created on first access and registered as a sub-object, so
 * its state travels with the control. At render time the control uses a
 * WebDialogActivatorRenderer, which appends ContentUrl, Caption, FormWidth, FormHeight and
 * Modality in that order before its base class runs. The renderer's empty RenderContents keeps
 * container markup out of the page.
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

namespace Infragistics.WebUI.WebDialog
{
	/// <summary>
	/// Web server control that renders the client-side dialog activator.
	/// </summary>
	[
		ParseChildren(true),
		ToolboxData("<{0}:WebDialogActivator runat=server></{0}:WebDialogActivator>"), ToolboxItem(false),
		DefaultProperty(""),
		DefaultEvent("")
	]
	internal class WebDialogActivator : SmartWebControl
	{
		#region Properties

		#region Design Time

		[
		LocalizedCategory("Behavior"),
			LocalizedDescription("LC_WebDialogActivator_P_ContentUrl"),
			NotifyParentProperty(true)	
		]
		public string ContentUrl
		{
			// GetValue is given defaultContentUrl, which is null, as its fallback; the renderer
			// writes a null URL as an empty string.
			get { return (string)this.GetValue(ContentUrlId, this.defaultContentUrl); }
			set { this.SetValue(ContentUrlId, value); }
		}

		[
		LocalizedCategory("Appearance"),
			LocalizedDescription("LC_WebDialogActivator_P_Name"),
			NotifyParentProperty(true),
			DefaultValue("")
		]
		public string Name
		{
			// Name is stored under NameId, but the renderer does not add it to the property list
			// it writes out.
			get { return (string)this.GetValue(NameId, this.defaultName); }
			set { this.SetValue(NameId, value); }
		}

		[
		LocalizedCategory("Appearance"),
			LocalizedDescription("LC_WebDialogActivator_P_Caption"),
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
			LocalizedDescription("LC_WebDialogActivator_P_FormWidth"),
			NotifyParentProperty(true)
		]
		public int FormWidth
		{
			// The fallback is defaultFormWidth, 0; the renderer adds the value to the property
			// list as a boxed int, not as a string.
			get { return (int)this.GetValue(FormWidthId, this.defaultFormWidth); }
			set { this.SetValue(FormWidthId, value); }
		}

		[
		LocalizedCategory("Appearance"),
			LocalizedDescription("LC_WebDialogActivator_P_FormHeight"),
			NotifyParentProperty(true)
		]
		public int FormHeight
		{
			// Same pattern as FormWidth: the fallback is 0 and the value goes into the property
			// list as an int.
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
			// The enum default is boxed to object for GetValue, and the stored object is cast back
			// to DialogModality; the fallback is SingleInstanceModal.
			get { return (DialogModality)this.GetValue(ModalityId, (object)this.defaultModality); }
			set { this.SetValue(ModalityId, value); }
		}

		[
			LocalizedDescription("LC_WebDialogActivator_P_ClientEvents"), NotifyParentProperty(true),
				TypeConverter(typeof(ExpandableObjectConverter)),
				PersistenceMode(PersistenceMode.InnerProperty)
		]
		public WebDialogActivatorClientEvents ClientEvents
		{
			get
			{ 
				// The events object is created only once and registered with SetSubObject, so
				// later reads and CreateSubObject return the same instance. It begins tracking
				// view state only if the control already does.
				WebDialogActivatorClientEvents clientEvents = this.GetSubObject("ClientEvents") as WebDialogActivatorClientEvents;
				if (clientEvents == null)
				{
					clientEvents = new WebDialogActivatorClientEvents(this, this.IsTrackingViewState);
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
			// The ClientEvents id goes through the property getter, so restoring state creates and
			// registers the same instance the page uses; any other id falls through to the base
			// implementation.
			if ( id == "ClientEvents" )
				return this.ClientEvents;
			
			return base.CreateSubObject(id);
		}

		#endregion // Sub Object

		#region Renderer

		protected override SmartRenderer CreateRenderer() 
		{
			// Each call builds a new renderer bound to this control and its WebAgent.
			return new WebDialogActivatorRenderer( this, this.WebAgent );
		}

		#endregion // Renderer

		#region OnPreRender
		protected override void OnPreRender( System.EventArgs e )
		{
			// Base pre-render runs first; then the renderer is guaranteed to exist and gets its
			// own pre-render pass.
			base.OnPreRender(e);

			base.EnsureRenderer(); // ensures the renderer is not null
			renderer.PreRender();
		}

		#endregion // OnPreRender

		#region RenderContents

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// EnsureRenderer is repeated so rendering does not depend on OnPreRender having
			// created the renderer.
			base.EnsureRenderer();
			// This renderer's RenderContents is empty, so the output comes from the create call
			// and then the post-data field, in that order.
			renderer.RenderContents(writer);
			renderer.RenderControlCreate(writer, "WebDialogActivator");
			renderer.RenderPostDataField(writer);
		}

		#endregion // RenderContents

		#endregion // Overrides

		#region Implementation

		#region Constants
		/// <summary>
		/// Storage keys for GetValue and SetValue. Each must stay distinct, or two properties would
		/// share one stored slot.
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
		/// The only non-empty default: an unset Modality reads as SingleInstanceModal.
		/// </summary>
		private DialogModality defaultModality	= DialogModality.SingleInstanceModal; 
		internal const string ResScriptFileName	= "ig_webdialog.js";
		/// <summary>
		/// Joined at compile time into the embedded dialog script's resource name, so renaming
		/// ResScriptFileName changes both the script file name and the resource name.
		/// </summary>
		private const string ResDialogJavaScript = "Infragistics.WebUI.WebSchedule.js." + ResScriptFileName;
		#endregion // Member Variables

		#region Constructors

		public WebDialogActivator() : base()
		{
			// Sets the inherited script fields: the registration key, the script file name, an
			// empty default file name and the embedded resource name from ResDialogJavaScript.
			this.clientScriptRegisterKey = "ig_webdialog";
			this.javaScriptFile = ResScriptFileName;
			this.defaultJavaScriptFileName = "";
			this.resourceJavaScript = ResDialogJavaScript; 
		}

		#endregion // Constructors

		#region Renderer
		public override Type GetControlType() 
		{
			// Returns a fixed type rather than GetType(), so a subclass that does not override
			// this still reports WebDialogActivator.
			return typeof(WebDialogActivator);
		}

		#endregion // Renderer
		#endregion // Implementation
	}

	public class WebDialogActivatorClientEvents : SmartClientEvents
	{
		#region Client Events
		/// <summary>
		/// Event names by position. Each property below uses a fixed index into this array, and
		/// GetClientEventNameList returns the same array, so reordering the entries would bind the
		/// properties to other events.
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
			LocalizedDescription("LC_WebDialogActivator_P_DialogLoading"), NotifyParentProperty(true),
				DefaultValueAttribute("")
		]
		public String DialogLoading
		{
			// An unset handler reads as an empty string, which agrees with the DefaultValue
			// attribute.
			get { return (string)(this.GetValue(clientNames[0], string.Empty)); }
			set { this.SetValue(clientNames[0], value); }
		}

		[
			LocalizedDescription("LC_WebDialogActivator_P_DialogLoaded"), NotifyParentProperty(true),
				DefaultValueAttribute("")
		]
		public String DialogLoaded
		{
			get { return (string)(this.GetValue(clientNames[1], string.Empty)); }
			set { this.SetValue(clientNames[1], value); }
		}

		[
			LocalizedDescription("LC_WebDialogActivator_P_DialogValidating"), NotifyParentProperty(true),
				DefaultValueAttribute("")
		]
		public String DialogValidating
		{
			get { return (string)(this.GetValue(clientNames[2], string.Empty)); }
			set { this.SetValue(clientNames[2], value); }
		}


		[
			LocalizedDescription("LC_WebDialogActivator_P_DialogValidated"), NotifyParentProperty(true),
				DefaultValueAttribute("")
		]
		public String DialogValidated
		{
			get { return (string)(this.GetValue(clientNames[3], string.Empty)); }
			set { this.SetValue(clientNames[3], value); }
		}


		[
			LocalizedDescription("LC_WebDialogActivator_P_DialogClosing"), NotifyParentProperty(true),
				DefaultValueAttribute("")
		]
		public String DialogClosing
		{
			get { return (string)(this.GetValue(clientNames[4], string.Empty)); }
			set { this.SetValue(clientNames[4], value); }
		}


		[
			LocalizedDescription("LC_WebDialogActivator_P_DialogClosed"), NotifyParentProperty(true),
				DefaultValueAttribute("")
		]
		public String DialogClosed
		{
			get { return (string)(this.GetValue(clientNames[5], string.Empty)); }
			set { this.SetValue(clientNames[5], value); }
		}

		/// <summary>
		/// Returns the shared static array itself, so every instance reports the same list.
		/// </summary>
		protected override string[] GetClientEventNameList()
		{
			return WebDialogActivatorClientEvents.clientNames;
		}

		#endregion // Client Events

		/// <summary>
		/// Internal, so instances are created inside the assembly, for example by the activator's
		/// ClientEvents getter; trackViewState is passed to the base unchanged.
		/// </summary>
		internal WebDialogActivatorClientEvents(object owner, bool trackViewState) : base(owner, trackViewState)
		{
		
		}
	}

	public class WebDialogActivatorRenderer : SmartRenderer
	{
		public WebDialogActivatorRenderer( SmartWebControl smartWebControl, WebAgent webAgent  )
			: base(smartWebControl, webAgent)
		{
		}
		#region Overrides

		/// <summary>
		/// Appends values by position: ContentUrl and Caption as strings, with null replaced by an
		/// empty string, then FormWidth, FormHeight and Modality as boxed values; then the base
		/// class processes the list. For example, with no URL, Caption "Edit", width 400 and height
		/// 300, the list gains "", "Edit", 400, 300 and the modality, in that order.
		/// </summary>
		protected override void RenderControlProperties( System.Collections.ArrayList propertyList, System.Text.StringBuilder buffer )
		{
			if ( ((WebDialogActivator)this.smartWebControl).ContentUrl != null )
				propertyList.Add( ((WebDialogActivator)this.smartWebControl).ContentUrl.ToString() );
			else
				propertyList.Add( string.Empty );

			if ( ((WebDialogActivator)this.smartWebControl).Caption != null )
				propertyList.Add( ((WebDialogActivator)this.smartWebControl).Caption.ToString() );
			else
				propertyList.Add( string.Empty );

			propertyList.Add( ((WebDialogActivator)this.smartWebControl).FormWidth );

			propertyList.Add( ((WebDialogActivator)this.smartWebControl).FormHeight );

			propertyList.Add( ((WebDialogActivator)this.smartWebControl).Modality );

			base.RenderControlProperties( propertyList, buffer );
		}

		/// <summary>
		/// The control calls this before RenderControlCreate, so leaving it empty means no
		/// container content is written, both at run time and on a design surface.
		/// </summary>
		public override void RenderContents(HtmlTextWriter writer) 
		{		
			// this is necessary since we cannot have this webDialogActivator container visible
		}		
		#endregion // Overrides
	}
}
