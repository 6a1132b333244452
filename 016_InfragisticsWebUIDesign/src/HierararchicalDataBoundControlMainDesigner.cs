using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;


using System.Drawing.Design;

using System.Collections;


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
	/// HierararchicalDataBoundControlMainDesigner
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The class is used to customize the design-time behavior of the respective runtime control.
	/// </para>
	/// </remarks>
	public class HierararchicalDataBoundControlMainDesigner : System.Web.UI.Design.WebControls.HierarchicalDataBoundControlDesigner, IDesignerBase, System.Web.UI.Design.IDataSourceDesigner
	{
		#region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="HierararchicalDataBoundControlMainDesigner" /> class.
        /// </summary>
        public HierararchicalDataBoundControlMainDesigner() : base() { }
		#endregion // Constructors

		#region Base Class Overrides

        #region AllowResize
        /// <summary>
        /// Gets a value indicating whether the user can resize the WebControl.
        /// </summary>
        public override bool AllowResize
        {
            get
            {
                return true;
            }
        }
        #endregion //AllowResize

        #region GetDesignTimeHtml
        /// <summary>
        /// Gets the Html representation of this control. 
        /// </summary>
        /// <returns></returns>
        public override string GetDesignTimeHtml()
        {
            return base.GetDesignTimeHtml();
        }

        #endregion //GetDesignTimeHtml

		#endregion

		#region Overrides

        #region UsePreviewControl

        /// <summary>
        /// Gets a value indicating whether the component should use Preview to render it self.
        /// </summary>
        /// <value></value>
        /// <returns>
        /// true if [use preview control]; otherwise, false.
        /// </returns>
        protected override bool UsePreviewControl
        {
            get
            {
                return true;
            }
        }

        #endregion // UsePreviewControl

        #region OnEditNodesClick
        
        /// <summary>
        /// Called when the user clicks OnEditNodesClick not in code view, from a verb or button click.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
		protected virtual void OnEditNodesClick(object sender, System.EventArgs e)
		{
			ComponentEditorBase componentEditor = new ComponentEditorBase(ComponentEditorCommand.EditHierarchicalItemCollection);			
			componentEditor.EditComponent(this.Component);
		}
        
        #endregion //OnEditNodesClick

        #region OnEditItemsClick
        
        /// <summary>
        /// Called when the user clicks OnEditItemsClick in not code view, from a verb or button click.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
		protected virtual void OnEditItemsClick(object sender, System.EventArgs e)
		{
			ComponentEditorBase componentEditor = new ComponentEditorBase(ComponentEditorCommand.EditItemCollection);			
			componentEditor.EditComponent(this.Component);
		}
        
        #endregion //OnEditItemsClick

        #region OnEditDataBindingsClick

        /// <summary>
        /// Called when the user clicks the OnEditDataBindingsClick.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event Arguments.</param>
		protected virtual void OnEditDataBindingsClick(object sender, System.EventArgs e)
		{
			ComponentEditorBase componentEditor = new ComponentEditorBase(ComponentEditorCommand.EditHierarchicalDataBindings);
			componentEditor.EditComponent(this.Component);
		}
        
        #endregion //OnEditDataBindingsClick

        #endregion //Overrides

		#region Public
        
        #region InvokeDesignerEditor

        /// <summary>
        /// Invokes the designer editor.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="info">Info provider that offered the collection to edit.</param>
        /// <returns></returns>
        public virtual bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            // All edits made through the dialog share one designer transaction so they can be
            // undone together; a missing designer host makes this line throw.
            using (DesignerTransaction trans = (this.Component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost).CreateTransaction("HierarchicalCollectionEditor"))
            {
                try
                {
                    // A canceled checkout means the user declined to edit the file, so the editor
                    // is not shown; any other checkout failure is rethrown.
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
                    
                // On cancel, ComponentChanged is still raised to pair with the ComponentChanging
                // call above before the transaction is rolled back.
                if (!this.DisplayDesignerForm(command, info))
                {
                    this.RaiseComponentChanged(null,null,null);
                    trans.Cancel();
                    
                    return false;
                }
			
                ((IDesignerBase)this).ApplyChanges();
                trans.Commit();
            }

            return true;
        }

        #region IDesignerBase Members
        void IDesignerBase.ApplyChanges()
        {
            this.RaiseComponentChanged(null, null, null);
        }
        #endregion // IDesignerBase Members

        #endregion InvokeDesignerEditor

        #region Protected

        #region DisplayDesignerForm
        /// <summary>
        /// Displays the designer form.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="info">Info provider of the collection to edit.</param>
        /// <returns>bool</returns>
        protected virtual bool DisplayDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            DesignerFormBase form = this.CreateDesignerForm(command, info);

            DialogResult result;

            // The host's UI service is used when available so the dialog is parented by the design
            // environment; otherwise the form is shown on its own.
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
        /// <param name="info">Info provider that will be giving the collection to edit.</param>
        /// <returns>The designer form.</returns>
        protected virtual DesignerFormBase CreateDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            // When no provider is passed, the designer itself is used, which gives null if this
            // designer does not implement IProvideCollectionInfo.
            if (info == null)
                info = this as IProvideCollectionInfo;

            return new DesignerFormBase(this, command, info);
        }
        #endregion CreateDesignerForm

        #region ShowAboutBox
        /// <summary>
        /// Displays the about box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event Arguments.</param>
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

        #endregion //Protected

		#endregion //Public
        #region SunsettedMembers

        /// <summary>
        /// Not Supported
        /// </summary>
        public bool CanConfigure
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        public bool CanRefreshSchema
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        public void Configure()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        public event EventHandler DataSourceChanged;

        /// <summary>
        /// Not Supported
        /// </summary>
        /// <param name="viewName">viewName</param>
        /// <returns>DesignerDataSourceView</returns>
        public DesignerDataSourceView GetView(string viewName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        /// <returns>viewnames in string format</returns>
        public string[] GetViewNames()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        /// <param name="preferSilent"></param>
        public void RefreshSchema(bool preferSilent)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        public void ResumeDataSourceEvents()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not Supported
        /// </summary>
        public event EventHandler SchemaRefreshed;

        /// <summary>
        /// Not Supported
        /// </summary>
        public void SuppressDataSourceEvents()
        {
            throw new NotSupportedException();
        }
        #endregion

        #region Component Initialization

        /// <summary>
        /// Called when a control is added to the design surface.
        /// </summary>
        /// <param name="defaultValues">A collection of name-value pairs to initialize on the component.</param>
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);

            DesignerHelper.ReportControlActivity(this.Component as System.Web.UI.WebControls.WebControl, "Created " + this.Component.GetType().Name);
        }

        /// <summary>
        /// Called when a control is ready for initialization.
        /// </summary>
        /// <param name="defaultValues">A collection of name-value pairs to initialize on the component.</param>
        public override void InitializeExistingComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeExistingComponent(defaultValues);

            DesignerHelper.ReportControlActivity(this.Component as System.Web.UI.WebControls.WebControl, "Loaded " + this.Component.GetType().Name);
        }

        #endregion

        #region Overrides

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);

            // EnvDTEReference is initialised only for sited components, because the site is what
            // it is passed.
            if (component.Site != null)
                EnvDTEReference.Init(component.Site);

            DesignerHelper.ReportControlActivity(this.Component as System.Web.UI.WebControls.WebControl, "Initialized " + this.Component.GetType().Name);
        }

        #endregion
    }

}
