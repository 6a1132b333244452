using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

using System.Drawing.Design;



using System.Xml.Serialization;
using System.Xml.Schema;


using Infragistics.Win;
using Infragistics.Win.Misc;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.DataSourceControls;
using Infragistics.Web.UI.DataSourceControls.Design;


using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

using System.Web.Security;
using System.Security;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Designers;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// HierarchicalDataSourceControlMainDesigner
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// Class used to modify the design-time behavior of the associated control.
	/// </para>
	/// </remarks>
	[SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
	public class HierarchicalDataSourceControlMainDesigner : FlatDataBoundControlDesigner, IHierarchicalDataSourceDesigner, IDesignerBase
	{
		#region Private Variables

		// Hierarchical data source event state
		private bool _raiseDataSourceChangedEvent;
		private bool _raiseSchemaRefreshedEvent;
		private int _suppressEventsCount;

		#endregion // Private Variables
        
		#region Public Events

        #region DataSourceChanged
        /// <summary>
        /// Occurs when the data source changes.
        /// </summary>
        public event EventHandler DataSourceChanged
		{
			add { this._dataSourceChangedEvent += value; }
			remove { this._dataSourceChangedEvent -= value; }
		}
		private event EventHandler _dataSourceChangedEvent;
        #endregion  //DataSourceChanged

        #region SchemaRefreshed
        /// <summary>
        /// Occurs when the schema is refreshed.
        /// </summary>
        public event EventHandler SchemaRefreshed
		{
			add { this._schemaRefreshedEvent += value; }
			remove { this._schemaRefreshedEvent -= value; }
		}
		private event EventHandler _schemaRefreshedEvent;
        #endregion  //SchemaRefreshed

		#endregion // Public Events

		#region Public Methods

        #region Configure
        /// <summary>
        /// Not supported; always throws a <see cref="NotSupportedException"/>.
        /// </summary>
        public virtual void Configure()
		{
			throw new NotSupportedException();
		}
        #endregion //Configure

        #region GetDesignTimeHtml
        /// <summary>
        /// Returns a Design-time mode HTML string that is used to visually represent the control.
        /// </summary>
        /// <returns>The design-time HTML representation of the WebHierarchicalDataSource control instance.</returns>
        /// <remarks>
        /// <para class="body">
        /// The GetDesignTimeHtml method returns placeholder HTML that represents the WebHierarchicalDataSource on the design surface.
        /// </para>
        /// </remarks>
        public override string GetDesignTimeHtml()
		{
			return this.CreatePlaceHolderDesignTimeHtml();
		}
        #endregion //GetDesignTimeHtml

        #region GetView
        /// <summary>
        /// Returns null; no <see cref="DesignerHierarchicalDataSourceView"/> is provided by this designer.
        /// </summary>
        /// <param name="viewPath">The path of the requested view.</param>
		public virtual DesignerHierarchicalDataSourceView GetView(string viewPath)
		{
			return null;
		}
        #endregion //GetView

		#endregion // Public Methods

		#region Protected Methods

		#region Event Methods
        #region Protected

            #region OnDataSourceChanged
            /// <summary>
            /// Raises the <see cref="Infragistics.Web.UI.Design.HierarchicalDataSourceControlMainDesigner.DataSourceChanged"/> event.
            /// </summary>
            /// <param name="e">An <see cref="System.EventArgs"/> containing event arguments.</param>
            /// <remarks>
            /// <para class="body">
            /// Raises the DataSourceChanged event. Override this method if you want to handle this event within your custom class.
            /// </para>
            /// </remarks>
            protected virtual void OnDataSourceChanged(EventArgs e)
		{ 
			// While suppressed, the event is only flagged as pending; ResumeDataSourceEvents
			// raises it once the count returns to zero.
			if (this.SuppressingDataSourceEvents) 
			{
				this._raiseDataSourceChangedEvent = true;
				return;
			}
			if (this._dataSourceChangedEvent != null)
			{
				this._dataSourceChangedEvent.Invoke(this, e);
			}
			// Clearing the pending flag after raising makes sure a later resume does not raise the
			// same change a second time.
			this._raiseDataSourceChangedEvent = false;
		}
        #endregion //OnDataSourceChanged

        #region OnSchemaRefreshed
        /// <summary>
        /// Raises the <see cref="Infragistics.Web.UI.Design.HierarchicalDataSourceControlMainDesigner.SchemaRefreshed"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> containing event arguments.</param>
        /// <remarks>
        /// <para class="body">
        /// Raises the SchemaRefreshed event. Override this method if you want to handle this event within your custom class.
        /// </para>
        /// </remarks>
        protected virtual void OnSchemaRefreshed(EventArgs e)
		{
			// Follows the same suppress-and-defer rule as OnDataSourceChanged, using its own
			// pending flag.
			if (this.SuppressingDataSourceEvents)
			{
				this._raiseSchemaRefreshedEvent = true;
				return;
			}
			if (this._schemaRefreshedEvent != null) 
			{
				this._schemaRefreshedEvent.Invoke(this, e);
			}
			this._raiseSchemaRefreshedEvent = false;
		}
        #endregion //OnSchemaRefreshed

		#endregion //Protected
		#endregion

		#endregion // Protected Methods

		#region Properties

        #region CanConfigure
        /// <summary>
        /// Indicates whether the WebHierarchicalDataSource can be configured from the designer. Always returns false.
        /// </summary>
        public virtual bool CanConfigure
		{
			get 
			{
				return false;
			}
		} 
        #endregion //CanConfigure

        #region CanRefreshSchema
        /// <summary>
        /// Returns a boolean value indicating whether the schema can be refreshed.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// When this property return true, the designer display a refresh schema link on the smart tag that will cause the schema to become refreshed.
        /// </para>
        /// </remarks>
        public virtual bool CanRefreshSchema
		{
			get 
			{
				return false;
			}
		}
        #endregion //CanRefreshSchema

        #region SuppressingDataSourceEvents
        /// <summary>
        /// Gets a bool value indicating whether data source events should be suppressed.
        /// </summary>
        protected bool SuppressingDataSourceEvents
		{
			get { return (this._suppressEventsCount > 0); }
		}
        #endregion //SuppressingDataSourceEvents

		#endregion // Properties

		#region Methods

		#region Protected

        #region ResumeDataSourceEvents
        /// <summary>
        /// Resumes raising the DataSourceChanged and SchemaRefreshed events.
        /// </summary>
        public virtual void ResumeDataSourceEvents()
		{
			// Calls must be paired with SuppressDataSourceEvents; resuming with a count of zero
			// throws rather than letting the count go negative.
			if (this._suppressEventsCount == 0)
			{
				throw new InvalidOperationException("WebHierarchicalDataSource Error: CannotResumeEvents");
			}
			this._suppressEventsCount--;

			// Pending events fire only when the outermost suppression ends, so nested suppress
			// calls fold many changes into one event of each kind.
			if (this._suppressEventsCount == 0)
			{
				if (this._raiseDataSourceChangedEvent)
				{
					this.OnDataSourceChanged(EventArgs.Empty);
				}
				if (this._raiseSchemaRefreshedEvent) 
				{
					this.OnSchemaRefreshed(EventArgs.Empty);
				}
			}
		}
        #endregion //ResumeDataSourceEvents

        #region SuppressDataSourceEvents
        /// <summary>
        /// Suppresses raising the DataSourceChanged and SchemaRefreshed events until they are resumed.
        /// </summary>
        public virtual void SuppressDataSourceEvents()
		{
			// Suppression nests: each call must be matched by one ResumeDataSourceEvents call
			// before events are raised again.
			this._suppressEventsCount++;
		}
        #endregion //SuppressDataSourceEvents

        #region RefreshSchema
        /// <summary>
        /// Not supported; always throws a <see cref="NotSupportedException"/>.
        /// </summary>
        /// <param name="preferSilent"></param>
        public virtual void RefreshSchema(bool preferSilent)
		{
			throw new NotSupportedException();
		}
        #endregion //RefreshSchema

        #region OnCreateRelationsClick
        
        /// <summary>
        /// Called when the user clicks the OnCreateRelationsClick.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
		protected virtual void OnCreateRelationsClick(object sender, System.EventArgs e)
		{
			// Opens the editor for the data sources forming the hierarchy.
			ComponentEditorBase componentEditor = new ComponentEditorBase(ComponentEditorCommand.EditDataSourcesFormingHierarchy);			
			componentEditor.EditComponent(this.Component);
		}
        
        #endregion //OnCreateRelationsClick

        #region IDesignerBase Members

        /// <summary>
        /// Applies changes; this designer has nothing to apply.
        /// </summary>
        void IDesignerBase.ApplyChanges()
        {

        }
        #endregion // IDesignerBase Members
        #region ShowAboutBox
        /// <summary>
        /// Displays the about box dialog.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected void ShowAboutBox(object sender, EventArgs e)
        {
            Infragistics.Web.UI.Framework.IUltraLicensedComponent component = this.Component as Infragistics.Web.UI.Framework.IUltraLicensedComponent;
            
            if (component != null)
            {
                Infragistics.WebUI.Shared.AboutDialog d = new Infragistics.WebUI.Shared.AboutDialog(component);
                
                d.ShowDialog();
                d.Dispose();
            }
        }
        #endregion //ShowAboutBox
        #region InvokeDesignerEditor

        /// <summary>
        /// Invokes the designer editor.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="info">The info.</param>
        /// <returns></returns>
        public virtual bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info)
        {

            // The transaction is named after the command, so the undo entry reflects which editor
            // was opened.
            using (DesignerTransaction trans = (this.Component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost).CreateTransaction(command.ToString()))
            {
                try
                {
                    this.RaiseComponentChanging(null);
                }
                catch (CheckoutException ce)
                {
                    if (ce == CheckoutException.Canceled)
                    {
                        return false;
                    }
                    else
                    {
                        throw ce;
                    }
                }

                if (!this.DisplayDesignerForm(command))
                {
                    this.RaiseComponentChanged(null, null, null);
                    trans.Cancel();

                    return false;
                }

                // Unlike the data-bound designer, this class calls RaiseComponentChanged directly,
                // since its ApplyChanges does nothing.
                this.RaiseComponentChanged(null,null,null);
                trans.Commit();
            }

            return true;
        }
        #endregion InvokeDesignerEditor

        #region DisplayDesignerForm
        /// <summary>
        /// Displays the designer form.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        protected virtual bool DisplayDesignerForm(ComponentEditorCommand command)
        {
            DesignerFormBase form = this.CreateDesignerForm(command);

            DialogResult result;

            IUIService service = GetService(typeof(IUIService)) as IUIService;
            if (service != null)
            {
                result = service.ShowDialog(form);
            }
            else
            {
                result = form.ShowDialog();
            }

            return result == DialogResult.OK;
        }
        #endregion //DisplayDesignerForm

        #region CreateDesignerForm

        /// <summary>
        /// Creates the designer form.
        /// </summary>
        /// <param name="command">The component editor command.</param>
        /// <returns>The designer form.</returns>
        protected virtual DesignerFormBase CreateDesignerForm(ComponentEditorCommand command)
        {
            // No collection provider is passed, so the form gets null for it.
            return new DesignerFormBase(this, command, null);
        }

        #endregion CreateDesignerForm

		#endregion //Protected

		#endregion //Methods

	}
}
