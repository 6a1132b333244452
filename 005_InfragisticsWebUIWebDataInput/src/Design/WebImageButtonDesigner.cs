using System;
using System.Text;
using Infragistics.WebUI.WebControls.Buttons;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Design;
#region Infragistics Source Cleanup (Region)






using Infragistics.WebUI.WebDataInput.Design;







#endregion // Infragistics Source Cleanup (Region)





namespace Infragistics.WebUI.WebDataInput.Design
{
    /// <summary>
    /// Designer for the image button control.
    /// </summary>
    public class WebImageButtonDesigner : DesignerBase
    {
        #region Private Vars
        private DesignerActionListCollection actionLists;
        #endregion // Private Vars
		
		#region Overrides
		
			#region PreviewHtml


		/// <summary>
        /// Resizing is supported.
        /// </summary>
        public override bool AllowResize
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Override GetDesignTimeHtml to detect incorrect type matched to this designer.
        /// </summary>
        /// <returns>HTML markup for design-time representation</returns>
        public override string GetDesignTimeHtml()
        {
            // Check if the type is not assignable to this designer type
            if (!typeof(WebImageButton).IsInstanceOfType(Component))
            {
                Type type = Component.GetType();

                string designerType = typeof(WebImageButton).FullName;
                // Walks up the base types until the name matches or System.Object is reached. The
                // loop stops before type becomes null, so the dereference below stays valid.
                while (type != null && type.FullName != designerType && type != typeof(object))
                    type = type.BaseType;

                if (type.FullName == designerType)
                    return GetErrorDesignTimeHtml(new DesignerTypeMismatchException());
            }
            // Else just call the base
            return base.GetDesignTimeHtml();
        }
			#endregion //PreviewHtml

        /// <summary>
        /// Initializes the designer with the given component.
        /// </summary>
        /// <param name="component">The component to design.</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }

			#region ActionList
        /// <summary>
        /// Collection of DesignerActionList objects
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built once and cached. The action list is bound to this designer's component and
                // to its quick-design handler.
                if (actionLists == null)
                    actionLists = new DesignerActionListCollection(new DesignerActionList[] { new WebTextEditActionList(Component, new EventHandler(OnQuickDesignClick)) });
                return actionLists;
            }
        }
			#endregion // ActionLists
		#endregion


        #region WebTextEditActionList Nested Class
        internal class WebTextEditActionList : DesignerBaseDesignerActionList
        {


            #region Constructor
            /// <summary>
            /// Constructs a new actionlist associated with the given component.
            /// </summary>
            public WebTextEditActionList(IComponent component, EventHandler onQuickDesign)
                : base(component, onQuickDesign)
            {
            }
            #endregion // Constructor

            #region GetSortedActionItems
            /// <summary>
            /// Called by the designer action panel to get the tasks to display;
            /// this method shouldn't need to be overridden by custom components.
            /// </summary>
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                DesignerActionItemCollection items = base.GetSortedActionItems();

                items.Add(new DesignerActionHeaderItem(SR.GetString("WebDataInput_ALH_Properties")));

                // The first argument must match the name of a public property on this action list,
                // because the panel binds to it by reflection.
                items.Add(new DesignerActionPropertyItem("AutoSubmit", SR.GetString("WebImageButton_ALI_AutoSubmit"), SR.GetString("WebDataInput_ALH_Properties"), SR.GetString("WebImageButton_ALD_AutoSubmit")));

                items.Add(new DesignerActionPropertyItem("Text", SR.GetString("WebImageButton_ALI_Text"), SR.GetString("WebDataInput_ALH_Properties"), SR.GetString("WebImageButton_ALD_Text")));

                items.Add(new DesignerActionPropertyItem("Image", SR.GetString("WebImageButton_ALI_Image"), SR.GetString("WebDataInput_ALH_Properties"), SR.GetString("WebImageButton_ALD_Image")));

                items.Add(new DesignerActionPropertyItem("PressedImage", SR.GetString("WebImageButton_ALI_PressedImage"), SR.GetString("WebDataInput_ALH_Properties"), SR.GetString("WebImageButton_ALD_PressedImage")));

                items.Add(new DesignerActionPropertyItem("HoverImage", SR.GetString("WebImageButton_ALI_HoverImage"), SR.GetString("WebDataInput_ALH_Properties"), SR.GetString("WebImageButton_ALD_HoverImage")));

                items.Add(new DesignerActionPropertyItem("FocusImage", SR.GetString("WebImageButton_ALI_FocusImage"), SR.GetString("WebDataInput_ALH_Properties"), SR.GetString("WebImageButton_ALD_FocusImage")));

                items.Add(new DesignerActionPropertyItem("DisabledImage", SR.GetString("WebImageButton_ALI_DisabledImage"), SR.GetString("WebDataInput_ALH_Properties"), SR.GetString("WebImageButton_ALD_DisabledImage")));

                return items;
            }
            #endregion // GetSortedActionItems

            #region FilterActionItemNames
            /// <summary>
            /// Returns the base set of action item names.
            /// </summary>
            protected override string[] FilterActionItemNames
            {
                get
                {
                    return base.FilterActionItemNames;
                }
            }
            #endregion // FilterActionItemNames

			#region Designer Action Properties

            #region AutoSubmit
			/// <summary>
			/// Gets or sets if button will automatically submit form.
			/// </summary>
			public bool AutoSubmit
			{
				get
				{
					WebImageButton webText = Component as WebImageButton;
					// Reports true when the component is not a WebImageButton.
					return webText == null || webText.AutoSubmit;
				}
				set
				{
					WebImageButton webText = Component as WebImageButton;
                    if (webText != null)
                        TypeDescriptor.GetProperties(webText)["AutoSubmit"].SetValue(webText, value);
                }
            }
            #endregion // AutoSubmit

            #region Text
			/// <summary>
			/// Gets or sets text to display on button.
			/// </summary>
			public string Text
			{
				get
				{
					WebImageButton webText = Component as WebImageButton;
					if (webText != null)
						return webText.Text;
					return string.Empty;
				}
				set
				{
					WebImageButton webText = Component as WebImageButton;
                    if (webText != null)
                        TypeDescriptor.GetProperties(webText)["Text"].SetValue(webText, value);
                }
            }
            #endregion Text

            #region Image
			/// <summary>
			/// Gets or sets location and name of image.
			/// </summary>
			[
			Editor(typeof(FilePathUIEditor), typeof(UITypeEditor)),
			]
			public string Image
			{
				get
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component != null)
						return _component.Appearance.Image.Url;
					return string.Empty;
				}
				set
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component == null)
						return;
					
                    // This is a nested sub-property with no property descriptor, so
                    // OnComponentChanged is raised by hand to mark the component changed.
                    _component.Appearance.Image.Url = value;
					OnComponentChanged();
                }
            }
            #endregion Image

            #region PressedImage
			/// <summary>
			/// Gets or sets location and name of image to display when button is pressed.
			/// </summary>
			[
			Editor(typeof(FilePathUIEditor), typeof(UITypeEditor)),
			]
			public string PressedImage
			{
				get
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component != null)
						return _component.PressedAppearance.Image.Url;
					return string.Empty;
				}
				set
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component == null)
						return;
					_component.PressedAppearance.Image.Url = value;
					OnComponentChanged();
				}
			}
			#endregion // PressedImage

            #region HoverImage
			/// <summary>
			/// Gets or sets location and name of image to display when the mouse is over the button.
			/// </summary>
			[
			Editor(typeof(FilePathUIEditor), typeof(UITypeEditor)),
			]
			public string HoverImage
			{
				get
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component != null)
						return _component.HoverAppearance.Image.Url;
					return string.Empty;
				}
				set
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component == null)
						return;
					_component.HoverAppearance.Image.Url = value;
					OnComponentChanged();
                }
            }
            #endregion HoverImage

            #region FocusImage
			/// <summary>
			/// Gets or sets location and name of image to display when the button has focus.
			/// </summary>
			[
			Editor(typeof(FilePathUIEditor), typeof(UITypeEditor)),
			]
			public string FocusImage
			{
				get
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component != null)
						return _component.FocusAppearance.Image.Url;
					return string.Empty;
				}
				set
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component == null)
						return;
					_component.FocusAppearance.Image.Url = value;
					OnComponentChanged();
                }
            }
            #endregion FocusImage

            #region DisabledImage
			/// <summary>
			/// Gets or sets location and name of image to display when the button is disabled.
			/// </summary>
			[
			Editor(typeof(FilePathUIEditor), typeof(UITypeEditor)),
			]
			public string DisabledImage
			{
				get
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component != null)
						return _component.DisabledAppearance.Image.Url;
					return string.Empty;
				}
				set
				{
					WebImageButton _component = Component as WebImageButton;
					if (_component == null)
						return;
					_component.DisabledAppearance.Image.Url = value;
					OnComponentChanged();
				}
			}
			#endregion DisabledImage


			#endregion // Designer Action Properties

			
			

        }
        #endregion // WebTextEditActionList Nested Class

        #region OnQuickDesignClick
        /// <summary>
        /// Opens the quick design dialog for the button.
        /// </summary>
        protected override void OnQuickDesignClick(object o, EventArgs e)
        {
            WebImageButtonDesignerDialog wd = null;
            DesignerTransaction dtr = null;
            // Every change made in the dialog is grouped into one transaction, so it can be undone
            // as a single step.
            try
            {
                IDesignerHost service = GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (service != null)
                {
                    dtr = service.CreateTransaction("QuickDesign");
                }
                wd = new WebImageButtonDesignerDialog(Component as WebImageButton, this, Component.GetType().Name);
                IUIService srv = GetService(typeof(IUIService)) as IUIService;
                // The host's IUIService is preferred so the dialog gets the correct owner window.
                // If it is absent, a plain modal dialog is shown.
                if (srv != null)
                {
                    System.Windows.Forms.DialogResult result = srv.ShowDialog(wd);
                }
                else
                {
                    System.Windows.Forms.DialogResult result = wd.ShowDialog();
                }
            }
            finally
            {
                // Committed in finally whatever the dialog result, so the transaction is always
                // closed. The dialog is disposed afterwards.
                if (dtr != null)
                    dtr.Commit();
                if (wd != null)
                    wd.Dispose();
                wd = null;
            }
        }
        #endregion // OnQuickDesignClick

        #region UsePreviewControl
        /// <summary>
        /// Overrides base class and returns true since at design time the image button control will render itself exaclty 
        /// the same way it renders at runtime, meaning we can have an actual image button control rendered as the preview.
        /// </summary>
        protected override bool UsePreviewControl
        {
            get
            {
                return true;
            }
        }
        #endregion // UsePreviewControl

    }
}
