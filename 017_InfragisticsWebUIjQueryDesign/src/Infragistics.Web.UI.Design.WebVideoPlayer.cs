using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.DisplayControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Declarative;

namespace Infragistics.Web.UI.jQuery.Design
{	
	// Summary:
	//     Provides the enhanced design-time experience for the Infragistics.Web.UI.DisplayControls.WebVideoPlayer.
	public class WebVideoPlayerDesigner : DesignerBase, IProvideCollectionInfo, IProvideDesignerUIInfo
	{
		#region Members

		private Infragistics.Web.UI.DisplayControls.WebVideoPlayer _webVideoPlayer;
		private VideoPlayerSourceCollection _sources;
		private ClientObjectCollection _currentRootItem;
		private string _captionText;
		/// <summary>
		/// Gets the instance of the VideoPlayer.
		/// </summary>
		public Infragistics.Web.UI.DisplayControls.WebVideoPlayer VideoPlayer
		{
			get
			{
				return this._webVideoPlayer;
			}
		}
		#endregion

		#region Initialize

		/// <summary>
		/// Initializes the designer and loads the specified component.
		/// </summary>
		/// <param name="component">The IComponent to associate with the control designer.</param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// A failed cast leaves the field null, which triggers the argument check below before
			// the base designer is initialised.
			this._webVideoPlayer = component as Infragistics.Web.UI.DisplayControls.WebVideoPlayer;

			// check that the component is of the correct type
			if (this._webVideoPlayer == null)
			{
				string message = SR.GetString("LS_Designer_ComponentException");
				// The localized text is used only when it has a {0} slot for the type name.
				// Otherwise the built-in English text is used, so the Format call below always has
				// a slot to fill.
				if (message == null || message.IndexOf("{0}") < 0)
				{
					message = "Initialize designer: component must be an instance of {0} control";
				}
				message = string.Format(System.Globalization.CultureInfo.InvariantCulture, message, new object[] { "WebVideoPlayer" });
				throw new ArgumentException(message, "component");
			}
			// Base initialisation runs only after the type check passes, so base code never sees a
			// foreign component.
			base.Initialize(component);
		}

		#endregion //Initialize

		#region ActionLists

		/// <summary>
		/// Gets the design-time action list collection for the designer.
		/// </summary>
		/// <returns>A System.Web.UI.Design.DesignerActionListCollection containing the System.Web.UI.Design.DesignerActionList items for the designer.</returns>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// A fresh list is built on every read, with the base actions first and this
				// control's shortcuts after them.
				DesignerActionListCollection actionLists = new DesignerActionListCollection();

				// Append the base class' action list collection.
				actionLists.AddRange(base.ActionLists);

				// Add the WebVideoPlayerDesignerActionList.
				actionLists.Add(new WebVideoPlayerDesignerActionList(this));

				return actionLists;
			}
		}
		// Summary:
		//     Enables the Edit Items tag task for editing the control's item collection at design time.
		// Parameters:
		//   sender:
		//     The object that invoked the method.
		//   e:
		//     An EventArgs object that contains the event data.
		//
		// Remarks:
		//     The Edit Items tag task displays the Item Collection Editor dialog box of
		//     the current control at design time.
		protected override void OnEditItemsClick(object sender, EventArgs e)
		{
			// The smart-tag edit shortcut always opens the sources editor, whatever collection was
			// edited last.
			var editor = new ComponentEditorBase(ComponentEditorCommand.EditSourcesCollection);
			editor.EditComponent(this.Component);
		}
		// Summary:
		//     Provides programmatic invocation of one of the types of the ComponentEditorCommands
		//     for exposing the UltraDesignerForm.
		//
		// Parameters:
		//   command:
		//     Command to be executed.
		public override bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info)
		{
			switch (command)
			{
				case ComponentEditorCommand.EditItemCollection:
				case ComponentEditorCommand.EditSourcesCollection:
				case ComponentEditorCommand.EditRelatedVideosCollection:
				case ComponentEditorCommand.EditBannersCollection:
				case ComponentEditorCommand.EditBookmarksCollection:
				case ComponentEditorCommand.EditLinkedSourcesCollection:
				case ComponentEditorCommand.EditEmbeddedCommercialsCollection:

					// For the generic item command, the player's own Sources collection is always
					// the one edited.
					if (command == ComponentEditorCommand.EditItemCollection)
					{
						_sources = this._webVideoPlayer.Sources;
					}

					// For the sources command, a caller-supplied info object takes priority, and
					// its first collection is used as the target. The code assumes that info is a
					// SourceCollectionDesignerInfo. Without an info object, the player's Sources
					// collection is used.
					if (command == ComponentEditorCommand.EditSourcesCollection)
					{
						if (info != null)
						{
							_sources = (info as SourceCollectionDesignerInfo).GetCollections()[0] as VideoPlayerSourceCollection;
						}
						else
						{
							_sources = this._webVideoPlayer.Sources;
						}
					}

					// The whole edit runs inside one designer transaction, so every change made in
					// the dialog becomes a single undo unit named "Edit Items Collection".
					// Disposing the transaction without a commit also rolls it back.
					using (DesignerTransaction transaction = ((IDesignerHost)Component.Site.GetService(typeof(IDesignerHost))).CreateTransaction("Edit Items Collection"))
					{
						try
						{
							// Announcing the change before the dialog opens lets the host check
							// the document out of source control. Passing null means no single
							// member is named, so the whole component is treated as changing.
							this.RaiseComponentChanging(null);
						}
						catch (CheckoutException checkoutException)
						{
							// Only a user cancel of the checkout rolls back the transaction. Any
							// other checkout failure still returns false, and the transaction is
							// then ended when the using block disposes it.
							if (checkoutException == CheckoutException.Canceled)
							{
								transaction.Cancel();
							}
							return false;
						}

						// A false result from the dialog means the user dismissed it. The changed
						// notice is raised before cancelling so the host sees a closed change pair
						// around the rolled-back work.
						if (!DisplayDesignerForm(command, info))
						{
							//this is supposed to be an signal to the hosting app to undo last change						    
							this.RaiseComponentChanged(null, null, null);
							transaction.Cancel();
							return false;
						}

						((IDesignerBase)this).ApplyChanges();
						transaction.Commit();
					}
					// The remaining commands leave the sources field untouched. InstantiateEditor
					// reads the banner, bookmark, related video and commercial collections
					// straight from the player instead.
					break;
			}
			// Commands not listed in the switch fall through to here and report success without
			// opening any editor.
			return true;
		}

		#endregion

		#region Collections methods

		// Summary:
		//     Gets a value indicating the currently active root item which is used by the Items Editor window to show the root item.
		internal ClientObjectCollection CurrentRootItem
		{
			get
			{
				return _currentRootItem;
			}
			set
			{
				this._currentRootItem = value;
			}
		}
		/// <summary>
		/// Exposes the root items of the item collection associated with the currently selected control.
		/// </summary>
		/// <returns>
		/// An object that specifies the root item.
		/// </returns>
		System.Collections.IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			// This may be null until CurrentRootItem has been assigned.
			return CurrentRootItem;
		}

		/// <summary>
		/// Exposes the default property that is shown in the designer dialog's collection editor listbox  for the item.
		/// </summary>
		/// <param name="item">
		/// A item whose property is being retrieved.
		/// </param>
		/// <returns>
		/// The name of the property that is shown in the collection editor.
		/// </returns>
		string IProvideCollectionInfo.GetItemText(object item)
		{
			if (item is VideoPlayerSource)
			{
				return "Source";
			}
			else
			{
				return "Item";
			}
		}

		/// <summary>
		/// Exposes the property, as name/value pair, to the infrastructure which then can set the show property on the item. 
		/// </summary>
		/// <param name="item">
		/// The item object that needs to be updated.
		/// </param>
		/// <param name="text">
		/// The default property value pair for the item.
		/// </param>
		void IProvideCollectionInfo.SetItemText(object item, string text)
		{

		}

		/// <summary>
		/// Adds an item to the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="items">
		/// The ClientObjectCollection that the item which will be added.
		/// </param>
		/// <returns>
		/// An object that represent the item which was added to the collection.
		/// </returns>
		object IProvideCollectionInfo.AddItem(object items)
		{
			// Only source collections get new items. For any other collection nothing is added and
			// null is returned.
			if (items is VideoPlayerSourceCollection)
			{
				var item = new VideoPlayerSource();
				((VideoPlayerSourceCollection)items).Add(item);
				UpdateDesignTimeHtml();
				return item;
			}
			return null;
		}

		/// <summary>
		/// Remove an item from the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="item">
		/// The object being removed.
		/// </param>
		void IProvideCollectionInfo.RemoveItem(object item)
		{
			// Items are removed by position in the current root collection, so that collection
			// must be set and must contain the item.
			int _index = CurrentRootItem.IndexOf((ClientObjectBase)item);
			CurrentRootItem.RemoveAt(_index);
			UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Provides the number of collections to be shown in the Item Collection Editor but can be customized. 
		/// </summary>
		/// <returns>
		/// An integer which informs the number of collections to be shown.
		/// </returns>
		int IProvideCollectionInfo.GetCollectionCount()
		{
			return 1;
		}

		/// <summary>
		/// Provides the collections needed by the Item Collection Editor but can be customized. 
		/// </summary>
		/// <returns>
		/// An ArrayList indicating the collections to be exposed.
		/// </returns>
		ArrayList IProvideCollectionInfo.GetCollections()
		{
			// The single entry may be null if no root collection has been assigned.
			return new ArrayList(1) { CurrentRootItem };
		}

		//<summary>
		// Used to validate the data before the dialog is closed where the data was shown.
		//</summary>
		//<returns>
		// The returned false value informs whether the validation failed or not.
		//</returns>
		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		/// <summary>
		/// Provides the name of the common property used as item text in the Item Collection Editor.
		/// </summary>
		/// <returns>
		/// The name of the default text property to be used by the Item Collection Editor.
		/// </returns>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Source";
		}



		#endregion //Collections methods

		#region IProvideDesignerUIInfo

		// Summary:
		//     Gets the unique key used to reference this IProvideDesignerInfo object within
		//     the Infragistics.WebUI.Design.UltraDesignerForm.
		string IProvideDesignerUIInfo.ComponentName
		{
			get { return "WebVideoPlayer"; }
		}

		/// <summary>
		/// An empty key, size and location leave these choices to the hosting designer form.
		/// </summary>
		public string Key
		{
			get { return ""; }
		}
		public Size Size
		{
			get { return Size.Empty; }
		}
		public Point Location
		{
			get { return Point.Empty; }
		}
		public string Caption
		{
			get { return this._captionText; }
		}
		DesignerUserControlBase IProvideDesignerUIInfo.InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			
			// The generic item command and the sources command share the same editor over the same
			// source list.
			if (command == ComponentEditorCommand.EditItemCollection || command == ComponentEditorCommand.EditSourcesCollection)
			{
				// Return the ItemEditor.
				var itemEditor = new ItemCollectionEditor(new SourceCollectionDesignerInfo(this.VideoPlayer, _sources, this));
				// The sources field is handed over once and then cleared, so a later sources edit
				// must set it again through InvokeDesignerEditor.
				_sources = null;
				itemEditor.TextLabelProperty = "Source";
				// The caption is stored for the Caption property, so it reflects whichever editor
				// was created most recently.
				this._captionText = "Source";
				return itemEditor;
			}
			if (command == ComponentEditorCommand.EditBannersCollection)
			{
				// Return the ItemEditor.
				var itemEditor = new ItemCollectionEditor(new BannerCollectionDesignerInfo(this.VideoPlayer, this.VideoPlayer.Banners, this));
				itemEditor.TextLabelProperty = "Banner";
				this._captionText = "Banner";
				return itemEditor;
			}
			if (command == ComponentEditorCommand.EditBookmarksCollection)
			{
				// Return the ItemEditor.
				var itemEditor = new ItemCollectionEditor(new BookmarkCollectionDesignerInfo(this.VideoPlayer, this.VideoPlayer.Bookmarks, this));
				itemEditor.TextLabelProperty = "Bookmark";
				this._captionText = "Bookmark";
				return itemEditor;
			}
			if (command == ComponentEditorCommand.EditRelatedVideosCollection)
			{
				// Return the ItemEditor.
				var itemEditor = new ItemCollectionEditor(new RelatedVideoCollectionDesignerInfo(this.VideoPlayer, this.VideoPlayer.RelatedVideos, this));
				itemEditor.TextLabelProperty = "RelatedVideo";
				this._captionText = "RelatedVideo";
				return itemEditor;
			}
			if (command == ComponentEditorCommand.EditEmbeddedCommercialsCollection)
			{
				// Return the ItemEditor.
				var itemEditor = new ItemCollectionEditor(new EmbeddedCommercialCollectionDesignerInfo(this.VideoPlayer, this.VideoPlayer.Commercials.EmbeddedCommercials, this));
				itemEditor.TextLabelProperty = "EmbeddedCommercial";
				this._captionText = "EmbeddedCommercial";
				return itemEditor;
			}
			if (command == ComponentEditorCommand.EditLinkedSourcesCollection)
			{
				// Return the ItemEditor.
				var itemEditor = new ItemCollectionEditor(new LinkedSourceCollectionDesignerInfo(this.VideoPlayer, this.VideoPlayer.Commercials.LinkedCommercials, this));
				itemEditor.TextLabelProperty = "LinkedSource";
				this._captionText = "LinkedSource";
				return itemEditor;
			}
			// A command with no matching branch yields no editor.
			return null;
		}

		#endregion

		#region WebVideoPlayerDesignerActionList Class
		/// <summary>
		/// These smart-tag shortcuts read and write the player through TypeDescriptor, so every
		/// change goes through the designer's property system and raises its change notices and
		/// undo records.
		/// </summary>
		internal class WebVideoPlayerDesignerActionList : DesignerActionList
		{
			#region Member variables

			private WebVideoPlayerDesigner _designer;

			#endregion //Member variables

			#region Constructors

			public WebVideoPlayerDesignerActionList(WebVideoPlayerDesigner designer) : base(designer.Component)
			{
				this._designer = designer;
			}

			#endregion //Constructors

			#region Overrides

			#region GetSortedActionItems

			/// <summary>
			/// Returns the collection of DesignerActionItem objects contained in the list
			/// </summary>	
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();

				// Properties

				string propertiesCategory = SR.GetString("SmartTag_Category_Properties");
				
				// The first argument of each property item must exactly match a public property of
				// this action list, or the smart tag cannot bind it.
				items.Add(new DesignerActionPropertyItem("Width", SR.GetString("VP_Width"), propertiesCategory, SR.GetString("SmartTag_VP_Width_Description")));
				items.Add(new DesignerActionPropertyItem("Height", SR.GetString("VP_Height"), propertiesCategory, SR.GetString("SmartTag_VP_Height_Description")));
				items.Add(new DesignerActionPropertyItem("Title", SR.GetString("Title"), propertiesCategory, SR.GetString("SmartTag_VP_Title_Description")));
				items.Add(new DesignerActionPropertyItem("PosterUrl", SR.GetString("PosterUrl"), propertiesCategory, SR.GetString("SmartTag_VP_PosterUrl_Description")));
				items.Add(new DesignerActionPropertyItem("AutoPlay", SR.GetString("AutoPlay"), propertiesCategory, SR.GetString("SmartTag_VP_AutoPlay_Description")));

				// Methods

				items.Add(new DesignerActionMethodItem(this, "OnEditItemsClick", SR.GetString("EditSources"), "Description Text", SR.GetString("VideoPlayer_EditSources_Category")));

				items.Add(new DesignerActionMethodItem(this, "AddScripts", SR.GetString("AddFilesText"), "Description Text", SR.GetString("Wrapper_RemoveIGFiles_Category")));

				items.Add(new DesignerActionMethodItem(this, "ShowAboutBox", Web.UI.jQuery.Design.Resources.DesignerStrings.SmartTag_About, "Description Text"));

				return items;
			}

			#endregion //GetSortedActionItems

			#endregion //Overrides

			#region Properties

			public Unit Width
			{
				get
				{
					// The cast assumes the component's Width property is a Unit, and the getter
					// fails if that property is missing.
					return (Unit)TypeDescriptor.GetProperties(this.Component)["Width"].GetValue(this.Component);
				}

				set
				{
					TypeDescriptor.GetProperties(this.Component)["Width"].SetValue(this.Component, value);
				}
			}
			public Unit Height
			{
				get
				{
					return (Unit)TypeDescriptor.GetProperties(this.Component)["Height"].GetValue(this.Component);
				}

				set
				{
					TypeDescriptor.GetProperties(this.Component)["Height"].SetValue(this.Component, value);
				}
			}
			public bool AutoPlay
			{
				get
				{
					// The cast assumes AutoPlay is a bool property on the component.
					return (bool)TypeDescriptor.GetProperties(this.Component)["AutoPlay"].GetValue(this.Component);
				}

				set
				{
					TypeDescriptor.GetProperties(this.Component)["AutoPlay"].SetValue(this.Component, value);
				}
			}
			public string Title
			{
				get
				{
					return (string)TypeDescriptor.GetProperties(this.Component)["Title"].GetValue(this.Component);
				}

				set
				{
					TypeDescriptor.GetProperties(this.Component)["Title"].SetValue(this.Component, value);
				}
			}
			public string PosterUrl
			{
				get
				{
					return (string)TypeDescriptor.GetProperties(this.Component)["PosterUrl"].GetValue(this.Component);
				}

				set
				{
					TypeDescriptor.GetProperties(this.Component)["PosterUrl"].SetValue(this.Component, value);
				}
			}

			#endregion // Properties

			#region Methods

			public void ShowAboutBox()
			{

				// A null EventArgs is passed because the designer's handler is reached here
				// without an event.
				this._designer.ShowAboutBox(this, null);

			}

			public void OnEditItemsClick()
			{
				// This forwards to the designer's sources editor shortcut.
				this._designer.OnEditItemsClick(this,null);
			}

			public void AddScripts()
			{
				this._designer.CreateScriptBlocks();
			}
			
			/// <summary>
			/// No smart-tag item is created for this method, so it is reachable only from code.
			/// </summary>
			public void RemoveScripts()
			{
				this._designer.RemoveScriptBlocks();
			}

			#endregion //Methods
		}
		#endregion // WebVideoPlayerDesignerActionList Class
	}

	#region SourceCollectionDesignerInfo Class
	/// <summary>
	/// Represents a wrapper class for the designer info at collections-level.
	/// </summary>
	public class SourceCollectionDesignerInfo : IProvideCollectionInfo
	{
		#region Private Members
		private VideoPlayerSourceCollection _sources;
		private Infragistics.Web.UI.DisplayControls.WebVideoPlayer _videoPlayer;
		private WebVideoPlayerDesigner _designer;
		#endregion // Private Members

		public SourceCollectionDesignerInfo(Infragistics.Web.UI.DisplayControls.WebVideoPlayer videoPlayer, VideoPlayerSourceCollection sources, WebVideoPlayerDesigner designer)
		{
			this._sources = sources;
			// The collection is attached to the player only when it has no owner yet. A collection
			// already owned by a control keeps that owner.
			if (this._sources.Control == null)
			{
				this._sources.Control = videoPlayer;
			}
			this._videoPlayer = videoPlayer;
			_designer = designer;
		}

		/// <summary>
		/// Exposes the root items of the collection .
		/// </summary>
		/// <returns>
		/// An object that specifies the root item.
		/// </returns>
		public IEnumerable GetRootItems()
		{
			return _sources;
		}

		/// <summary>
		/// Exposes the default property that is shown in the designer dialog's collection editor listbox for the Item.
		/// </summary>
		/// <param name="item">
		/// A Item whose property is being retrieved.
		/// </param>
		/// <returns>
		/// The name of the property that is shownn in the collection editor.
		/// </returns>
		public string GetItemText(object item)
		{
			VideoPlayerSource dataItem = item as VideoPlayerSource;
			// The label shows the zero-based position, so the first item reads as "Source 0". An
			// item not in the collection gets index -1. Labels shift whenever an earlier item is
			// removed.
			int index = _sources.IndexOf(dataItem);
			// The label is the localized word followed by a space and the index.
			return SR.GetString("Source") + " " + index.ToString();
		}

		/// <summary>
		/// Exposes the property, as name , value pair, to the desginer infrastructure which then can set the shown property on the item. 
		/// </summary>
		/// <param name="item">
		/// The object that needs to be set the property of.
		/// </param>
		/// <param name="text">
		/// The default property value pair.
		/// </param>
		public void SetItemText(object item, string text)
		{
		}

		/// <summary>
		/// Adds an item to the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="items">
		/// The ClientObjectCollection where the Item is going to be added
		/// </param>
		/// <returns>
		/// The item which was just added to the collection.
		/// </returns>
		public object AddItem(object items)
		{
			// The items argument is ignored; new entries always go into the collection given to
			// the constructor. Unlike RemoveItem, this method does not refresh the design surface.
			VideoPlayerSource newItem = new VideoPlayerSource();
			_sources.Add(newItem);

			return newItem;
		}

		/// <summary>
		/// Removes an item from the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="item">
		/// The ClientObjectCollection where the item is located
		/// </param>
		public void RemoveItem(object item)
		{
			// An item of another type is silently ignored, but the design surface is still
			// refreshed.
			VideoPlayerSource dataItem = item as VideoPlayerSource;
			if (dataItem != null)
			{
				_sources.Remove(dataItem);
			}

			// The refresh runs after every remove call, even when nothing was removed.
			_designer.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Provides the number of collections to be shown in the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An int indicating the collection number , rootable via GetRootItems.
		/// </returns>

		public int GetCollectionCount()
		{
			return 1;
		}

		/// <summary>
		/// Provides the collections needed by the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An ArrayList indicating the collections to be exposed
		/// </returns>
		public ArrayList GetCollections()
		{
			// The editor gets exactly one collection, which matches GetCollectionCount returning
			// 1.
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		//<summary>
		// Used to validate the data before the dialog is closed where the data was shown.
		//</summary>
		//<returns>
		// The returned false value informs whether the validation failed or not.
		//</returns>
		bool IProvideCollectionInfo.Validate()
		{
			// This counts sources whose Source value is null or empty. The user is asked whether
			// to close anyway; answering No keeps the dialog open, and with no empty sources it
			// always closes.
			int nEmptySources = 0;

			// Each entry is cast to VideoPlayerSource, and the result is dereferenced without a
			// null check, so the collection is expected to hold only that type.
			foreach (var source in this._sources)
			{
				var sourceData = source as VideoPlayerSource;
				if (string.IsNullOrEmpty(sourceData.Source))
				{
					++nEmptySources;
				}
			}

			if (nEmptySources > 0)
			{
				if (DialogResult.No == MessageBox.Show(string.Format(SR.GetString("OneOrMoreEmptySources", nEmptySources)), null, MessageBoxButtons.YesNo))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Provides the name of the common property used as item text in the Item Collection Editor.
		/// </summary>
		/// <returns>
		/// The name of the default text property to be used by the Item Collection Editor.
		/// </returns>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			// This label name must match the TextLabelProperty that InstantiateEditor sets for the
			// sources editor.
			return "Source";
		}
	}
	#endregion //SourceCollectionDesignerInfo Class

	#region BannerCollectionDesignerInfo Class
	/// <summary>
	/// Represents a wrapper class for the designer info at collections-level.
	/// </summary>
	public class BannerCollectionDesignerInfo : IProvideCollectionInfo
	{
		#region Private Members
		private VideoPlayerBannerCollection _banners;
		private Infragistics.Web.UI.DisplayControls.WebVideoPlayer _videoPlayer;
		private WebVideoPlayerDesigner _designer;
		#endregion // Private Members

		public BannerCollectionDesignerInfo(Infragistics.Web.UI.DisplayControls.WebVideoPlayer videoPlayer, VideoPlayerBannerCollection banners, WebVideoPlayerDesigner designer)
		{
			this._banners = banners;
			// The banner collection is attached to the player only when it has no owner yet.
			if (this._banners.Control == null)
			{
				this._banners.Control = videoPlayer;
			}

			this._videoPlayer = videoPlayer;
			_designer = designer;
		}

		/// <summary>
		/// Exposes the root items of the collection .
		/// </summary>
		/// <returns>
		/// An object that specifies the root item.
		/// </returns>
		public IEnumerable GetRootItems()
		{
			return _banners;
		}

		/// <summary>
		/// Exposes the default property that is shown in the designer dialog's collection editor listbox for the Item.
		/// </summary>
		/// <param name="item">
		/// A Item whose property is being retrieved.
		/// </param>
		/// <returns>
		/// The name of the property that is shownn in the collection editor.
		/// </returns>
		public string GetItemText(object item)
		{
			VideoPlayerBanner dataItem = item as VideoPlayerBanner;
			// The label uses the zero-based position, so the first banner reads as "Banner 0", and
			// an unknown item gets -1.
			int index = _banners.IndexOf(dataItem);
			return SR.GetString("Banner") + " " + index.ToString();
		}

		/// <summary>
		/// Exposes the property, as name , value pair, to the desginer infrastructure which then can set the shown property on the item. 
		/// </summary>
		/// <param name="item">
		/// The object that needs to be set the property of.
		/// </param>
		/// <param name="text">
		/// The default property value pair.
		/// </param>
		public void SetItemText(object item, string text)
		{
		}

		/// <summary>
		/// Adds an item to the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="items">
		/// The ClientObjectCollection where the Item is going to be added
		/// </param>
		/// <returns>
		/// The item which was just added to the collection.
		/// </returns>
		public object AddItem(object items)
		{
			VideoPlayerBanner newItem = new VideoPlayerBanner();
			_banners.Add(newItem);

			return newItem;
		}

		/// <summary>
		/// Removes an item from the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="item">
		/// The ClientObjectCollection where the item is located
		/// </param>
		public void RemoveItem(object item)
		{
			// Items of other types are ignored, but the surface is still refreshed.
			VideoPlayerBanner dataItem = item as VideoPlayerBanner;
			if (dataItem != null)
			{
				_banners.Remove(dataItem);
			}

			_designer.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Provides the number of collections to be shown in the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An int indicating the collection number , rootable via GetRootItems.
		/// </returns>

		public int GetCollectionCount()
		{
			return 1;
		}

		/// <summary>
		/// Provides the collections needed by the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An ArrayList indicating the collections to be exposed
		/// </returns>
		public ArrayList GetCollections()
		{
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		//<summary>
		// Used to validate the data before the dialog is closed where the data was shown.
		//</summary>
		//<returns>
		// The returned false value informs whether the validation failed or not.
		//</returns>
		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		/// <summary>
		/// Provides the name of the common property used as item text in the Item Collection Editor.
		/// </summary>
		/// <returns>
		/// The name of the default text property to be used by the Item Collection Editor.
		/// </returns>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Banner";
		}
	}
	#endregion //BannerCollectionDesignerInfo Class

	#region BookmarkCollectionDesignerInfo Class
	/// <summary>
	/// Represents a wrapper class for the designer info at collections-level.
	/// </summary>
	public class BookmarkCollectionDesignerInfo : IProvideCollectionInfo
	{
		#region Private Members
		private VideoPlayerBookmarkCollection _bookmarks;
		private Infragistics.Web.UI.DisplayControls.WebVideoPlayer _videoPlayer;
		private WebVideoPlayerDesigner _designer;
		#endregion // Private Members

		public BookmarkCollectionDesignerInfo(Infragistics.Web.UI.DisplayControls.WebVideoPlayer videoPlayer, VideoPlayerBookmarkCollection bookmarks, WebVideoPlayerDesigner designer)
		{
			this._bookmarks = bookmarks;
			// The bookmark collection is attached to the player only when it has no owner yet.
			if (this._bookmarks.Control == null)
			{
				this._bookmarks.Control = videoPlayer;
			}

			this._videoPlayer = videoPlayer;
			_designer = designer;
		}

		/// <summary>
		/// Exposes the root items of the collection .
		/// </summary>
		/// <returns>
		/// An object that specifies the root item.
		/// </returns>
		public IEnumerable GetRootItems()
		{
			return _bookmarks;
		}

		/// <summary>
		/// Exposes the default property that is shown in the designer dialog's collection editor listbox for the Item.
		/// </summary>
		/// <param name="item">
		/// A Item whose property is being retrieved.
		/// </param>
		/// <returns>
		/// The name of the property that is shownn in the collection editor.
		/// </returns>
		public string GetItemText(object item)
		{
			VideoPlayerBookmark dataItem = item as VideoPlayerBookmark;
			// The label uses the zero-based position, so the first bookmark reads as "Bookmark 0".
			int index = _bookmarks.IndexOf(dataItem);
			return SR.GetString("Bookmark") + " " + index.ToString();
		}

		/// <summary>
		/// Exposes the property, as name , value pair, to the desginer infrastructure which then can set the shown property on the item. 
		/// </summary>
		/// <param name="item">
		/// The object that needs to be set the property of.
		/// </param>
		/// <param name="text">
		/// The default property value pair.
		/// </param>
		public void SetItemText(object item, string text)
		{
		}

		/// <summary>
		/// Adds an item to the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="items">
		/// The ClientObjectCollection where the Item is going to be added
		/// </param>
		/// <returns>
		/// The item which was just added to the collection.
		/// </returns>
		public object AddItem(object items)
		{
			VideoPlayerBookmark newItem = new VideoPlayerBookmark();
			_bookmarks.Add(newItem);

			return newItem;
		}

		/// <summary>
		/// Removes an item from the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="item">
		/// The ClientObjectCollection where the item is located
		/// </param>
		public void RemoveItem(object item)
		{
			VideoPlayerBookmark dataItem = item as VideoPlayerBookmark;
			if (dataItem != null)
			{
				_bookmarks.Remove(dataItem);
			}

			_designer.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Provides the number of collections to be shown in the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An int indicating the collection number , rootable via GetRootItems.
		/// </returns>

		public int GetCollectionCount()
		{
			return 1;
		}

		/// <summary>
		/// Provides the collections needed by the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An ArrayList indicating the collections to be exposed
		/// </returns>
		public ArrayList GetCollections()
		{
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		//<summary>
		// Used to validate the data before the dialog is closed where the data was shown.
		//</summary>
		//<returns>
		// The returned false value informs whether the validation failed or not.
		//</returns>
		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		/// <summary>
		/// Provides the name of the common property used as item text in the Item Collection Editor.
		/// </summary>
		/// <returns>
		/// The name of the default text property to be used by the Item Collection Editor.
		/// </returns>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Bookmark";
		}
	}
	#endregion //BookmarkCollectionDesignerInfo Class

	#region RelatedVideoCollectionDesignerInfo Class
	/// <summary>
	/// Represents a wrapper class for the designer info at collections-level.
	/// </summary>
	public class RelatedVideoCollectionDesignerInfo : IProvideCollectionInfo
	{
		#region Private Members
		private VideoPlayerRelatedVideoCollection _relatedVideos;
		private Infragistics.Web.UI.DisplayControls.WebVideoPlayer _videoPlayer;
		private WebVideoPlayerDesigner _designer;
		#endregion // Private Members

		public RelatedVideoCollectionDesignerInfo(Infragistics.Web.UI.DisplayControls.WebVideoPlayer videoPlayer, VideoPlayerRelatedVideoCollection relatedVideos, WebVideoPlayerDesigner designer)
		{
			this._relatedVideos = relatedVideos;
			// The related video collection is attached to the player only when it has no owner
			// yet.
			if (this._relatedVideos.Control == null)
			{
				this._relatedVideos.Control = videoPlayer;
			}
			this._videoPlayer = videoPlayer;
			_designer = designer;
		}

		/// <summary>
		/// Exposes the root items of the collection .
		/// </summary>
		/// <returns>
		/// An object that specifies the root item.
		/// </returns>
		public IEnumerable GetRootItems()
		{
			return _relatedVideos;
		}

		/// <summary>
		/// Exposes the default property that is shown in the designer dialog's collection editor listbox for the Item.
		/// </summary>
		/// <param name="item">
		/// A Item whose property is being retrieved.
		/// </param>
		/// <returns>
		/// The name of the property that is shownn in the collection editor.
		/// </returns>
		public string GetItemText(object item)
		{
			VideoPlayerRelatedVideo dataItem = item as VideoPlayerRelatedVideo;
			int index = _relatedVideos.IndexOf(dataItem);
			return SR.GetString("RelatedVideo") + " " + index.ToString();
		}

		/// <summary>
		/// Exposes the property, as name , value pair, to the desginer infrastructure which then can set the shown property on the item. 
		/// </summary>
		/// <param name="item">
		/// The object that needs to be set the property of.
		/// </param>
		/// <param name="text">
		/// The default property value pair.
		/// </param>
		public void SetItemText(object item, string text)
		{
		}

		/// <summary>
		/// Adds an item to the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="items">
		/// The ClientObjectCollection where the Item is going to be added
		/// </param>
		/// <returns>
		/// The item which was just added to the collection.
		/// </returns>
		public object AddItem(object items)
		{
			VideoPlayerRelatedVideo newItem = new VideoPlayerRelatedVideo();
			_relatedVideos.Add(newItem);

			return newItem;
		}

		/// <summary>
		/// Removes an item from the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="item">
		/// The ClientObjectCollection where the item is located
		/// </param>
		public void RemoveItem(object item)
		{
			VideoPlayerRelatedVideo dataItem = item as VideoPlayerRelatedVideo;
			if (dataItem != null)
			{
				_relatedVideos.Remove(dataItem);
			}

			_designer.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Provides the number of collections to be shown in the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An int indicating the collection number , rootable via GetRootItems.
		/// </returns>

		public int GetCollectionCount()
		{
			return 1;
		}

		/// <summary>
		/// Provides the collections needed by the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An ArrayList indicating the collections to be exposed
		/// </returns>
		public ArrayList GetCollections()
		{
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		//<summary>
		// Used to validate the data before the dialog is closed where the data was shown.
		//</summary>
		//<returns>
		// The returned false value informs whether the validation failed or not.
		//</returns>
		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		/// <summary>
		/// Provides the name of the common property used as item text in the Item Collection Editor.
		/// </summary>
		/// <returns>
		/// The name of the default text property to be used by the Item Collection Editor.
		/// </returns>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			// This label contains a space, unlike the "RelatedVideo" label set on the editor in
			// InstantiateEditor.
			return "Related Video";
		}
	}
	#endregion //RelatedVideoCollectionDesignerInfo Class

	#region EmbeddedCommercialCollectionDesignerInfo Class
	/// <summary>
	/// Represents a wrapper class for the designer info at collections-level.
	/// </summary>
	public class EmbeddedCommercialCollectionDesignerInfo : IProvideCollectionInfo
	{
		#region Private Members
		private VideoPlayerEmbeddedCommercialCollection _embeddedCommercials;
		private Infragistics.Web.UI.DisplayControls.WebVideoPlayer _videoPlayer;
		private WebVideoPlayerDesigner _designer;
		#endregion // Private Members

		public EmbeddedCommercialCollectionDesignerInfo(Infragistics.Web.UI.DisplayControls.WebVideoPlayer videoPlayer, VideoPlayerEmbeddedCommercialCollection embeddedCommercials, WebVideoPlayerDesigner designer)
		{
			this._embeddedCommercials = embeddedCommercials;
			// The embedded commercial collection is attached to the player only when it has no
			// owner yet.
			if (this._embeddedCommercials.Control == null)
			{
				this._embeddedCommercials.Control = videoPlayer;
			}
			this._videoPlayer = videoPlayer;
			_designer = designer;
		}

		/// <summary>
		/// Exposes the root items of the collection .
		/// </summary>
		/// <returns>
		/// An object that specifies the root item.
		/// </returns>
		public IEnumerable GetRootItems()
		{
			return _embeddedCommercials;
		}

		/// <summary>
		/// Exposes the default property that is shown in the designer dialog's collection editor listbox for the Item.
		/// </summary>
		/// <param name="item">
		/// A Item whose property is being retrieved.
		/// </param>
		/// <returns>
		/// The name of the property that is shownn in the collection editor.
		/// </returns>
		public string GetItemText(object item)
		{
			VideoPlayerEmbeddedCommercial dataItem = item as VideoPlayerEmbeddedCommercial;
			int index = _embeddedCommercials.IndexOf(dataItem);
			return SR.GetString("EmbeddedCommercial") + " " + index.ToString();
		}

		/// <summary>
		/// Exposes the property, as name , value pair, to the desginer infrastructure which then can set the shown property on the item. 
		/// </summary>
		/// <param name="item">
		/// The object that needs to be set the property of.
		/// </param>
		/// <param name="text">
		/// The default property value pair.
		/// </param>
		public void SetItemText(object item, string text)
		{
		}

		/// <summary>
		/// Adds an item to the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="items">
		/// The ClientObjectCollection where the Item is going to be added
		/// </param>
		/// <returns>
		/// The item which was just added to the collection.
		/// </returns>
		public object AddItem(object items)
		{
			VideoPlayerEmbeddedCommercial newItem = new VideoPlayerEmbeddedCommercial();
			_embeddedCommercials.Add(newItem);

			return newItem;
		}

		/// <summary>
		/// Removes an item from the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="item">
		/// The ClientObjectCollection where the item is located
		/// </param>
		public void RemoveItem(object item)
		{
			VideoPlayerEmbeddedCommercial dataItem = item as VideoPlayerEmbeddedCommercial;
			if (dataItem != null)
			{
				_embeddedCommercials.Remove(dataItem);
			}

			_designer.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Provides the number of collections to be shown in the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An int indicating the collection number , rootable via GetRootItems.
		/// </returns>

		public int GetCollectionCount()
		{
			return 1;
		}

		/// <summary>
		/// Provides the collections needed by the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An ArrayList indicating the collections to be exposed
		/// </returns>
		public ArrayList GetCollections()
		{
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		//<summary>
		// Used to validate the data before the dialog is closed where the data was shown.
		//</summary>
		//<returns>
		// The returned false value informs whether the validation failed or not.
		//</returns>
		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		/// <summary>
		/// Provides the name of the common property used as item text in the Item Collection Editor.
		/// </summary>
		/// <returns>
		/// The name of the default text property to be used by the Item Collection Editor.
		/// </returns>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			// This label contains a space, unlike the "EmbeddedCommercial" label set on the
			// editor.
			return "Embedded Commercial";
		}
	}
	#endregion //EmbeddedCommercialCollectionDesignerInfo Class

	#region LinkedSourceCollectionDesignerInfo Class
	/// <summary>
	/// Represents a wrapper class for the designer info at collections-level.
	/// </summary>
	public class LinkedSourceCollectionDesignerInfo : IProvideCollectionInfo
	{
		#region Private Members
		private VideoPlayerLinkedSourceCollection _linkedSources;
		private Infragistics.Web.UI.DisplayControls.WebVideoPlayer _videoPlayer;
		private WebVideoPlayerDesigner _designer;
		#endregion // Private Members

		public LinkedSourceCollectionDesignerInfo(Infragistics.Web.UI.DisplayControls.WebVideoPlayer videoPlayer, VideoPlayerLinkedSourceCollection linkedSources, WebVideoPlayerDesigner designer)
		{
			this._linkedSources = linkedSources;
			// The linked source collection is attached to the player only when it has no owner
			// yet.
			if (this._linkedSources.Control == null)
			{
				this._linkedSources.Control = videoPlayer;
			}
			this._videoPlayer = videoPlayer;
			_designer = designer;
		}

		/// <summary>
		/// Exposes the root items of the collection .
		/// </summary>
		/// <returns>
		/// An object that specifies the root item.
		/// </returns>
		public IEnumerable GetRootItems()
		{
			return _linkedSources;
		}

		/// <summary>
		/// Exposes the default property that is shown in the designer dialog's collection editor listbox for the Item.
		/// </summary>
		/// <param name="item">
		/// A Item whose property is being retrieved.
		/// </param>
		/// <returns>
		/// The name of the property that is shownn in the collection editor.
		/// </returns>
		public string GetItemText(object item)
		{
			VideoPlayerLinkedSource dataItem = item as VideoPlayerLinkedSource;
			int index = _linkedSources.IndexOf(dataItem);
			return SR.GetString("LinkedSource") + " " + index.ToString();
		}

		/// <summary>
		/// Exposes the property, as name , value pair, to the desginer infrastructure which then can set the shown property on the item. 
		/// </summary>
		/// <param name="item">
		/// The object that needs to be set the property of.
		/// </param>
		/// <param name="text">
		/// The default property value pair.
		/// </param>
		public void SetItemText(object item, string text)
		{
		}

		/// <summary>
		/// Adds an item to the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="items">
		/// The ClientObjectCollection where the Item is going to be added
		/// </param>
		/// <returns>
		/// The item which was just added to the collection.
		/// </returns>
		public object AddItem(object items)
		{
			VideoPlayerLinkedSource newItem = new VideoPlayerLinkedSource();
			_linkedSources.Add(newItem);

			return newItem;
		}

		/// <summary>
		/// Removes an item from the item collection associated with the currently selected control.
		/// </summary>
		/// <param name="item">
		/// The ClientObjectCollection where the item is located
		/// </param>
		public void RemoveItem(object item)
		{
			VideoPlayerLinkedSource dataItem = item as VideoPlayerLinkedSource;
			if (dataItem != null)
			{
				_linkedSources.Remove(dataItem);
			}

			_designer.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Provides the number of collections to be shown in the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An int indicating the collection number , rootable via GetRootItems.
		/// </returns>

		public int GetCollectionCount()
		{
			return 1;
		}

		/// <summary>
		/// Provides the collections needed by the Item Collection Editor but can be customized . 
		/// </summary>
		/// <returns>
		/// An ArrayList indicating the collections to be exposed
		/// </returns>
		public ArrayList GetCollections()
		{
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		//<summary>
		// Used to validate the data before the dialog is closed where the data was shown.
		//</summary>
		//<returns>
		// The returned false value informs whether the validation failed or not.
		//</returns>
		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		/// <summary>
		/// Provides the name of the common property used as item text in the Item Collection Editor.
		/// </summary>
		/// <returns>
		/// The name of the default text property to be used by the Item Collection Editor.
		/// </returns>
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			// This label contains a space, unlike the "LinkedSource" label set on the editor.
			return "Linked Source";
		}
	}
	#endregion //LinkedSourceCollectionDesignerInfo Class
}
