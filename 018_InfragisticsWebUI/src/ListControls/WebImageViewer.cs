/*
 * Shows a strip of images and keeps track of which one is selected across postbacks. Each
 * ImageItem keeps its url and alt text in numbered value slots. The viewer's factory overrides
 * supply the item collection, field binding, binding manager, client events, state bot and
 * renderer. On postback the bot remembers the selected index, loads the posted state, and queues
 * SelectedIndexChanged if the index moved. The event is raised later in RaisePostDataChangedEvent.
 * The renderer writes a div of img tags and gives the selected one the "selected" class.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// An image of the image viewer.
	/// </summary>
	public class ImageItem : ListItem
	{
		/// <summary>
		/// Slot numbers for GetValue and SetValue; PropCount below must cover both slots, 0 and 1.
		/// </summary>
		private const int ImageUrlID = 0;
		private const int AltTextID = 1;

		public ImageItem()
		{
		}

		[DefaultValue("")]
		public string ImageUrl
		{
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

		[DefaultValue("")]
		public string AltText
		{
			get { return this.GetValue(AltTextID, string.Empty); }
			set { this.SetValue(AltTextID, value); }
		}

		/// <summary>
		/// Counts the two slots above: ImageUrlID is 0 and AltTextID is 1.
		/// </summary>
		protected override int PropCount
		{
			get { return 2; }
		}
	}

	/// <summary>
	/// The images of the image viewer.
	/// </summary>
	public class ImageItemCollection : ListItemCollection
	{
		public new ImageItem this[int index]
		{
			get { return (ImageItem)this.InnerList[index]; }
		}

		public void Add(ImageItem item)
		{
			this.InternalAdd(item);
		}

		/// <summary>
		/// Ignores objectType, so every object this collection creates is an ImageItem.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new ImageItem();
		}
	}

	/// <summary>
	/// The fields of the data source that the images take their url and text from.
	/// </summary>
	public class ImageItemBinding : Infragistics.Web.UI.Framework.Data.DataBinding
	{
		private string _imageUrlField = string.Empty;
		private string _altTextField = string.Empty;

		[DefaultValue("")]
		public string ImageUrlField
		{
			get { return _imageUrlField; }
			// A null value is stored as the empty string, so the getter never returns null.
			set { _imageUrlField = value ?? string.Empty; }
		}

		[DefaultValue("")]
		public string AltTextField
		{
			get { return _altTextField; }
			set { _altTextField = value ?? string.Empty; }
		}
	}

	public class ImageItemEventArgs : EventArgs
	{
		private ImageItem _imageItem;

		public ImageItemEventArgs(ImageItem imageItem)
		{
			_imageItem = imageItem;
		}

		public ImageItem ImageItem
		{
			get { return _imageItem; }
		}
	}

	public delegate void ImageItemEventHandler(object sender, ImageItemEventArgs e);

	/// <summary>
	/// A strip of images bound from a data source; the browser selects an image and posts the
	/// selected index back.
	/// </summary>
	[ToolboxData("<{0}:WebImageViewer runat=\"server\" Width=\"400px\" Height=\"150px\"></{0}:WebImageViewer>")]
	[Designer("Infragistics.Web.UI.Design.ImageViewerDesigner," + AssemblyRef.Design)]
	public class WebImageViewer : ListControl
	{
		/// <summary>
		/// The viewer's one slot in its RunBot; ImageViewerBot.PropCount returns 1 to match.
		/// </summary>
		private const int SelectedIndexID = 0;

		public event EventHandler SelectedIndexChanged;

		public event ImageItemEventHandler ItemBound;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public new ImageItemCollection Items
		{
			get { return (ImageItemCollection)base.Items; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageItemBinding ImageItemBinding
		{
			get { return (ImageItemBinding)this.ItemBinding; }
		}

		/// <summary>
		/// Defaults to -1, so no image is selected until the page sets one or the browser posts one
		/// back.
		/// </summary>
		[DefaultValue(-1)]
		public int SelectedIndex
		{
			get { return this.RunBot.GetValue(SelectedIndexID, -1); }
			set { this.RunBot.SetValue(SelectedIndexID, value); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageViewerClientEvents ClientEvents
		{
			get { return (ImageViewerClientEvents)this.GetClientEventsObject(); }
		}

		/// <summary>
		/// True when at least one handler is attached to SelectedIndexChanged.
		/// </summary>
		internal bool HasSelectedIndexChanged
		{
			get { return this.SelectedIndexChanged != null; }
		}

		internal CollectionUIObject CallCreateItem()
		{
			return new ImageItem();
		}

		internal void CallOnItemBound(ImageItemEventArgs e)
		{
			if (this.ItemBound != null)
				this.ItemBound(this, e);
		}

		protected internal override ObjectCollection CreateItemsCollection(CollectionUIObject item)
		{
			return new ImageItemCollection();
		}

		protected override Infragistics.Web.UI.Framework.Data.DataBinding CreateDataBinding()
		{
			return new ImageItemBinding();
		}

		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return new ImageViewerDataBindingManager(control);
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new ImageViewerClientEvents(this, this.IsTrackingViewState);
		}

		protected override RunBot CreateRunBot()
		{
			return new ImageViewerBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new ImageViewerRenderer();
		}

		/// <summary>
		/// Takes the posted selected index and raises the selection event when it changed.
		/// </summary>
		private class ImageViewerBot : RunBot
		{
			public ImageViewerBot(WebImageViewer owner)
				: base(owner)
			{
			}

			protected override int PropCount
			{
				get { return 1; }
			}

			protected override void SaveClientObjects(ArrayList propertyObjectList)
			{
				propertyObjectList.Add(((WebImageViewer)this.Control).Items);
			}

			/// <summary>
			/// The old index must be read before base.LoadClientState overwrites it with the posted
			/// value. For example, if 2 was saved and 4 is posted, 2 != 4 and one
			/// SelectedIndexChanged is queued. If the order were reversed, both reads would give 4
			/// and the change would be lost.
			/// </summary>
			protected override void LoadClientState(object[] state)
			{
				WebImageViewer viewer = (WebImageViewer)this.Control;
				int selected = viewer.SelectedIndex;
				base.LoadClientState(state);
				if (selected != viewer.SelectedIndex)
					this.EventList.Add(new Pair("SelectedIndexChanged", EventArgs.Empty));
			}

			/// <summary>
			/// Every queued pair raises SelectedIndexChanged with its stored EventArgs, because
			/// that is the only kind this bot queues. Clearing the list afterwards keeps a later
			/// call from raising the same events again.
			/// </summary>
			protected override void RaisePostDataChangedEvent()
			{
				WebImageViewer viewer = (WebImageViewer)this.Control;
				foreach (Pair pair in this.EventList)
					if (viewer.SelectedIndexChanged != null)
						viewer.SelectedIndexChanged(viewer, (EventArgs)pair.Second);
				this.EventList.Clear();
			}
		}

		private class ImageViewerRenderer : RendererBase
		{
			protected internal override void RenderContents(HtmlTextWriter writer)
			{
				WebImageViewer viewer = (WebImageViewer)this.Control;
				writer.AddAttribute(HtmlTextWriterAttribute.Id, viewer.ClientID);
				viewer.ControlStyle.AddAttributesToRender(writer, viewer);
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				// Items are written in collection order, one img tag each, with no wrapping
				// element per item.
				foreach (ImageItem item in viewer.Items)
				{
					// AddAttribute applies to the next RenderBeginTag, so the class must be added
					// before the img tag opens. Only the item whose Index equals SelectedIndex
					// gets it; with the default -1, no item gets it.
					if (item.Index == viewer.SelectedIndex)
						writer.AddAttribute(HtmlTextWriterAttribute.Class, "selected");
					// ResolveClientUrl turns an app-relative url such as "~/img/a.png" into a path
					// the browser can load.
					writer.AddAttribute(HtmlTextWriterAttribute.Src, viewer.ResolveClientUrl(item.ImageUrl));
					writer.AddAttribute(HtmlTextWriterAttribute.Alt, item.AltText);
					writer.RenderBeginTag(HtmlTextWriterTag.Img);
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
		}
	}
}
