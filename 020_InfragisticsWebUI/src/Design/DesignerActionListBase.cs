using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web.UI;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.Design
{

	/// <summary>
	/// Base class for creating design-time smart tags for components in Visual Studio 2005.
	/// </summary>
	public abstract class DesignerActionListBase : DesignerActionList
	{
		#region Members

		/// <summary>
		/// The cached reference to the IDesigner object.
		/// </summary>
		private IDesigner _Designer;

		/// <summary>
		/// The cached string representing the category name to be assigned to the actions.
		/// </summary>
		private string _actionsCategoryName;

		#endregion
		/// <summary>
		/// The initial value is the picker's localized default text, so the smart tag shows a
		/// prompt before any preset is chosen.
		/// </summary>
		private string _LoadPreset = SR.GetString ("DesignerActionListBase_PresetPickerEditor_DefaultText");

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DesignerActionListBase"/> class.
		/// </summary>
		/// <param name="component">The component that this instance should be associated with.</param>
		public DesignerActionListBase(IComponent component) : base(component)
		{
		}

		#endregion // Constructor

		/// <summary>
		/// The services of the component's site; Mono's action list gives none of them.
		/// </summary>
		public new object GetService(Type serviceType)
		{
			return this.Component == null || this.Component.Site == null ? null : this.Component.Site.GetService(serviceType);
		}

		#region Base class implementaion

		/// <summary>
		/// Gets the designer associated with the component to which this instance is bound.
		/// </summary>
		protected virtual IDesigner Designer
		{
			// Resolved lazily from IDesignerHost. It stays null, and is retried on the next
			// access, while no host service is available.
			get
			{
				if (_Designer == null)
				{
					IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

					if (host != null)
					{
						_Designer = host.GetDesigner(this.Component);
					}
				}

				return _Designer;
			}
			set
			{
				_Designer = value;
			}
		}

		/// <summary>
		/// Returns an array of action item names that should be removed from the collection
		/// returned by <see cref="DesignerActionListBase.GetSortedActionItems"/>.
		/// </summary>
		protected virtual string[] FilterActionItemNames
		{
			// Items whose DisplayName appears in this list are removed by GetSortedActionItems.
			// Override this to return an empty array to keep every item.
			get { return new string[] { "QuickDesign" }; }
		}

		/// <summary>
		/// Returns a boolean indicating whether or not to add the <see cref="LoadPreset"/>
		/// action to the collection returned by <see cref="DesignerActionListBase.GetSortedActionItems"/>.
		/// </summary>
		protected virtual bool EnableLoadPresets
		{
			get { return true; }
		}

		/// <summary>
		/// Returns a boolean indicating whether or not to add the "Quick Design" action
		/// to the collection returned by <see cref="DesignerActionListBase.GetSortedActionItems"/>.
		/// </summary>
		protected virtual bool EnableQuickDesign
		{
			get { return true; }
		}

		/// <summary>
		/// Returns a string representing the category name to be assigned to the actions.
		/// </summary>
		protected virtual string ActionsCategoryName
		{
			get
			{
				if (_actionsCategoryName == null)
					_actionsCategoryName = SR.GetString("DesignerActionListBase_Actions_CategoryName");

				return _actionsCategoryName;
			}
		}

		/// <summary>Gets the collection of <see cref="DesignerActionItem"/> objects contained in the list.</summary>
		/// <returns>A <see cref="DesignerActionItemCollection"/> containing the <see cref="DesignerActionItem"/> objects in the list.</returns>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			// Order matters: the header is added first, then the QuickDesign method item, then the
			// LoadPreset property item. Filtering runs last over the whole list.
			DesignerActionItemCollection items = new DesignerActionItemCollection();

			string categoryName = this.ActionsCategoryName;

			// The header is omitted for a null or empty category name. The items still carry that
			// category.
			if (categoryName != null && categoryName.Length > 0)
				items.Add(new DesignerActionHeaderItem(categoryName));

			if (this.EnableQuickDesign)
			{
				// The final argument false keeps this method out of the designer verb list. It
				// shows only in the smart-tag panel.
				items.Add(new DesignerActionMethodItem(this,
					"QuickDesign",
					SR.GetString("DesignerActionListBase_QuickDesign_DisplayName"),
					categoryName,
					SR.GetString("DesignerActionListBase_QuickDesign_Description"),
					false));
			}

			if (this.EnableLoadPresets)
			{
				items.Add(new DesignerActionPropertyItem("LoadPreset",
					SR.GetString("DesignerActionListBase_LoadPreset_DisplayName"),
					categoryName,
					SR.GetString("DesignerActionListBase_LoadPreset_Description")));
			}

			string[] filterNames = this.FilterActionItemNames;

			// The loop walks backwards so that removing an item does not shift the indexes still
			// to be visited.
			for (int i = items.Count - 1; i >= 0; i--)
			{
				DesignerActionItem actionItem = items[i];

				// The test reads as "the name was found in the filter list". Matching is against
				// DisplayName, the localized text, not the member name.
				if (Array.IndexOf(filterNames, actionItem.DisplayName) < 0 == false)
				{
					items.Remove(actionItem);
				}
			}

			return items;
		}

		#endregion

		#region Appearance

		/// <summary>
		/// Gets or sets the preset to load. The value is picked with the
		/// preset picker editor; setting it marks the component as changed.
		/// </summary>
		[Editor(typeof(PresetPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual object LoadPreset
		{
			get
			{
				// The getter returns the stored string. Any non-string value assigned through the
				// setter is stored as null.
				return this._LoadPreset;
			}
			set
			{
				// Set the new value and mark the control as dirty.
				this._LoadPreset = value as string;
				// Setting the property has no effect beyond notifying the designer that the
				// component changed.
				this.OnComponentChanged();

			}
		}

		/// <summary>
		/// Raises the ComponentChanged event and forces all attached components and controls to be re-asserted to coincide with the changes 
		/// made in this consultant.
		/// </summary>
		protected virtual void OnComponentChanged( )
		{
			// Signals a change by writing the component's "Visible" property back to its own value
			// and reporting it through IComponentChangeService. This marks the document dirty
			// without altering any real setting. Nothing happens if the component is unsited, has
			// no change service, or has no "Visible" property.
			IComponent comp = this.Component;

			if ( comp != null && comp.Site != null )
			{
				IComponentChangeService changeSvc = (IComponentChangeService)comp.Site.GetService( typeof(IComponentChangeService) );

				if ( changeSvc != null )
				{
					PropertyDescriptor propDesc = System.ComponentModel.TypeDescriptor.GetProperties( comp )[ "Visible" ];

					if ( propDesc != null )
					{
						object oldValue = propDesc.GetValue( comp );
						propDesc.SetValue( comp, oldValue );
						changeSvc.OnComponentChanged( comp, propDesc, oldValue, oldValue );
					}
				}
			}
		}

		#endregion // Appearance

		#region Methods

		#region QuickDesign method

		/// <summary>
		/// Abstract on purpose.  This method must be overridden in the class that
		/// inherits this base.
		/// </summary>
		public abstract void QuickDesign();

		#endregion

		#endregion
	}

}
