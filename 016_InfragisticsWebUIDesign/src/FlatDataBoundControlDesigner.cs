using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EnvDTE;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;


namespace Infragistics.Web.UI.Design {
	/// <summary>
	/// FlatDataBoundControlDesigner extends DataBoundControlDesigner for use
	/// in TemplatedDataBoundControls. It provides the neccessary wireup for
	/// supporting the visual editors. It also supports simple schema 
	/// visualization in the designer and option to edit templates at 
	/// designtime. Also, in case there is a PreviewControl property
	/// defined by the TemplatedDataBoundControl or it is inherited from its
	/// base (which is asking for the template rendering to happen), the 
	/// designer should call OnDataSourceChanged with true to force the 
	/// Preview Control to be created.
	/// </summary>
	public class FlatDataBoundControlDesigner : DataBoundControlDesigner, IDesignerBase
	{
		
		/// <summary>
		/// Built lazily by the DataSourceDesignerObject property and reused; _dataSourceObjectValid
		/// marks whether its data is current.
		/// </summary>
		private DataSourceDesignerObject _dataSourceObject;

		private bool _dataSourceObjectValid;

		private bool _internalSchemaRefresh;

	    #region Designer Constructors

	    public FlatDataBoundControlDesigner() {
	    }
	    #endregion Designer Constructors

        #region Public Properties


        /// <summary>
        /// If true (default) , the designer adds the PreviewControl property on the component which should be used for displaying 
        /// the Templateable controls. Field template wouldn't handle most of the generic control templateable controls.
        /// </summary>
        protected override bool UsePreviewControl {
            get {
                return true;
            }
        }

        #endregion


		#region Initialize
		public override void Initialize(IComponent component) {
		

			base.Initialize(component);

			IServiceProvider sp = component.Site;
			// Initialize the environment DTE
			if (sp != null)
			{
				// EnvDTEReference is set up only when the component is sited; an unsited component
				// skips it.
				EnvDTEReference.Init(sp);
			}

			DesignerHelper.ReportControlActivity(Component as WebControl, "Initialized " + Component.GetType().Name);
		
		}

		#endregion Initialize

		#region Event/Handlers/Display methods
		/// <summary>
		/// For launching the HierarchicalCollectionEditor which provides a visual programming environment for managing Nodes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEditNodesClick(Object sender, EventArgs e)
		{
			ComponentEditorBase editor = new ComponentEditorBase(ComponentEditorCommand.EditHierarchicalItemCollection);
			editor.EditComponent(Component);
		}

		/// <summary>
		/// For launching the ItemCollectionEditor which provides a visual programming environment for managing Items
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEditItemsClick(Object sender, EventArgs e)
		{
			ComponentEditorBase editor = new ComponentEditorBase(ComponentEditorCommand.EditItemCollection);
			editor.EditComponent(Component);
		}

		/// <summary>
		/// For launching the DataBindingsCollectionEditor which provides a visual programming environment for managing Assiging DataFields to Databound Controls
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEditDataBindingsClick(Object sender, EventArgs e)
		{
			ComponentEditorBase editor = new ComponentEditorBase(ComponentEditorCommand.EditDataBindings);
			editor.EditComponent(Component);
			
			
		}

		#endregion //Event/Handlers/Display methods

		#region Display Invokers

		/// <summary>
		/// Launches the specified <paramref name="command"/> with teh provided <paramref name="info"/> editor
		/// </summary>
		/// <param name="command">Specifies the  editor to launch</param>
		/// <param name="info">Provides information to the editor about the collection being edited</param>
		/// <returns>Returns true when the query completed sucessfully</returns>
		public virtual bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info)
		{
			// Component.Site is used without a null check, so the component must be sited.
			// Everything the editor changes is wrapped in one designer transaction, so it can be
			// undone as a single step.
			using (DesignerTransaction t = ((IDesignerHost)(Component.Site.GetService(typeof(IDesignerHost)))).CreateTransaction("HierarchicalCollectionEditor")) 
			{
				try
				{
					// The change notice must come before any edit. A canceled checkout returns
					// false with nothing changed; any other checkout failure is thrown again.
					RaiseComponentChanging(null);
				} 
				catch(CheckoutException ce) 
				{
					if (ce != CheckoutException.Canceled) throw ce;
					return false;
				}
                // When the dialog is not confirmed with OK, the transaction is canceled and the
                // edits are rolled back.
                if (!DisplayDesignerForm(command, info))
                {
                    t.Cancel();                    
                    return false;
                }

				((IDesignerBase)this).ApplyChanges();

				t.Commit();
			} //using

			return true;
		} //InvokeDesignerEditor

		///<summary>
		/// Applies any changes made by the updateable form that have not already been applied to the design time host.
		///</summary>
		void IDesignerBase.ApplyChanges()
		{
			this.RaiseComponentChanged(null, null, null);

		}

		/// <summary>
		/// Launches the specified <paramref name="command"/> with teh provided <paramref name="info"/> editor
		/// </summary>
		/// <param name="command">Specifies the  editor to launch</param>
		/// <param name="info">Provides information to the editor about the collection being edited</param>
		/// <returns>Returns true when the query completed sucessfully</returns>
		protected virtual bool DisplayDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
		{
			DesignerFormBase EditorForm = CreateDesignerForm(command, info);

			DialogResult result;
            // IUIService is used when there is one, so the dialog is parented to the host;
            // otherwise a plain modal ShowDialog is used.
            IUIService uiService = GetService(typeof(IUIService)) as IUIService;
			if (uiService != null)
			{
				result = uiService.ShowDialog(EditorForm);
			}
			else 
			{
				result = EditorForm.ShowDialog();
			}

			if (result == DialogResult.OK)
				return true;

			return false;
		}

		/// <summary>
		/// Creates the editor form (in settings derived classes may need 
		/// to override this to use other forms) and should return the 
		/// design form.
		/// </summary>
		/// <param name="command">the type of command to create</param>
		/// <param name="info">Provides details used to configure the grid</param>
		/// <returns>An instance of DesignerFormBase</returns>
		protected virtual DesignerFormBase CreateDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
		{

			// because this is a designer we assume that it implements
			// IProvideCollectionInfo
			if (info == null)
				info = this as IProvideCollectionInfo;
			
			// The form is not disposed after it is shown.
			return new DesignerFormBase(this, command, info);
		}

		#endregion Display Invokers

		#region About Box 
		/// <summary>
		/// Shows About Box trigger for the Designer Verbs
		/// </summary>
		protected void ShowAboutBox(Object sender, EventArgs e)
		{	
            IUltraLicensedComponent component = Component as IUltraLicensedComponent;
			if (component != null)
			{
				Infragistics.WebUI.Shared.AboutDialog dialog = new Infragistics.WebUI.Shared.AboutDialog(component);
				dialog.ShowDialog();
				dialog.Dispose();
			}
		}
		#endregion

	     #region Public Properties
        
        /// <summary>
		/// Gets a value indicating whether the grid can be resized at design time.
		/// </summary>
		public override bool AllowResize {
			get {
				return true;
			}
		}

		/// <summary>
		/// Returns the designer host fragment that is the html of the designer surface.
		/// </summary>
		/// <returns>html fragment representing the designer</returns>
		public override string GetDesignTimeHtml()
		{
			// clearing templates each time, otherwise we don't get the latest changes/updates from the Templates Editor
			FlatDataBoundControl base_control = Component as FlatDataBoundControl;
			if (null != base_control)
			{
				// Templates are cleared and rebuilt on every render so that changes from the
				// template editor show up.
				base_control.ClearTemplates();
				base_control.EnsureTemplates();
			}
			return base.GetDesignTimeHtml ();
		}

        [NotifyParentProperty(true)]
		private DataSourceDesignerObject DataSourceDesignerObject 
		{

			get {
				if (_dataSourceObject == null)
				{
					_dataSourceObject = CreateDataSourceDesignerObject(null);
				}

				return _dataSourceObject;
			}

			set {
				_dataSourceObject = value;
			}
		}


		protected void InvalidateDesignerObject()
		{
			_dataSourceObjectValid = false;
		}

		protected virtual DataSourceDesignerObject CreateDataSourceDesignerObject(Object dataSource)
		{
			return new DataSourceDesignerObject(this, dataSource);
		}

		/// <summary>
		/// A data source change marks the cached designer object stale, so the next
		/// GetDesignTimeDataSource reloads its data from the base.
		/// </summary>
		protected override void OnDataSourceChanged(bool forceUpdateView)
		{
			InvalidateDesignerObject();
			base.OnDataSourceChanged(forceUpdateView);
		}

		
        #endregion

        #region Dynamic Control Smart Tag Methods

        #region Properties
		/// <summary>
        /// Returns whether this control needs to refresh its schema 
        /// programatically.
        /// </summary>
		protected bool InternalSchemaRefresh
		{
			get { return _internalSchemaRefresh; }
		}
        #endregion

        #region Methods

        /// <summary>
        /// Gets the schema from the designer's DataSource (given that the DataSource is a DataSourceComponent).
        /// </summary>
        /// <returns>The schema of the data returned by the DataSource</returns>
        
        protected internal Infragistics.Web.UI.Framework.Data.DataFieldCollection GetDataSourceSchema()
		{
			// GetView's result is cast with "as" and then used without a null check, so DataMember
			// must name a view that this object can return.
			DataSourceDesignerObject dso = GetDesignTimeDataSource() as DataSourceDesignerObject;
			if (dso != null)
			{
				DataSourceDesignerObjectView dsView = dso.GetView(this.DataMember) as DataSourceDesignerObjectView;
				if (dsView.DataAdapter != null)
				{
					// Select runs before Schema is read, so the schema is filled from the select.
					SelectFromDesignerObject(dsView);
					return dsView.DataAdapter.Schema;
				}
			}

			return null;
		}

		protected void SelectFromDesignerObject(DataSourceDesignerObjectView dsView)
		{
			if (dsView.DataAdapter != null)
			{
				dsView.DataAdapter.Select(((IDataBoundControl)Component).CreateDataSourceSelectArguments());
			}
		}

        #endregion // Methods

        #region Protected Methods

        /// <summary>
        /// Gets the design time datasource of the control being designed.
        /// </summary>
        /// <returns>A DataSourceDesignerObject object that interfaces design time data binding.</returns>
        protected override IEnumerable GetDesignTimeDataSource()
        {
            // The data is fetched again only when the object is missing or has been invalidated;
            // the same object instance is kept and only its DataSource is swapped.
            if (_dataSourceObject == null || !_dataSourceObjectValid)
            {
                IEnumerable data = base.GetDesignTimeDataSource();

                // We get the data from the base, and then use our own DataSourceDesignerObject
                // to bind the data to our control.
                this.DataSourceDesignerObject.DataSource = data;
                _dataSourceObjectValid = true;
            }

            // Only return the designer object as a data source if we have a valid data source.
            if (_dataSourceObjectValid)
            {
                return this.DataSourceDesignerObject;
            }

            return null;
        }
        

        /// <summary>
        /// Creates the designer object on first use but does not refresh its data.
        /// </summary>
        internal DataSourceDesignerObject GetDataSource()
        {
            return this.DataSourceDesignerObject;
         
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the sample data source.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable GetSampleDataSource()
        {
            return base.GetSampleDataSource();
        }




        #endregion 

        #endregion //Dynamic Control Smart Tag Methods

       
        public override void InitializeNewComponent(IDictionary defaultValues)
        {                                                                      
            base.InitializeNewComponent(defaultValues);

            DesignerHelper.ReportControlActivity(Component as WebControl, "Created " + Component.GetType().Name);
        }

        public override void InitializeExistingComponent(IDictionary defaultValues)
        {
            base.InitializeExistingComponent(defaultValues);

            DesignerHelper.ReportControlActivity(Component as WebControl, "Loaded " + Component.GetType().Name);
        }
}
	}
