using System;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Collections;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// This class provides the basic designer functionality shared by all the web controls in a VS/Windows app.
    /// </summary>
    public class DesignerBase : System.Web.UI.Design.ControlDesigner, IDesigner, IDesignerBase
    {
        #region Constructors

        /// <summary>
        /// Creates a new DesignerBase.
        /// </summary>
        public DesignerBase()
        {
        }

        #endregion

        #region Methods

        #region Protected Virtual Methods

        /// <summary>
        /// Callback for the Edit Items Collection smart task.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnEditItemsClick( object sender, EventArgs e )
        {
            // The item-collection editor opens directly on the component, without the transaction
            // handling of InvokeDesignerEditor.
            ComponentEditorBase collectionEditor = new ComponentEditorBase(ComponentEditorCommand.EditItemCollection);
            collectionEditor.EditComponent(this.Component);
        }

        /// <summary>
        /// Invokes the Visual Designer form for the specified ComponentEditorCommand.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public virtual bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            // invoke the Visual Designer form only for the EditItemCollection command
            if (command != ComponentEditorCommand.EditItemCollection)
            {
                // Other commands show no form here and report success, so the caller carries on.
                return true;
            }

            // The transaction groups every change made in the form into one undo unit named "Edit
            // Items Collection".
            using (DesignerTransaction trans = ((IDesignerHost)Component.Site.GetService(typeof(IDesignerHost))).CreateTransaction("Edit Items Collection"))
            {
                try
                {
                    this.RaiseComponentChanging(null);
                }
                catch (CheckoutException ex)
                {
                    // A cancelled checkout also cancels the transaction; any other checkout
                    // failure returns false and lets the using block dispose it.
                    if (ex == CheckoutException.Canceled)
                    {
                        trans.Cancel();
                    }
                    return false;
                }

                // get the Visual Designer for the current command and the OM object
                if (!DisplayDesignerForm(command, info))
                {
                    // The changing notification was already raised, so it is paired with a changed
                    // notification before the rollback.
                    this.RaiseComponentChanged(null, null, null);
                    trans.Cancel();
                    return false;
                }
                // set back the dirty bit
                ((IDesignerBase)this).ApplyChanges();

                // commit the designer transaction
                trans.Commit();
            }

            // return followup execution
            return true;
        }
        /// <summary>
        /// Helper callback to open the Visual Designer form.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private bool EditItemsChangeCallback(object context)
        {
            if (!DisplayDesignerForm(ComponentEditorCommand.EditItemCollection, this as IProvideCollectionInfo))
                return false;

            return true;
        }

        /// <summary>
        /// Applies the changes.
        /// </summary>
        void IDesignerBase.ApplyChanges()
        {
            RaiseComponentChanged(null, null, null);
        }

        /// <summary>
        /// Display the DesignerForm (a windows dialog window) fir the specified ComponentEditorCommand.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        protected virtual bool DisplayDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            DesignerFormBase frm;
            DialogResult result = DialogResult.Cancel;

            frm = CreateDesignerForm(command, info);


            // The host UI service is preferred so the dialog gets the host as its owner; a plain
            // modal ShowDialog is the fallback.
            IUIService uisvc = this.GetService(typeof(IUIService)) as IUIService;
            if ( uisvc != null )
            {
                result = uisvc.ShowDialog(frm);
            }
            else
            {
                result = frm.ShowDialog();
            }
            
            // Only OK counts as accepted; Cancel and every other result return false.
            return result == DialogResult.OK;
        }

        /// <summary>
        /// Helper method to create the DesignerFormBase (a windows dialog window).
        /// </summary>
        /// <param name="command"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        protected virtual DesignerFormBase CreateDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            if (info == null)
            {
                // With no info given, the designer itself is used, which is null when it does not
                // implement IProvideCollectionInfo.
                info = this as IProvideCollectionInfo;
            }

            DesignerFormBase frm = new DesignerFormBase(this, command, info);
            return frm;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the about box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void ShowAboutBox(object sender, EventArgs e)
        {
            IUltraLicensedComponent component = this.Component as IUltraLicensedComponent;
            if (component != null)
            {
                Infragistics.WebUI.Shared.AboutDialog dlg = new Infragistics.WebUI.Shared.AboutDialog(component);
                dlg.ShowDialog();
                // Dispose is not in a finally block, so an exception from ShowDialog skips it.
                dlg.Dispose();
            }
        }

        #endregion

        #endregion

        #region ControlDesigner/ComponentDesigner Overrides

        #region Properties

        /// <summary>
        /// We support resizing of the control (it's really just docking)
        /// </summary>
        public override bool AllowResize
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// gets the full GeneratedHTML
        /// </summary>
        /// <returns></returns>
        public override string GetDesignTimeHtml()
        {
            return base.GetDesignTimeHtml();
        }

        /// <summary>
        /// The Preview control means use GetDesignTimeHtml() content rather than call the designer's
        /// CreatePlaceHolderDesignTimeHtml method
        /// </summary>
        protected override bool UsePreviewControl
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a newly created component and reports its creation.
        /// </summary>
        /// <param name="defaultValues"></param>
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);

            // The component is cast to WebControl with as, so a component of another type is
            // passed as null.
            DesignerHelper.ReportControlActivity(this.Component as WebControl, "Created " + this.Component.GetType().Name);

        }

        /// <summary>
        /// Initializes an existing component and reports its loading.
        /// </summary>
        /// <param name="defaultValues"></param>
        public override void InitializeExistingComponent(System.Collections.IDictionary defaultValues)
        {
            base.InitializeExistingComponent(defaultValues);

            DesignerHelper.ReportControlActivity(this.Component as WebControl, "Loaded " + this.Component.GetType().Name);
        }

        /// <summary>
        /// This method is called by the framework after allocating the designer instance.
        /// It is here that the associated component is set, so you have access to its site.
        /// Typically, this information is stored for use later.
        /// </summary>
        /// <param name="component"></param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // Runs after base.Initialize, since Component is assigned there.
            DesignerHelper.ReportControlActivity(this.Component as WebControl, "Initialized " + this.Component.GetType().Name);
        }

        #endregion

        #endregion
    }
}
