using System;
using DesignerHelper = Infragistics.Web.UI.jQuery.Design.DesignerHelper;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.ServiceProcess;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util;

using Infragistics.Shared;


using Path = System.IO.Path;
using System.Text.RegularExpressions;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Base designer for the web controls.
	/// </summary>
	public class DesignerBase : ControlDesigner, IUrlResolutionService
	{
		#region URL Resolution stuff

		/// <summary>
		/// Refreshed by GetDesignTimeHtml before each render. URL resolution reads it.
		/// </summary>
		private bool _IISRunning = false;
		private const string IGCOMMONIMAGES_AT_LOCALHOST = "http://localhost/ig_common/Images/";

		private bool IISRunning
		{
			get { return _IISRunning; }
			set { _IISRunning = value; }
		}

		/// <summary>
		/// Resolves client url if a filter has been set through property
		/// </summary>
		/// <param name="relativeUrl">Image/Background Image url that needs to be resolved</param>
		/// <returns>URL that is server independent and can be rendered on client side</returns>
		string IUrlResolutionService.ResolveClientUrl(string relativeUrl)
		{
			// When IIS is not running, image URLs that point at the localhost image path are
			// redirected to the local image installation folder. The URL is used as a regex
			// pattern, so its dots match any character. The match ignores case.
			if (relativeUrl != null && !this.IISRunning)
			{
				// Without a running IIS the images are taken from the local installation folder.
				return Regex.Replace( relativeUrl, IGCOMMONIMAGES_AT_LOCALHOST, GetImagesInstallationFolder() + "\\", RegexOptions.IgnoreCase );
			
			}
			return relativeUrl;
		}
		#endregion

		#region Members

		private bool customVerbsAdded = false;
		private DesignerVerbCollection verbs;
		private DesignerHelper helper = null;
		private bool checkedWebConfig = false;

		/// <summary>
		/// This is set to a reference to the designer form when its shown. It is the toplevel
		/// form using which you can show a preset designer or a quick design form
		/// </summary>
		internal object quickForm = null;
		private DesignerVerb quickDesignVerb = null;

		#endregion
		
		#region Constructors
		public DesignerBase() 
		{
			this.verbs = new DesignerVerbCollection();
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets whether the control can be resized in the designer.
		/// </summary>
		public override bool AllowResize 
		{ 
			get { return true; } 
		}

		/// <summary>
		/// Gets a collection of DesignerVerb objects.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get 
			{
				//get verbs from previous collection directly and add our custom verbs if not already done
				this.verbs = base.Verbs;
				
				// The Quick Design and About verbs are added once per designer instance, even
				// though base.Verbs is fetched again on every access.
				if(!this.customVerbsAdded) 
				{
					if(this.verbs == null) 
					{
						this.verbs = new DesignerVerbCollection();
					}
					quickDesignVerb = new DesignerVerb(SR.GetString("Quick_Design"), new EventHandler(OnQuickDesignClick)); 
					
					this.verbs.Add(quickDesignVerb);
					this.verbs.Add(new DesignerVerb(SR.GetString("About"), new EventHandler(this.ShowAboutBox)));

					
					this.customVerbsAdded = true;
				}

				return this.verbs;
			}
		}

		virtual protected void OnQuickDesignClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Gets the DesignerVerb object created for displaying quick action item in context menu
		/// of designer. If the verb is null it may mean either that the Verb property has not been
		/// called at the time of accessing this proeprty or that context menu is not defined to have
		/// this item temporarily or permanently.
		/// </summary>
		protected DesignerVerb QuickDesignVerb
		{
			get { return this.quickDesignVerb; }
		}
	

		private void ShowAboutBox(Object sender, EventArgs e)
		{
			IUltraLicensedComponent iComponent = this.Component as IUltraLicensedComponent;
			if ( iComponent != null )
			{
				AboutDialog about= new AboutDialog ( iComponent );
				about.ShowDialog();
				about.Dispose();
			}
		}

		virtual protected DesignerHelper Helper
		{
			get
			{
				if(helper == null)
				{
					WebFormsReferenceManager referenceManager	=	this.GetService(typeof(WebFormsReferenceManager)) as WebFormsReferenceManager;
					this.helper = DesignerHelper.GetIntegrationHelper( this, referenceManager );
				}

				return helper;
			}
		}

		#endregion // Properties
		
		#region Methods

		#region General

		/// <summary>
		/// Handles design time html for control that is being designed.
		/// </summary>
		/// <returns> HTML string of the control that is being designed with all the applicable settings.</returns>
		public override string GetDesignTimeHtml()
		{
			// Order matters: the designer registers as the component's URL filter and the IIS
			// state is refreshed before rendering, so image URLs resolved during rendering use the
			// current state.
			if( null == this.Component )
				return base.GetDesignTimeHtml();

			//Register this designer as the url resolution filter of the component
            IUrlResolutionFilter urlFilter = this.Component as IUrlResolutionFilter;
            if (urlFilter != null)
            {
                urlFilter.UrlResolutionFilter = this;
            }

			//Set this boolean member based on whether running IIS is availabile or not
			this.IISRunning = IsIISRunning();

			// Data binding and rendering failures are caught together and turned into inline error
			// HTML.
			string html = null;
			try
			{
				WebControl webControl = this.Component as WebControl;
				if( null != webControl )
				{
					webControl.DataBind();
				}
				html = base.GetDesignTimeHtml();
			}
			catch (Exception e )
			{
				html = this.GetErrorDesignTimeHtml( e );
			}
			
			return html;
		}
		
		/// <summary>
		/// Returns true only when the W3SVC service exists and is Running. Any other state, or a
		/// missing service, gives false. The full service list is enumerated on every call.
		/// </summary>
		public static bool IsIISRunning()
		{
			ServiceController[] services = ServiceController.GetServices();
			if (services != null)
			{
				foreach (ServiceController service in services)
				{
					if (service.ServiceName == "W3SVC")
					{
						return (service.Status == ServiceControllerStatus.Running);
					}
				}
			}
			return false;
		}

		const string ASPDOTNETSLASHIMAGES = "ASP.NET\\Images";
		/// <summary>
		/// Example: an install directory of C:\X resolves to C:\X\ASP.NET\Images.
		/// </summary>
		public static string GetImagesInstallationFolder()
		{
			return Path.Combine( DesignerBaseForm.GetInstallDirectoryFromRegistry(), ASPDOTNETSLASHIMAGES );
		}
		#endregion
		/// <summary>
		/// Handles error html for control that is being designed.
		/// </summary>
		/// <param name="e">Exception whose Message is being displayed on designer surface.</param>
		/// <returns>HTML string that displays the appropriate message on designer surface.</returns>
		protected override string GetErrorDesignTimeHtml( Exception e )
		{
			// Builds a red heading and the exception message, then the help link and the inner
			// exception message when one exists. The text is inserted without HTML encoding.
			string message = "<p style=\"color:red\" >" + SR.GetString( "ErrorMsg_DesignTimeHTML" ) + ".</p><p style=\"font-size:smaller\" >";
			message += e.Message.Replace( "\\n", "<br>" );

			// Display the HelpLink
			message += String.Format( "<br><a href=\"{0}\" >{0}</a>", e.HelpLink );

			// Display the message of the inner exception if there is one
			if ( null != e.InnerException )
			{
				message += "<br><span style='background:yellow'>" + e.InnerException.Message + "</span>";
			}

			return this.CreatePlaceHolderDesignTimeHtml( message );
		}


		/// <summary>
		/// True is we are being asked for Html for form that contains our UI component.
		/// That probably means that the user is asking for preview, so we give her what she needs
		/// using Server control rendering.
		/// </summary>
		protected bool IsPresetPreview
		{
			get
			{
				// True only when the control's direct parent is a form element and the control is
				// the form's only child.
				bool retVal = false;
				System.Web.UI.Control ctrl = this.Component as System.Web.UI.Control;
				if ( ctrl != null )
				{
					System.Web.UI.HtmlControls.HtmlControl form = ctrl.Parent as System.Web.UI.HtmlControls.HtmlControl;
					if ( form != null && form.TagName == "form" && form.HasControls() && form.Controls.Count == 1 )
					{
						retVal = true;
					}
				}
				return retVal;
			}
		}
		
		/// <summary>
		/// ProcessComponent changed is overriden so that if it is raised with sender as MakeFormDirty
		/// then it will mark the form as dirty, so that saving the form will serialize the settings
		/// </summary>
		public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			//Check if someone told us to mark the form as dirty
			if( sender != null && sender.Equals( "MakeFormDirty" ) )
			{
				//Get the form which we may be showing to user and mark as it dirty
                DesignerBaseForm quickAppearanceForm = null;
				// The notification is handled entirely here and never reaches the base class, so
				// no real property change is recorded.
				if ( quickAppearanceForm == null )
					quickAppearanceForm = this.quickForm as DesignerBaseForm;
				if ( quickAppearanceForm != null )
					quickAppearanceForm.MakeDirty();

				return;
			}

			//Let the base class handle any other notification
			base.OnComponentChanged( sender, ce );
		}

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Created once and shared. The smart-tag QuickDesign action runs the same handler
                // as the context-menu verb.
                if (_ActionLists == null)
                    _ActionLists = new DesignerActionListCollection(new DesignerActionList[] { new DesignerBaseDesignerActionList(this.Component, new EventHandler(this.OnQuickDesignClick)) });

                return _ActionLists;
            }
        }
        private DesignerActionListCollection _ActionLists;		
		#endregion

		#region HACK: for MS bug with "Force Serialization" of ASP.Net
		// The trick to force serialization of the designer is to call the
		// IWebElementDesigner.OnSave method of the control's element designer.
		//
		/// <summary>
		/// HACK: Forces serialization of the passed in control.
		/// </summary>
		/// <param name="control">The control whose design needs to be serialized.</param>
        public static void ForceSerialization(System.Web.UI.Control control)
        {
            // The element designer types are looked up by name and called through
            // reflection, so no direct reference to them is needed.
            Type elementDesignerInterface = FindLoadedType("Microsoft.Web.Design.Interop.IWebElementDesigner");
            // Both types are looked up by name at runtime. If either cannot be loaded, nothing
            // happens and no error is raised.
            Type elementDesignerType = FindLoadedType("Microsoft.Web.Design.ElementDesigner");
            if ( elementDesignerInterface != null && elementDesignerType != null)
            {
                MethodInfo m = elementDesignerType.GetMethod("GetElementDesigner",
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    new Type[] { typeof( System.Web.UI.Control ) },
                    null);
                if (m != null)
                {
                    // The control's element designer is fetched through the static factory, and
                    // OnSave is then invoked through the interface method.
                    object controlDesigner = m.Invoke(null, new object[] { control } );
                    MethodInfo om = elementDesignerInterface.GetMethod("OnSave");
                    if (controlDesigner != null && om != null)
                    {
                        om.Invoke(controlDesigner, new object[] { } );
                        
                    }
                }
            }
        }
        private static Type FindLoadedType(string typeName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName, false);
                if (type != null)
                    return type;
            }
            return null;
        }
		#endregion // HACK: for MS bug with "Force Serialization" of ASP.Net


        #region InitializeComponent methods
        /// <summary>
        /// Each call runs the base initialization first and then reports activity, labelled with
        /// the component's short type name.
        /// </summary>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            DesignerHelper.ReportControlActivity(this.Component as WebControl, "Created " + this.Component.GetType().Name);
        }

        public override void InitializeExistingComponent(IDictionary defaultValues)
        {
            base.InitializeExistingComponent(defaultValues);
            DesignerHelper.ReportControlActivity(this.Component as WebControl, "Loaded " + this.Component.GetType().Name);
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            DesignerHelper.ReportControlActivity(this.Component as WebControl, "Initialized " + this.Component.GetType().Name);
        }
        #endregion
	}

    #region DesignerBaseDesignerActionList class
    /// <summary>
    /// Inherits from <see cref="DesignerActionListBase"/>
    /// </summary>
    public class DesignerBaseDesignerActionList : DesignerActionListBase
    {
        /// <summary>
        /// The handler supplied by the owning designer, invoked when the QuickDesign action runs.
        /// It may be null, in which case the action does nothing.
        /// </summary>
        private EventHandler _OnQuickDesignClick;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="component">A reference to the component on with the DesignerActionList should be instantiated.</param>
        /// <param name="onQuickDesignClick">The handler invoked by the QuickDesign action.</param>
        public DesignerBaseDesignerActionList(IComponent component, EventHandler onQuickDesignClick)
            : base(component)
        {
            this.OnQuickDesignClick = onQuickDesignClick;
        }

        private EventHandler OnQuickDesignClick
        {
            get { return _OnQuickDesignClick; }
            set { _OnQuickDesignClick = value; }
        }

        /// <summary>
        /// Implmentation of the QuickDesign action.
        /// </summary>
        public override void QuickDesign()
        {
            if (this.OnQuickDesignClick != null)
                this.OnQuickDesignClick(this, EventArgs.Empty);
        }
    }
    #endregion // DesignerBaseDesignerActionList class
}
