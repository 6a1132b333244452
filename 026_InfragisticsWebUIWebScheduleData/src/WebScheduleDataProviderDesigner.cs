/*
 * Design-time support for the schedule data provider components. GetDesignTimeHtml renders a
 * placeholder table whose icon depends on the component's type name and whose text is the site
 * name, and it ensures web.config entries once per designer instance. ActionLists lazily builds
 * one smart-tag list with a WebScheduleInfoID property. For the generic provider it also adds
 * three data-source ID properties, whose setters open the create-data-source dialog inside a
 * transaction. The ID editor signals a choice by calling OnComponentChanged with the string sender
 * "MakeFormDirty". That call copies the component's current WebScheduleInfoID into the action
 * list, and the list's setter then uses that value and clears it.
 */
namespace Infragistics.WebUI.WebScheduleDataProvider.Design
{
    using System;
	using System.Reflection;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Data;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Windows.Forms;

    using Microsoft.Win32;
    using System.Web.UI.Design;
    using System.Web.UI.Design.WebControls;
    using Infragistics.WebUI.Design;
	using Infragistics.WebUI.WebControls;
    using Infragistics.Shared;
	using Infragistics.WebUI.WebSchedule;
    using Infragistics.WebUI.Data;



	public class WebScheduleDataProviderDesigner : SmartControlDesigner
	{
		#region Overrides

        /// <summary>
        /// Opens the quick designer on this component, cast to SmartWebControl, with the caption
        /// "WebScheduleDataProvider".
        /// </summary>
        protected override Infragistics.WebUI.Design.SmartControlDesignerForm CreateQuickDesigner()
        {
            return new DataProviderDesignerForm((Infragistics.WebUI.WebControls.SmartWebControl)this.Component,this, "WebScheduleDataProvider");
        }

        /// <summary>
        /// Cached cast of Component, filled on the first GetDesignTimeHtml call.
        /// </summary>
        private Infragistics.WebUI.Data.WebScheduleDataProviderBase webScheduleDataProviderBase = null;
        private DesignerActionListCollection actionLists;
        /// <summary>
        /// Kept so OnComponentChanged can hand a pending ID to the list; it stays null until
        /// ActionLists is first read, and until then the "MakeFormDirty" signal changes nothing.
        /// </summary>
        private WebScheduleDataProviderActionList actionList;

        public override void OnComponentChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs ce)
        {
            // A string sender "MakeFormDirty" is a marker sent by the ID editor with null event
            // args; it is handled here and returns before the base handler would run.
            if (sender != null && sender.Equals("MakeFormDirty"))
            {
                if (this.actionList != null)
                {
                    // Stores the ID just written to the component, so the next set of the list's
                    // WebScheduleInfoID property uses this value instead of the one passed in.
                    this.actionList.webScheduleInfoID = ((Infragistics.WebUI.Data.WebScheduleDataProviderBase)this.Component).WebScheduleInfoID;
                }
                return;
            }
            else
            
            base.OnComponentChanged(sender, ce);
        }
		
		/// <summary>
		/// Limits the web.config check to once per designer instance.
		/// </summary>
		private bool checkedWebConfig = false;
		
		public override string GetDesignTimeHtml() 
		{
		    if( webScheduleDataProviderBase == null )
		        webScheduleDataProviderBase = (Infragistics.WebUI.Data.WebScheduleDataProviderBase)this.Component;

            if ( !checkedWebConfig)
            {
                WebConfig fconfig = new WebConfig( webScheduleDataProviderBase.Site, webScheduleDataProviderBase, "web.config" );
                fconfig.EnsureSharedInWebConfig();
                // The flag is set only after EnsureSharedInWebConfig returns, so if that call
                // throws, the next render tries again.
                checkedWebConfig = true;
            }

			string imageUri			= string.Empty;
			string imageBackUri		= string.Empty;
			string imageBackRightUri= string.Empty;

			// Placeholders: {0} inline CSS for the table, {1} type icon, {2} middle background,
			// {3} right edge image, {4} label text.
			string sTemplate = "<table cellpadding='0' cellspacing='0' style='{0}'><tr><td width='46'><img src='{1}' width='46' height='44'></td><td background='{2}'><div style='margin-left: 5px; margin-right: 5px; vertical-align: middle; line-height: 39px; font-family: Verdana, Arial, Helvetica, sans-serif; font-size: 10px; color: #000000;'>{4}</div></td><td><img src='{3}' width='3' ></td></tr></table>";		

			// A 10px margin comes first and the control's own inline styles are appended after it;
			// for example, a width of 200px yields "margin:10px;width:200px;".
			StringBuilder cssBuilder = new StringBuilder("margin:10px;");
			System.Web.UI.CssStyleCollection styles = ( (System.Web.UI.WebControls.WebControl)this.webScheduleDataProviderBase ).Attributes.CssStyle;

			if (styles != null && styles.Count > 0)
			{
				foreach(string key in styles.Keys)
					cssBuilder.Append(key).Append(':').Append(styles[key]).Append(';');
			}

            string sImageResource = AssemblyRef.ResImage;
            // Case-sensitive type-name test. "Sql" is checked before "Generic", so a name
            // containing both gets the SQL icon; a name with neither keeps the OLEDB default.
            if (this.Component.GetType().Name.IndexOf("Sql") >= 0)
                sImageResource = AssemblyRef.ResImageSQL;
            else if (this.Component.GetType().Name.IndexOf("Generic") >= 0)
                sImageResource = AssemblyRef.ResImageGeneric;

            // Each image URL is resolved through the page's web-resource mechanism, against the
            // assembly of this designer type.
            imageUri = webScheduleDataProviderBase.Page.ClientScript.GetWebResourceUrl( typeof( WebScheduleDataProviderDesigner ), sImageResource );
			imageBackUri = webScheduleDataProviderBase.Page.ClientScript.GetWebResourceUrl( typeof( WebScheduleDataProviderDesigner ), AssemblyRef.ResBackImage );
			imageBackRightUri = webScheduleDataProviderBase.Page.ClientScript.GetWebResourceUrl( typeof( WebScheduleDataProviderDesigner ), AssemblyRef.ResBackRightImage );		

			// The component's site name, which is its ID on the design surface, becomes the
			// visible label.
			return string.Format( sTemplate, cssBuilder.ToString(), imageUri, imageBackUri, imageBackRightUri, Component.Site.Name );
		}

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built on first access; later reads return the same collection and the same list
                // instance.
                if (this.actionLists == null)
                {
                    this.actionList = new WebScheduleDataProviderActionList(this.Component, new EventHandler(this.OnQuickDesignClick));
                    this.actionLists = new DesignerActionListCollection(new DesignerActionList[] { this.actionList });
                }
                return this.actionLists;
            }
        }
		#endregion

		#region WebScheduleDataProviderActionList
        /// <summary>
        /// Smart-tag list: the base items minus any LoadPreset property item, plus a "Properties"
        /// header and ID property items bound by name to this class's properties.
        /// </summary>
        internal class WebScheduleDataProviderActionList : Infragistics.WebUI.Design.DesignerBaseDesignerActionList
        {
	        #region Members

	        /// <summary>
	        /// Pending ID written by the designer's OnComponentChanged, consumed and reset to null
	        /// by the next WebScheduleInfoID set.
	        /// </summary>
	        internal string webScheduleInfoID;
	        
            #endregion Members

	        // constructor
	        internal WebScheduleDataProviderActionList(IComponent component, EventHandler onQuickDesign) : base (component,  onQuickDesign)
	        {
	        }

            public override DesignerActionItemCollection GetSortedActionItems()
            {
                DesignerActionItemCollection items = base.GetSortedActionItems();
                int itemCount = items.Count;
                // Walks from the end so RemoveAt does not shift items still to be visited; with 5
                // items, removing index 3 leaves indexes 0 to 2 in place.
                while (itemCount-- > 0)
                {
                    if (items[itemCount] is DesignerActionPropertyItem && ((DesignerActionPropertyItem)items[itemCount]).MemberName.Equals("LoadPreset"))
                        items.RemoveAt(itemCount);
                }
                //ADD ALL PROPERTIES AT THE END
                items.Add( new DesignerActionHeaderItem( SR.GetString( "Properties" ) ) );
                // Member names must match public properties on this class, because designer action
                // property items are resolved by name through reflection.
                items.Add( 
                    new DesignerActionPropertyItem("WebScheduleInfoID", "WebScheduleInfoID", SR.GetString("Properties"),
                        "WebScheduleInfoID."));
                // Only the generic provider gets these three items, because their property getters
                // cast Component to WebScheduleGenericDataProvider.
                if (this.Component is WebScheduleGenericDataProvider)
                    {
                        items.Add(
                            new DesignerActionPropertyItem("ActivityDataSourceID", "ActivityDataSourceID", SR.GetString("Properties"),
                                "ActivityDataSourceID."));
                        items.Add(
                            new DesignerActionPropertyItem("VarianceDataSourceID", "VarianceDataSourceID", SR.GetString("Properties"),
                                "VarianceDataSourceID."));
                        items.Add(
                            new DesignerActionPropertyItem("ResourceDataSourceID", "ResourceDataSourceID", SR.GetString("Properties"),
                                "ResourceDataSourceID."));
                    }
                return items;
            }

            #region Properties

            /// <summary>
            /// Makes the picker from WebScheduleDataProviderIDEditor the editor for this property.
            /// </summary>
            [Editor(typeof(WebScheduleDataProviderIDEditor), typeof(System.Drawing.Design.UITypeEditor))]
	        public string WebScheduleInfoID
	        {
		        get
		        { 
					return ( ( (Infragistics.WebUI.Data.WebScheduleDataProviderBase) this.Component )).WebScheduleInfoID;
		        }
		        set
		        {
                    // A pending ID overrides the incoming value once. With "WebScheduleInfo1"
                    // pending and "X" passed, the component receives "WebScheduleInfo1" and later
                    // sets use their own value.
                    if (this.webScheduleInfoID != null)
                    {
                        value = this.webScheduleInfoID;
                        this.webScheduleInfoID = null;
                    }
			        // Writing through the property descriptor lets the designer record the change,
			        // rather than assigning the field silently.
			        TypeDescriptor.GetProperties( ( (Infragistics.WebUI.Data.WebScheduleDataProviderBase) this.Component ) )["WebScheduleInfoID"].SetValue(  ( (Infragistics.WebUI.Data.WebScheduleDataProviderBase) this.Component ), value );
		        }
	        }

            /// <summary>
            /// DataSourceIDConverter offers the data source controls on the page as choices, and
            /// IDReferenceProperty marks the value as the ID of a DataSourceControl.
            /// </summary>
            [
            TypeConverter("System.Web.UI.Design.WebControls.DataSourceIDConverter"),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
            IDReferenceProperty(typeof(DataSourceControl)),
            PersistenceMode(PersistenceMode.Attribute)
            ]
            public string ActivityDataSourceID
            {
                get
                {
                    return ((WebScheduleGenericDataProvider)this.Component).ActivityDataSourceID;
                }
                set
                {
                    // The assigned value itself is not stored. The create-data-source dialog runs
                    // inside a designer transaction named by a localized string, and the callback
                    // writes the chosen ID.
                    ControlDesigner.InvokeTransactedChange(this.Component, new TransactedChangeCallback(this.CreateActivityDataSourceCallback), null, SR.GetString("BaseDataBoundControl_CreateDataSourceTransaction"));
                }
            }

            /// <summary>
            /// Returning true, which happens only for an OK result, commits the transaction; any
            /// other result cancels it.
            /// </summary>
            private bool CreateActivityDataSourceCallback(object context)
            {
                string strID;
                ControlDesigner controlDesigner = this.Designer as ControlDesigner;
                System.Windows.Forms.DialogResult result = BaseDataBoundControlDesigner.ShowCreateDataSourceDialog(controlDesigner, typeof(IDataSource), true, out strID);

                // An empty ID leaves the current value as it is.
                if (strID.Length > 0)
                {
                    ((WebScheduleGenericDataProvider)this.Component).ActivityDataSourceID = strID;
                }
                return (result == System.Windows.Forms.DialogResult.OK);
            }


            [
            TypeConverter("System.Web.UI.Design.WebControls.DataSourceIDConverter"),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
            IDReferenceProperty(typeof(DataSourceControl)),
            PersistenceMode(PersistenceMode.Attribute)
            ]
            public string VarianceDataSourceID
            {
                get
                {
                    return ((WebScheduleGenericDataProvider)this.Component).VarianceDataSourceID;
                }
                set
                {
                    ControlDesigner.InvokeTransactedChange(this.Component, new TransactedChangeCallback(this.CreateVarianceDataSourceCallback), null, SR.GetString("BaseDataBoundControl_CreateDataSourceTransaction"));
                }
            }

            /// <summary>
            /// Same flow as the activity callback, writing VarianceDataSourceID instead.
            /// </summary>
            private bool CreateVarianceDataSourceCallback(object context)
            {
                string strID;
                ControlDesigner controlDesigner = this.Designer as ControlDesigner;
                System.Windows.Forms.DialogResult result = BaseDataBoundControlDesigner.ShowCreateDataSourceDialog(controlDesigner, typeof(IDataSource), true, out strID);

                if (strID.Length > 0)
                {
                    ((WebScheduleGenericDataProvider)this.Component).VarianceDataSourceID = strID;
                }
                return (result == System.Windows.Forms.DialogResult.OK);
            }

            [
            TypeConverter("System.Web.UI.Design.WebControls.DataSourceIDConverter"),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
            IDReferenceProperty(typeof(DataSourceControl)),
            PersistenceMode(PersistenceMode.Attribute)
            ]
            public string ResourceDataSourceID
            {
                get
                {
                    return ((WebScheduleGenericDataProvider)this.Component).ResourceDataSourceID;
                }
                set
                {
                    ControlDesigner.InvokeTransactedChange(this.Component, new TransactedChangeCallback(this.CreateResourceDataSourceCallback), null, SR.GetString("BaseDataBoundControl_CreateDataSourceTransaction"));
                }
            }

            /// <summary>
            /// Same flow as the activity callback, writing ResourceDataSourceID instead.
            /// </summary>
            private bool CreateResourceDataSourceCallback(object context)
            {
                string strID;
                ControlDesigner controlDesigner = this.Designer as ControlDesigner;
                System.Windows.Forms.DialogResult result = BaseDataBoundControlDesigner.ShowCreateDataSourceDialog(controlDesigner, typeof(IDataSource), true, out strID);

                if (strID.Length > 0)
                {
                    ((WebScheduleGenericDataProvider)this.Component).ResourceDataSourceID = strID;
                }
                return (result == System.Windows.Forms.DialogResult.OK);
            }

            #endregion //Properties
        }

		#endregion
	}
}
