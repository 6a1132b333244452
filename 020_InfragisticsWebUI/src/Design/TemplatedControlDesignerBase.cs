using System;
using DesignerHelper = Infragistics.Web.UI.jQuery.Design.DesignerHelper;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel.Design;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util;

using Infragistics.Shared;


using Path = System.IO.Path;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Base designer for templated controls.
	/// </summary>
	public abstract class TemplatedControlDesignerBase : TemplatedControlDesigner
	{
		#region Members

		private bool customVerbsAdded = false;
		private DesignerVerbCollection verbs;
		private DesignerHelper helper = null;
		private bool checkedWebConfig = false;
		private DesignerVerb quickDesignVerb = null;		
		
		#endregion
		
		#region Constructors
		public TemplatedControlDesignerBase() 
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
				
				// base.Verbs is re-read on every access, but the custom verbs are appended only
				// once per designer instance. The flag prevents duplicate Quick Design and About
				// entries.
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

		/// <summary>
		/// Does nothing here. Derived designers override it, and it is shared by the context-menu
		/// verb and the smart-tag action.
		/// </summary>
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
	

		/// <summary>
		/// The about box is shown only for components that implement IUltraLicensedComponent. It is
		/// modal and disposed once it closes.
		/// </summary>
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

		/// <summary>
		/// Created lazily on first use. The reference manager may be null when the service is
		/// unavailable.
		/// </summary>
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
			// Without a component there is nothing to bind, so base rendering is used directly.
			if( null == this.Component )
				return base.GetDesignTimeHtml();
			
			string html = null;
			try
			{
				WebControl webControl = this.Component as WebControl;
				if( null != webControl )
				{
					// Binding runs before rendering so data-driven content appears in the preview.
					// Any exception from binding or rendering is shown inline as error HTML
					// instead of escaping to the designer.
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
		
		#endregion
		/// <summary>
		/// Handles error html for control that is being designed.
		/// </summary>
		/// <param name="e">Exception whose Message is being displayed on designer surface.</param>
		/// <returns>HTML string that displays the appropriate message on designer surface.</returns>
		protected override string GetErrorDesignTimeHtml( Exception e )
		{
			string message = "<p style=\"color:red\" >" + SR.GetString( "ErrorMsg_DesignTimeHTML" ) + ".</p><p style=\"font-size:smaller\" >";
			// The replace targets the two-character sequence backslash-n, not a newline character.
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

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The action list is built once per designer and wired to OnQuickDesignClick, so
                // the smart tag and the verb run the same handler.
                if (_ActionLists == null)
                    _ActionLists = new DesignerActionListCollection(new DesignerActionList[] { new DesignerBaseDesignerActionList(this.Component, new EventHandler(this.OnQuickDesignClick)) });

                return _ActionLists;
            }
        }
        private DesignerActionListCollection _ActionLists;		
		#endregion
	
	}
}
