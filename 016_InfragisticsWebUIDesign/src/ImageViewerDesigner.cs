using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.ListControls;

namespace Infragistics.Web.UI.Design
{
	#region ImageViewerDesigner
	/// <summary>
	/// Designer for the WebImageViewer control.
	/// </summary>
	public class ImageViewerDesigner : ListDesigner, IProvideCollectionInfo, IProvideDesignerUIInfo
	{
		/// <summary>
		/// The ImageViewer object shown in the Visual Studio .NET designer
		/// </summary>
		private WebImageViewer _imageViewer;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageViewerDesigner"/> class.
		/// </summary>
		public ImageViewerDesigner() : base()
		{

		}

		#region Overrides

		/// <summary>
		/// Initializes the designer with a non-visual component.
		/// </summary>
		/// <param name="component">The component being designed.</param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// The cast uses "as" so that a wrong component type reaches the explicit
			// ArgumentException below instead of an InvalidCastException.
			_imageViewer = component as WebImageViewer;

			if (_imageViewer == null)
			{
				String usage = SR.GetString("LS_Designer_ComponentException");

				// Falls back to a built-in pattern when the resource is missing or has no {0}
				// placeholder, so string.Format always gets a usable pattern.
				if (usage == null || usage.IndexOf("{0}") < 0)
				{
					usage = "Initialize designer: component must be an instance of {0} control";
				}

				// Format usage string with the specified Web control class name.
				usage = string.Format(CultureInfo.InvariantCulture, usage, "WebImageViewer");

				throw new ArgumentException(usage, "component");
			}

			// The type check runs before base initialization, so a component of the wrong type
			// never reaches the base designer.
			base.Initialize(component);

			// Turns on template editing for this designer's view.
			this.SetViewFlags(System.Web.UI.Design.ViewFlags.TemplateEditing, true);
		}
		#endregion //Overrides


		#region ActionLists
		/// <remarks>
		/// Used internally
		/// </remarks>
		/// <summary>
		/// A collection of one or more <see cref="DesignerActionList"/> objects associated with a component.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// A new collection is built on every get. The base lists come first and this
				// control's list is appended after them.
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				actionLists.AddRange(base.ActionLists);
				actionLists.Add(new ImageViewerDesignerActionList(this));
				return actionLists;
			}
		}
		#endregion //ActionLists

		#region Internal Class

		internal class ImageViewerDesignerActionList : System.ComponentModel.Design.DesignerActionList
		{
			private ImageViewerDesigner _designer;

			public ImageViewerDesignerActionList(ImageViewerDesigner designer)
				: base(designer.Component)
			{
				this._designer = designer;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection actionItems = new DesignerActionItemCollection();
				// The method name strings must match a method of this action list exactly, because
				// DesignerActionMethodItem binds by name. A renamed method drops its smart-tag
				// entry without any compile error.
				actionItems.Add(new DesignerActionMethodItem(this,
					"OnEditItemsClick",
					SR.GetString("SmartTag_EditItems"), 
					"Description Text", 
					SR.GetString("SmartTag_Category_Data")));

				actionItems.Add(new DesignerActionMethodItem(
					this,
					"ShowAboutBox",
					SR.GetString("SmartTag_About"),
					"Description Text"));
				return actionItems;
			}

			public void OnEditItemsClick()
			{
				this._designer.OnEditItemsClick(this, null);
			}

			public void OnEditDataBindingsClick()
			{
				this._designer.OnEditDataBindingsClick(this, null);
			}

			protected void ShowAboutBox()
			{
				this._designer.ShowAboutBox(this, null);
			}
		}
		#endregion Internal Class

		#region Implementation of IProvideCollectionInfo and IProvideDesignerUIInfo
		/// <summary>
		/// Returns a text that represents the item.
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.GetItemText"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		string IProvideCollectionInfo.GetItemText(object item)
		{
			// Every item gets the same resource text, whatever the item is.
			return SR.GetString("ImageItem");
		}

		/// <summary>
		/// Gets the root collection of items to converted to tree nodes.
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.GetRootItems"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			return _imageViewer.Items;
		}

		/// <summary>
		/// Adds a new item to the specified collection, and returns the item.
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.AddItem"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		object IProvideCollectionInfo.AddItem(object items)
		{
			// The argument is cast directly, so anything other than an ImageItemCollection throws
			// here.
			ImageItem item = new ImageItem();
			((ImageItemCollection)items).Add(item);

			UpdateDesignTimeHtml();

			return item;
		}

		/// <summary>
		/// Removes the specified item from the collection.
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.RemoveItem"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		void IProvideCollectionInfo.RemoveItem(object item)
		{
			ImageItem imageItem = item as ImageItem;

			// An argument that is not an ImageItem is ignored, but the design-time HTML is still
			// refreshed.
			if (imageItem != null)
			{
				_imageViewer.Items.Remove(imageItem);
			}

			UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Sets the text for the tree node that corresponds to the specified item.
		/// </summary>
		/// <remarks>
		///     Used internally
		/// </remarks>
		/// <seealso cref="IProvideCollectionInfo.SetItemText"/>
		void IProvideCollectionInfo.SetItemText(object item, string text)
		{
			// This is an action from the Collection Editor Forms, which isn't relevant to this scenario.
		}

		/// <summary>
		/// Returns a count of collections the tree should show in it's list, which is always one in this case.
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.GetCollectionCount"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		int IProvideCollectionInfo.GetCollectionCount()
		{
			// Must stay in step with GetCollections, which returns exactly one collection.
			return 1;
		}

		/// <summary>
		/// Returns an ArrayList viewing collection objects that corresponds to the tree collections.
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.GetCollectionCount"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		ArrayList IProvideCollectionInfo.GetCollections()
		{
			// A single-element list holding the root Items collection.
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		/// <summary>
		/// Validates the data shown in the tree.
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.Validate"/>
		bool IProvideCollectionInfo.Validate()
		{
			// No validation required
			return true;
		}

		/// <summary>
		/// Gets the string value of the text label property
		/// </summary>
		/// <seealso cref="IProvideCollectionInfo.GetTextLabelProperty"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Text";
		}

		/// <summary>
		/// Gets a unique key that identifies this specific entity (component).
		/// </summary>
		/// <seealso cref="IProvideDesignerUIInfo.Key"/>
		public string Key
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Gets the size of the HTML Design element (in pixels).
		/// </summary>
		/// <seealso cref="IProvideDesignerUIInfo.Size"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		public Size Size
		{
			get
			{
				return Size.Empty;
			}
		}

		/// <summary>
		/// Gets the location of the HTML Design element (in pixels).
		/// </summary>
		/// <seealso cref="IProvideDesignerUIInfo.Location"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		public System.Drawing.Point Location
		{
			get
			{
				return Point.Empty;
			}
		}

		/// <summary>
		/// Gets the caption (title) of the dialog.
		/// </summary>
		/// <seealso cref="IProvideDesignerUIInfo.Caption"/>
		/// <remarks>
		///     Used internally
		/// </remarks>
		public string Caption
		{
			get
			{
				return SR.GetString("EditImageItems");
			}
		}

		/// <summary>
		/// Gets the name of the control associated with the designer.
		/// </summary>
		/// <seealso cref="IProvideDesignerUIInfo.ComponentName"/>
		public string ComponentName
		{
			get
			{
				return "ImageViewer";
			}
		}

		/// <summary>
		/// Return null as the editor which edits Rows.
		/// </summary>
		/// <seealso cref="IProvideDesignerUIInfo.InstantiateEditor"/>
		public DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			return null;
		}
		#endregion //Implementation of IProvideCollectionInfo and IProvideDesignerUIInfo

		#region DataBind override
		/// <summary>
		/// This method is called automatically when the DataSourceID property changes or a RefreshTemplate command is executed.
		/// </summary>
		/// <param name="dataBoundControl">The WebImageViewer instance</param>
		protected override void DataBind(BaseDataBoundControl dataBoundControl)
		{
			// Works on ViewControl rather than on the dataBoundControl argument.
			WebImageViewer ImageViewer = (WebImageViewer)this.ViewControl;

			//Clear out the Item collection and then call base DataBind method
			// only if we have a DataSource Id set (otherwise we are trying to preview unshaped control
			if (ImageViewer.DataSourceID != null && ImageViewer.DataSourceID.Length > 0 ||
					ImageViewer.DataSource != null ||
					ImageViewer.Items != null && ImageViewer.Items.Count == 0)
			{
				// Reached when a DataSourceID or DataSource is set, or when Items is empty.
				// Otherwise the existing items are kept for the preview. Items are cleared before
				// binding so the preview shows only bound results.
				ImageViewer.Items.Clear();
				base.DataBind(ImageViewer);
			}
		}
		#endregion //DataBind override
	}
	#endregion //ImageViewerDesigner
}
