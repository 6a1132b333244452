using System;
using DesignerHelper = Infragistics.Web.UI.jQuery.Design.DesignerHelper;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using System.Web.UI.Design.WebControls;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.ComponentModel.Design;

using Infragistics.WebUI.Util;
using Infragistics.WebUI.Shared;

using Infragistics.Shared;

using Point = System.Drawing.Point;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Base designer for data list controls.
	/// </summary>
	public abstract class DataListDesignerBase : BaseDataListDesigner
	{
		#region Members

		private DesignerVerbCollection verbs;
		private DesignerVerb	navBarVerb = null;
		private DesignerHelper	helper = null;
		private DesignerVerb quickDesignVerb = null;
		/// <summary>
		/// Public flag with no effect inside this class.
		/// </summary>
		public Boolean IsLaunchedFromDesigner = false;
				

		#endregion

		#region Constructors
		public DataListDesignerBase() :	base()
		{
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
				// Unlike the other designers, base.Verbs is ignored here. The collection is built
				// once and contains only the two custom verbs.
				if(this.verbs == null) 
				{
					this.verbs = new DesignerVerbCollection();

					quickDesignVerb = new DesignerVerb(SR.GetString("Quick_Design"), new EventHandler(OnQuickDesignClick)); 					
					this.verbs.Add(quickDesignVerb);				

					// The integration helper is created the first time the verbs are built, before
					// the About verb is added.
					if(this.helper == null) 
					{
						WebFormsReferenceManager referenceManager	=	this.GetService(typeof(WebFormsReferenceManager)) as WebFormsReferenceManager;
						this.helper = DesignerHelper.GetIntegrationHelper( this, referenceManager );
					}

					this.verbs.Add(new DesignerVerb(SR.GetString("About"), new EventHandler(this.ShowAboutBox)));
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

		#endregion

		#region Methods

		/// <summary>
		/// The control is re-rendered on every resize so the preview tracks its new size.
		/// </summary>
		[Obsolete]
		protected override void OnControlResize()
		{
			this.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Handles exception in formatting html and attemps to display it in designer as html.
		/// </summary>
		/// <param name="e"> Exception that has been thrown from underlying system.</param>
		/// <returns> An HTML string that displays appropriate message on designer surface.</returns>
		protected override string GetErrorDesignTimeHtml( Exception e )
		{
			string message = "<p style=\"color:red\" >" + SR.GetString( "ErrorMsg_DesignTimeHTML" ) + ".</p><p style=\"font-size:smaller\" >";
			// As in the other designers, only the literal backslash-n sequence becomes a line
			// break.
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
		/// Handles design time html for control that is being designed.
		/// </summary>
		/// <returns> HTML string of the control that is being designed with all the applicable settings.</returns>
		public override string GetDesignTimeHtml()
		{
			// Components that render their own preview through IProvideDesignTimeHtml bypass base
			// rendering. That rendering is not wrapped in error handling here.
			IProvideDesignTimeHtml provider = this.Component as IProvideDesignTimeHtml;
			if ( provider == null )
				return base.GetDesignTimeHtml();
			return provider.GetDesignTimeHtml();
		}

		public void RaiseComponentChanged()
		{
			// The tag is marked dirty first so the change is persisted when the change event
			// follows.
			this.Tag.SetDirty(true);

			// Calling RaiseComponentChanged with empty parameters does not actually raise the
			// OnComponentChanged event, so a member-less change with empty values is raised.
			this.RaiseComponentChanged( null, "", "" );

		}

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built once and reused. The smart-tag QuickDesign action calls
                // OnQuickDesignClick.
                if (_ActionLists == null)
                    _ActionLists = new DesignerActionListCollection(new DesignerActionList[] { new DesignerBaseDesignerActionList(this.Component, new EventHandler(this.OnQuickDesignClick)) });

                return _ActionLists;
            }
        }
        private DesignerActionListCollection _ActionLists;		


		#endregion
	}
}
