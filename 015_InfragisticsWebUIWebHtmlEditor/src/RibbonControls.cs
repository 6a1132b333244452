using System;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Collections;
using System.Web;
using System.Security.Cryptography;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace Infragistics.WebUI.WebHtmlEditor
{
    #region ToolbarDropDownItemCollection

    /// <summary>
    /// Collection of ToolbarDropDownItem controls
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// The ToolbarDropDownItemCollection derives from the ArrayList class of the 
    /// System.Collections namespace and therefore provides all its methods and 
    /// functionality. The Items property returns a ToolbarDropDownItemCollection 
    /// object. 
    /// </p>
    /// <p class="body">
    /// Note: Any ToolbarDropDownItem that is added to this collection without setting 
    /// its ownerDropDown or WebHtmlEditor will not render. This is because it is 
    /// the ToolbarDropDown or WebHtmlEditor that performs the rendering 
    /// operations.
    /// </p>
    /// </remarks>
    /// <seealso cref="ToolbarDropDown">ToolbarDropDown Control</seealso>
    /// <seealso cref="ToolbarDropDown.Items">ToolbarDropDown.Items Property</seealso>
    public class ToolbarDropDownItemCollection : ArrayList
    {
		
        private ToolbarDropDown _DropDown;

        /// <summary>
        /// Creates an instance of the ToolbarDropDownItemCollection class.
        /// </summary>
        public ToolbarDropDownItemCollection() : base()
        {
        }

        /// <summary>
        /// Binds the collection to the drop-down that holds it, so that edits are routed through
        /// that owner.
        /// </summary>
        internal ToolbarDropDownItemCollection(ToolbarDropDown owner) : base()
        {
            _DropDown = owner;
        }

        private ToolbarDropDown DropDown
        {
            get
            {
                // When the collection was made with the public constructor and has no owner, a
                // new, unattached ToolbarDropDown is created the first time it is needed. Later
                // edits then go to that drop-down.
                if (_DropDown == null)
                {
                    _DropDown = new ToolbarDropDown();
                }
                return _DropDown;
            }
        }

        
        /// <summary>
        /// Writes straight into the underlying list with no owner notification. The owning
        /// drop-down calls this from InsertItemAt, so public Add and Insert reach the list only
        /// through the owner.
        /// </summary>
        internal int InsertItemInternal(int index, object item)
        {
            // A negative index means append, and base.Add then returns the new item's own index.
            if (index < 0)
                return base.Add(item);
            base.Insert(index, item);
            // Returns Count - 1 after an insert, so the value is the last index, not the index of
            // the inserted item. For example, inserting at 0 into a list of 3 returns 3, not 0.
            return this.Count - 1;
        }

        private int InsertItem(int index, object item)
        {
            // Every public add or insert goes through the drop-down. An item that is not a
            // ToolbarDropDownItem reaches the owner as null because of the "as" cast.
            return DropDown.InsertItemAt(index, item as ToolbarDropDownItem);
        }

        /// <summary>
        /// Appends a tool to the collection.
        /// </summary>
        /// <param name="item">The tool to add to the collection.</param>
        /// <returns>The index within the collection to where the tool was appended.</returns>
        public override int Add(object item)
        {
            return InsertItem(-1, item);
        }

        /// <summary>
        /// Appends the elements of a specified Array to the end of the collection.
        /// </summary>
        /// <param name="c">The ICollection containing the items to add to the collection.</param>
        public override void AddRange(ICollection c)
        {
            // The foreach casts each element to ToolbarDropDownItem, so an element of any other
            // type throws InvalidCastException before it is added. Items before it stay added.
            foreach (ToolbarDropDownItem item in c)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// Inserts a tool into the collection at the specified index.
        /// </summary>
        /// <param name="index">The index within the collection to where the tool is to be inserted.</param>
        /// <param name="item">The tool to add to the collection.</param>
        public override void Insert(int index, object item)
        {
            InsertItem(index, item);
        }

        /// <summary>
        /// Inserts multiple items into the collection at the specified index.
        /// </summary>
        /// <param name="index">The index within the collection to where the tools are to be inserted.</param>
        /// <param name="c">The ICollection containing the items to add to the collection.</param>
        public override void InsertRange(int index, ICollection c)
        {
            foreach (ToolbarDropDownItem item in c)
            {
                // The index is incremented after each insert, so the items keep their source order
                // starting at index.
                this.Insert(index++, item);
            }
        }

        /// <summary>
        /// Empties the list directly, without going through the owner and without setting
        /// UserClearedItems.
        /// </summary>
        internal void ClearInternal()
        {
            base.Clear();
        }

        /// <summary>
        /// Removes all elements from the ToolbarDropDownItemCollection collection. 
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <b>Clear</b> can perform better than RemoveRange because <b>Clear</b> performs 
        /// only a single notification regardless of how many items are added. Conversely, 
        /// when an item is added to the ToolbarDropDownItemCollection an event is raised 
        /// that the ToolbarDropDown receives to make any adjustments and repaint itself.
        /// </p>
        /// <p class="body">
        /// Note that setting the UserClearedItems property to true forces the Server Control 
        /// to not recreate any items.
        /// </p>
        /// </remarks>
        /// <seealso cref="ToolbarDropDownItemCollection.ClearInternal">ToolbarDropDownItemCollection.ClearInternal</seealso>
        /// <seealso cref="ToolbarDropDown.UserClearedItems">ToolbarDropDown.UserClearedItems</seealso>
        public override void Clear()
        {
            // Clearing goes through the owner and not base.Clear, so the owner can react to the
            // change.
            DropDown.ClearItems();
            // Setting this flag after clearing tells the drop-down that the user emptied it on
            // purpose, so the default items are not recreated.
            DropDown.UserClearedItems = true;
        }

		
        /// <summary>
        /// Removes directly from the list, bypassing the owner. This is the counterpart that the
        /// owner's RemoveItemAt can call.
        /// </summary>
        internal void RemoveAtInternal(int index)
        {
            base.RemoveAt(index);
        }

        /// <summary>
        /// Removes the tool at the specified position of the collection.
        /// </summary>
        /// <param name="index">The zero-based index of the tool to remove from the collection.</param>
        public override void RemoveAt(int index)
        {
            DropDown.RemoveItemAt(index);
        }

        /// <summary>
        /// Removes a specific tool from the collection.
        /// </summary>
        /// <param name="obj">The object to remove from the collection. Should be a ToolbarDropDownItem object.</param>
        public override void Remove(object obj)
        {
            // A null or absent object gives -1, and the remove is then silently skipped instead of
            // throwing.
            int index = (obj == null) ? -1 : this.IndexOf(obj);
            if (index >= 0)
            {
                this.RemoveAt(index);
            }
        }

        /// <summary>
        /// Removes a range of items from the collection.
        /// </summary>
        /// <param name="index">The index within the collection from where the tools are to be removed.</param>
        /// <param name="count">the number of tools to remove from the collection.</param>
        public override void RemoveRange(int index, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Removing at the same index count times works because each removal shifts the
                // following items down into that slot.
                this.RemoveAt(index);
            }
        }

        /// <summary>
        /// Adds items to the collection refeshing any items at the selected indexes.
        /// </summary>
        /// <param name="index">The index within the collection to where the list of tools are to be inserted/refreshed.</param>
        /// <param name="c">The ICollection containing the items to add/refresh in the collection.</param>
        public override void SetRange(int index, ICollection c)
        {
            foreach (Object item in c)
            {
                // Each slot is replaced by removing and then inserting at the same index. An index
                // past the current end fails on the remove.
                this.RemoveAt(index);
                this.Insert(index++, item);
            }
        }
    }
    #endregion

    #region ToolbarImage

    /// <summary>
    /// A toolbar that displays an image on the toolbar
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// ToolbarImage is used on the Toolbar to display one of a variety of image types
    /// such as Separtor, DoubleSeparator or Custom. This Toolbar image was added to the 
    /// ToolbarItemCollection via the ToolbatItemType enumeration and will display the 
    /// specified image.
    /// </p>
    /// <p class="body">
    /// ToolbarImages are rendered as an instance of an Html Image.
    /// </p>
    /// </remarks>
    /// <seealso cref="Toolbar">Toolbar Control</seealso>
    /// <seealso cref="ToolbarImageType">ToolbarImageType Enumeration</seealso>
    /// <seealso cref="Toolbar.Items">Toolbar.Items Property</seealso>
    [ToolboxItem (false)]
    public class ToolbarImage : BaseToolbarItem
    {
		/// <summary>
		/// Constructor for the ToolbarImage.
		/// </summary>
		/// <param name="type">An enumerated value that specifies the type of ToolbarImageType this is.</param>
        public ToolbarImage (ToolbarImageType type) 
        {
            // The ToolbarImageType value is cast straight to ActionType, so the two enums are
            // assumed to share numeric values for matching members.
            this.Act = (ActionType) type;
            this.InitControl();
        }

		/// <summary>
		/// Constructor for the ToolbarImageType.
		/// </summary>
        public ToolbarImage () 
        {
            this.InitControl();
        }

        /// <summary>
        /// The name of the image file to display
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note:</b> All ImagesNames are always stored with the ".gif" file type 
        /// in the ViewState. At runtime the editor will resolve the appropriate file type to 
        /// best fit the client browsers capabilities and rendering requirements.
        /// </p>
        /// </remarks>
        [DefaultValue( "" ),NotifyParentProperty( true )]
        public string ImageName 
        {
            get
            {
                object o = this.ViewState[ "ImageName" ];
                if (o != null)
                    return ( (string)o );
                return string.Empty;
            }

            set
            {
                this.ViewState[ "ImageName" ] = value;
            }
        }

		/// <summary>
		/// Gets/sets the type of the ToolbarImage.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue (ToolbarImageType.NotSet)]
		[LocalizedDescription("LD_ToolbarImage_P_Type")]
		public ToolbarImageType Type {
			get {return (ToolbarImageType) base.Act; }
			set {
				base.Act = (ActionType) value;
				// InitControl is run again on every type change, so Act always follows the new
				// type.
				InitControl();
			}
		}

        private void InitControl()
        {
            // Maps the image type to its ActionType. Types not listed, such as NotSet, leave Act
            // unchanged.
            switch (this.Type)
            {
                case ToolbarImageType.DoubleSeparator:
                    this.Act = ActionType.DoubleSeparator;
                    break;
                case ToolbarImageType.RowSeparator:
                    this.Act = ActionType.RowSeparator;
                    break;
                case ToolbarImageType.Separator:
                    this.Act = ActionType.Separator;
                    break;
                case ToolbarImageType.Custom:
                    this.Act = ActionType.CustomImage;
                    break;
            }
        }

        /// <summary>
        /// This is a render method basically sets properties and then calls innerHtml;its main job is to
        /// render to outer tags and some common attributes
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            WebHtmlEditor editor = OwnerEditor;
            // With no owning editor nothing is rendered, because the image URL and the
            // accessibility settings both come from the editor.
            if (editor == null) return;
            this.AddAttributesToRender(writer);
            // A row separator spans the full width. It gets a 2px default height only when no
            // height was set.
            if (this.Type == ToolbarImageType.RowSeparator)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
                if (this.Height.IsEmpty)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Height, "2px");
                }
            }
            else
            {
                if (this.Height.IsEmpty == false)
                    writer.AddAttribute(HtmlTextWriterAttribute.Height, this.Height.ToString(CultureInfo.InvariantCulture));

                if (this.Width.IsEmpty == false)
                    writer.AddAttribute(HtmlTextWriterAttribute.Width, this.Width.ToString(CultureInfo.InvariantCulture));
            }

            if (this.OwnerEditor.Section508Compliant)
            {
                string alt = Resolver[this.Act.ToString() + "Tooltip"];
                // When the resource lookup gives nothing, the action name itself becomes the alt
                // text, so an accessible page never has an empty alt.
                if (alt == null || alt.Length == 0)  //Autogenerated image tooltip must be used
                    alt = this.Act.ToString();      
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, alt);
            }

            // The ".gif" name stored in view state is passed to the editor, which resolves the
            // actual file to serve.
            writer.AddAttribute(HtmlTextWriterAttribute.Src, editor.ImageUrl(this.ImageName, this, ImgState.normal, ".gif"));

            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
        }

		/// <summary>
		/// Returns a deepcopy of this ToolbarImage instance.
		/// </summary>
		/// <returns>A copy of te selected ToolbarImageType instance.</returns>
        public ToolbarImage Clone()
        {
            ToolbarImage ret = new ToolbarImage();
            // Type is set before CopyProps, so its InitControl side effect on Act happens first
            // and the copied properties come after it.
            ret.Type = this.Type;
            ret.CopyProps(this);
            ret.ImageName = this.ImageName;
            return ret;
        }

		/// <summary>
		/// Method that creates the BaseStyle for the ToolbarImage.
		/// </summary>
		/// <returns>Style object of BaseStyle class.</returns>
        protected override System.Web.UI.WebControls.Style CreateControlStyle()
        {
            return new BaseStyle( this.ViewState );
        }

		/// <summary>
        /// Used in persisting online changes
		/// </summary>
        internal override string SaveItemViewState(string act, int index)
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", base.SaveItemViewState(act, index), '\u0004', this.ImageName);
        }

        internal override void LoadItemViewState(string[] flags)
        {
            base.LoadItemViewState(flags);
            // Records with fewer than 12 fields carry no image name, and the current ImageName is
            // kept.
            if (flags.Length < 12)
                return;
            this.ImageName = flags[11];
        }

    }

    #endregion

    #region ToolbarItemCollection

    /// <summary>
    /// A collection of ToolbarItems present on the Toolbar for the WebHtmlEditor.
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// The ToolbarItemCollection is an ArrayList derivative and therefore provides the 
    /// standard interfaces of the collection. The Toolbar.Items property returns an instance
    /// of the ToolbarItemCollection object when the WebHtmlEditor is set to ToolbarMode.CustomOrder.
    /// </p>
    /// </remarks>
    public class ToolbarItemCollection : ArrayList 
    {

        private Toolbar _ownerToolbar;
        private WebHtmlEditor _ownerEditor;

        /// <summary>
        /// Both owners are fixed at construction, and every public change is routed through the
        /// owning toolbar.
        /// </summary>
        internal ToolbarItemCollection(Toolbar ownerToolbar, WebHtmlEditor ownerEditor)
        {
            this._ownerToolbar = ownerToolbar;
            this._ownerEditor = ownerEditor;
        }

		/// <summary>
		/// Returns reference to a toolbar instance. 
		/// </summary>
		/// <value>The reference to a toolbar instance.</value>
        public Toolbar OwnerToolbar 
        {
            get
            {
                return this._ownerToolbar;
            }

            set
            {
                this._ownerToolbar = value;
            }
        }

		/// <summary>
		/// Appends an object to the collection.
		/// </summary>
		/// <param name="item">The object to add to the collection.</param>
		/// <returns>The index within the collection to where the object was appended.</returns>
        public override int Add(object item)
        {
            return InsertItem(-1, item);
        }

		/// <summary>
		/// Appends a tool to the collection.
		/// </summary>
		/// <param name="item">The tool to add to the collection.</param>
		/// <returns>The index within the collection to where the tool was appended.</returns>
        public int Add(BaseToolbarItem item)
        {
            return InsertItem(-1, item);
        }

		/// <summary>
		/// Appends the elements of a specified Array to the end of the collection.
		/// </summary>
		/// <param name="c">The ICollection containing the items to add to the collection</param>
        public override void AddRange(ICollection c)
        {
            // Each element is cast to BaseToolbarItem in the foreach, so a mismatched element
            // throws part way through the loop.
            foreach(BaseToolbarItem item in c)
                InsertItem(-1, item);
        }

		/// <summary>
		/// Appends the elements of a specified Array to the end of the collection.
		/// </summary>
		/// <param name="c">The ICollection containing the items to add to the collection.</param>
        public void AddRange(BaseToolbarItem[] c)
        {
            this.AddRange((ICollection)c);
        }

        internal int InsertItemInternal(int index, object item)
        {
            if (index < 0)
                return base.Add(item);
            else
            {
                base.Insert(index, item);
                // As in the drop-down collection, an insert returns the last index and not the
                // insert position.
                return this.Count - 1;
            }
        }

        private int InsertItem(int index, object item)
        {
            // Needs _ownerToolbar to be non-null, or every add or insert throws
            // NullReferenceException. A non-BaseToolbarItem reaches the toolbar as null.
            return _ownerToolbar.InsertItemAt(index, item as BaseToolbarItem);

		}

		/// <summary>
		/// Inserts an item into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the object should be inserted.</param>
		/// <param name="item">The object to insert into the ToolbarItemCollection. The value can 
		/// be null.</param>
        public override void Insert(int index, object item)
        {
            InsertItem(index, item);
        }

		/// <summary>
		/// Inserts an item into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the object should be inserted.</param>
		/// <param name="item">The object to insert into the ToolbarItemCollection. The value can 
		/// be null.</param>
        public void Insert(int index, BaseToolbarItem item)
        {
            InsertItem(index, item);
        }

		/// <summary>
		/// Inserts multiple items into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the range should be inserted.</param>
		/// <param name="c">The ICollection containing the items to add to the collection.</param>
        public override void InsertRange(int index, ICollection c)
        {
            foreach(BaseToolbarItem item in c)
                InsertItem(index++, item);
        }

		/// <summary>
		/// Inserts multiple items into the collection at the specified index.
		/// </summary>
		/// <param name="c">The ICollection containing the items to add to the collection.</param>
		/// <param name="index">The zero-based index at which the range should be inserted.</param>
        public void InsertRange(int index, BaseToolbarItem[] c)
        {
            this.InsertRange(index, (ICollection)c);
        }
		
        internal void RemoveAtInternal(int index)
        {
            base.RemoveAt(index);
        }

		/// <summary>
		/// Removes the item at the specified position of the collection.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove from the collection.</param>
        public override void RemoveAt(int index)
        {
            // Removal is delegated to the toolbar, which is expected to call RemoveAtInternal to
            // change the list itself.
            _ownerToolbar.RemoveItemAt( index );
        }
		
		/// <summary>
		/// Removes the item at the specified position of the collection.
		/// </summary>
		/// <param name="obj">The object instance to remove</param>
        public override void Remove(object obj)
        {
            int index = (obj == null) ? -1 : this.IndexOf(obj);
            if (index >= 0) RemoveAt(index);
        }

		/// <summary>
		/// Removes the item at the specified position of the collection.
		/// </summary>
		/// <param name="obj">The tool instance to remove</param>
		public void Remove(BaseToolbarItem obj)
        {
            this.Remove((object)obj);
        }

		/// <summary>
		/// Removes the item at the specified position of the collection.
		/// </summary>
		/// <param name="type">The ToolbarItemType that specifies what kind of item to remove</param>
        public void Remove(ToolbarItemType type)
        {
            // When no item has that type, FindByType returns null and Remove does nothing.
            this.Remove((object)this.FindByType(type));
        }

		/// <summary>
		/// Removes the item at the specified position of the collection.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove from the collection.</param>
		/// <param name="count">Number of elements to remove</param>
        public override void RemoveRange(int index, int count)
        {
            for (int i = 0; i < count; i++)
                this.RemoveAt(index);
        }

        internal void ClearInternal()
        {
            base.Clear();
        }

		/// <summary>
		/// Removes all the items from the collection
		/// </summary>
        public override void Clear()
        {
            // Unlike the drop-down collection, clearing sets no user-cleared flag here.
            _ownerToolbar.ClearItems();
        }

		/// <summary>
		/// Replaces the elements of a collection that falls between the zero-based specified index 
		/// and the end of the collection with the elements of a specified collection.
		/// </summary>
		/// <param name="index">Zero-based index at which to replace.</param>
		/// <param name="c">The ICollection containing the elements.</param>
        public override void SetRange(int index, ICollection c)
        {
            foreach (Object item in c)
            {
                this.RemoveAt(index);
                this.Insert(index++, item);
            }
        }

        /// <summary>
        /// Replaces the elements of a collection that falls between the zero-based specified index 
        /// and the end of the collection with the elements of a specified collection.
        /// </summary>
		/// <param name="index">Zero-based index at which to replace.</param>
        /// <param name="c">The array containing the elements.</param>
        public void SetRange(int index, BaseToolbarItem[] c)
        {
            this.SetRange(index, (ICollection)c);
        }

		/// <summary>
		/// Returns whether the specified tool is in the collection or not.
		/// </summary>
		/// <param name="item">The ToolbarItem instance in question.</param>
		/// <returns>True if the collection contains the ToolbarItem, false otherwise.</returns>
        public bool Contains(BaseToolbarItem item)
        {
            return base.Contains(item);
        }

		/// <summary>
		/// Returns whether the specified tool is in the collection or not.
		/// </summary>
		/// <param name="type">The ToolbarItemType instance in question.</param>
		/// <returns>True if the collection contains the ToolbarItem, false otherwise.</returns>
        public bool Contains(ToolbarItemType type)
        {
            return (this.FindByType(type) != null);
        }		

		/// <summary>
		/// Searches for the specified ToolbarItem instance in the collection.
		/// </summary>
		/// <param name="item">The ToolbarItem instance to locate</param>
		/// <returns>Returns the index of the first instance found that matches the search criteria.</returns>
        public int IndexOf(BaseToolbarItem item)
        {
            // Null returns -1 straight away. This is what makes IndexOf(ToolbarItemType) give -1
            // when no item of that type exists.
            if (item == null)
                return -1;
            return base.IndexOf(item);
        }

		/// <summary>
		/// Searches for the specified ToolbarItem instance in the collection.
		/// </summary>
		/// <param name="type">The ToolbarItemType to locate</param>
		/// <returns>Returns the index of the first instance found that matches the search criteria.</returns>
        public int IndexOf(ToolbarItemType type)
        {
            return this.IndexOf(this.FindByType(type));
        }

		/// <summary>
		/// Searches for the specified ToolbarItem instance in the collection.
		/// </summary>
		/// <param name="type">The ToolbarItemType to locate</param>
		/// <returns>Returns the index of the last instance found that matches the search criteria.</returns>
        public int LastIndexOf(ToolbarItemType type)
        {
            int index = this.Count;
            // ToolbarItemType is compared to Act by casting, which relies on the enums sharing
            // numeric values.
            ActionType actType = (ActionType) type;
            // Scans from the end. Elements that are not BaseToolbarItem are skipped, not cast.
            while (index-- > 0)
            {
                BaseToolbarItem item = this[index] as BaseToolbarItem;
                if (item != null && item.Act == actType) return index;
            }
            return -1;
        }

		/// <summary>
		/// Finds the first instance within the collection of the specified type.  ToobarItem type is an enum 
		/// and a new one is created for each instance of this object. 
		/// </summary>
		/// <param name="type">The ToolbarItemType in questrion</param>
		/// <returns>Returns the is the first instance withing the collection to be filtered and identified.  This could be a custom image or anyother object.</returns>
        public BaseToolbarItem GetByType(ToolbarItemType type)
        {
            return this.FindByType(type);
        }

        private BaseToolbarItem FindByType(ToolbarItemType type)
        {
            ActionType actType = (ActionType) type;
            // Unlike LastIndexOf, this foreach casts every element, so a null or a foreign element
            // would throw here.
            foreach(BaseToolbarItem item in this)
                if (item.Act == actType) return item;
            return null;
        }
    }
    #endregion

    #region ToolbarMenuButton

    /// <summary>
    /// A button that expands into a menu when clicked
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// The ToolbarMenuButton is a toolbar button that expands into a menu when
    /// clicked. This is useful for creating new menu items or simplifying the number 
    /// of buttons that appear on the Toolbar.
    /// </p>
    /// <p class="body">
    /// The individual menu items themselves can by modified using a collection 
    /// editor that is provided with the control. The ToolbarMenuButton exposes the 
    /// Menu property that is an instance of the HtmlBoxMenu.  From this instance the usename
    /// can edit how HtmlBoxMenuItem appear.
    /// </p>
    /// <p class="body">
    /// ToolbarMenuButtons are rendered using the Html Image tag and a XmlDataIsland for
    /// any menu items.
    /// </p>
    /// <seealso cref="ToolbarMenuButtonType">ToolbarMenuButtonType Enumeration</seealso>
    /// </remarks>
    /// <seealso cref="Toolbar">Toolbar Control</seealso>
    /// <seealso cref="ToolbarMenuButtonType">ToolbarMenuButtonType Enumeration</seealso>
    /// <seealso cref="Toolbar.Items">Toolbar.Items Property</seealso>
    [ToolboxItem (false)]
    public class ToolbarMenuButton : BaseToolbarButton
    {
        private HtmlBoxMenu         _Menu;
        private bool _onPreRender;

		/// <summary>
		/// ToolbarMenuButton Constructor
		/// </summary>
		public ToolbarMenuButton()
		{
            this._Menu = new HtmlBoxMenu();
            this._Menu.OwnerObject = this;
            this.DoButtonInit();
		}

		/// <summary>
		/// ToolbarMenuButton Constructor
		/// </summary>
		/// <param name="type">An enumeration used to specify the tool type. </param>
		public ToolbarMenuButton(ToolbarMenuButtonType type)
		{
            this._Menu = new HtmlBoxMenu();
            this._Menu.OwnerObject = this;
            this.Act = (ActionType) type;
            this.DoButtonInit();
		}

		/// <summary>
		/// Gets/sets the ToolbarMenuButtonType.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue (ToolbarMenuButtonType.NotSet)]
		public ToolbarMenuButtonType Type {
			get {return (ToolbarMenuButtonType) base.Act; }
			set {
				base.Act = (ActionType)value;
                this.DoButtonInit();
                this.DoMenuInit ();
			}
		}

		/// <summary>
		/// The HtmlBoxMenu that is contained within the  ToolbarMenuButton instance.
		/// </summary>
		[NotifyParentProperty(true), LocalizedCategory("LC_Controls"), PersistenceMode (PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		public HtmlBoxMenu Menu 
		{
			get 
			{
                if (this.OwnerEditor != null && OwnerEditor.IsDesignMode == true)
                {
                    this._Menu.ValidateItems();
                }
				// Makes sure the menu has been added as a child before the caller uses it. In
				// design mode the items are validated first.
				EnsureChildControls ();
				return this._Menu;
			}
		}

		/// <summary>
		/// Returns the editor child controls.
		/// </summary>
		public override ControlCollection Controls {
			get {
				EnsureChildControls ();
				return base.Controls;
			}
		}

		/// <summary>
		/// Overrides the standard Render method to Render an image that when clicked performs some action.
		/// </summary>
		/// <param name="writer">The current HtmlTextWriter.</param>
		protected override void Render (HtmlTextWriter writer)
        {
            WebHtmlEditor editor = OwnerEditor;
            if (editor == null) return;

            // The dialogs and the menu must be attached as children before EnsureChildControls
            // runs. Otherwise CreateChildControls would clear the Controls list later.
            this.OnPreRender0();  // must occur before EnsureChildControl()

            this.EnsureChildControls();

            // Before rendering, each dialog is pointed at the editor and a text dialog gets its
            // current Text.
            foreach (HtmlBoxMenuItem item in this._Menu.Items)
            {
                if (item.Dialog != null)
                {
                    HtmlBoxDialog dialog = item.Dialog;
                    dialog.OwnerEditor = editor;
                    if (dialog.InternalDialogType == InternalDialogType.Text)
                    {
                        TextDialog textDialog = dialog.InternalDialog as TextDialog;
                        if (textDialog != null)
                            textDialog.Text = dialog.Text;
                    }
                }
            }

            InternalAddAttributesToRender(writer);
            
            InternalRenderContents(writer);
        }

        //moved to own method to cope with issue in ie - getting menu working properly
        internal void InternalAddAttributesToRender(HtmlTextWriter writer)
        {
            WebHtmlEditor editor = OwnerEditor;
            if (editor == null) return;
            this.AddAttributesToRender(writer);
        }

        //moved to own method to cope with issue in ie - getting menu working properly
        internal void InternalRenderContents(HtmlTextWriter writer)
        {
            WebHtmlEditor editor = OwnerEditor;
            if (editor == null) return;

            // Records this button on the editor, so the editor can reach the insert-table button
            // while it renders.
            if (this.Act == ActionType.InsertTable)
                editor.insertTableButton = this;
            
            writer.RenderBeginTag(this.TagKey);

            // The menu's client script is built once here and used by both the HTML and the image
            // button paths.
            string script = editor.ActForMenu(this.ActName, this, this._Menu);

            if (editor.ButtonMode == ButtonMode.HTML)
            {
                this.RenderHTMLButton(writer, editor, script);
            }
            else
            {
                // While a progress bar is displayed at run time, the image gets no src. In design
                // mode the src is always written.
                if (!editor.ProgressBar.Display || editor.IsDesignMode)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, editor.ImageUrl(this.ImageName, this, ImgState.normal, this.FileType));
                }

				if (editor.Section508Compliant)
					writer.AddAttribute (HtmlTextWriterAttribute.Alt, GetToolTipStr());

                // Height and width attributes are written only for positive merged sizes, so the
                // browser's natural size applies otherwise.
                if (this.ImageHeightMerged > 0)
                    writer.AddAttribute(HtmlTextWriterAttribute.Height, this.ImageHeightMerged.ToString(CultureInfo.InvariantCulture));

                if (this.ImageWidthMerged > 0)
                    writer.AddAttribute(HtmlTextWriterAttribute.Width, this.ImageWidthMerged.ToString(CultureInfo.InvariantCulture));

                writer.AddAttribute( HtmlTextWriterAttribute.Id, this.ImageID );
                writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");

                this.WriteScript( writer, editor, script, false );

                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private void OnPreRender0()
        {
            // The guard makes the method run once per instance, because both OnPreRender and
            // Render call it.
            if (this._onPreRender == true)
                return;

            this._onPreRender = true;
            this._Menu.ValidateItems();

            // Each dialog and the menu are added as children only when not already present, so
            // repeated calls add no duplicates.
            foreach (HtmlBoxMenuItem item in this.Menu.Items)
                if (item.Dialog != null && this.Controls.IndexOf( item.Dialog ) < 0)
                    this.Controls.Add( item.Dialog );

            if (this.Controls.IndexOf(this._Menu) < 0)
                this.Controls.Add( this._Menu );
        }

        /// <summary>
        /// The OnPreRender override.
        /// </summary>
        protected override void OnPreRender(System.EventArgs e)
        {
            this.OnPreRender0();
            base.OnPreRender( e );
        }

        /// <summary>
        /// Onload event.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // Children are created before base.OnLoad, so that the menu exists when the dialogs
            // are registered.
            this.EnsureChildControls();
            base.OnLoad(e);
            this.RegisterDialog();
        }

        /// <summary>
        /// Registers the menu and every item's dialog with the editor. Without an owning editor it
        /// does nothing.
        /// </summary>
        private void RegisterDialog()
        {
            WebHtmlEditor editor = OwnerEditor;
            if (editor == null) return;
            this._Menu.ValidateItems ();
            editor.RegDialog(this._Menu);
            if (this.Controls.IndexOf (this._Menu) < 0)
                this.Controls.Add (this._Menu);
            foreach (HtmlBoxMenuItem item in this._Menu.Items)
                if (item.Dialog != null)
                    editor.RegDialog(item.Dialog);
        }

        private void DoButtonInit () 
        {
            // Types not listed map Act to None, so an unknown or NotSet type gives a button with
            // no action.
            switch(this.Type)
            {
                case ToolbarMenuButtonType.InsertTable:
                    this.Act = ActionType.InsertTable;
                    break;
                case ToolbarMenuButtonType.Zoom:
                    this.Act = ActionType.Zoom;
                    break;
                case ToolbarMenuButtonType.Custom:
                    this.Act = ActionType.CustomMenuButton;
                    break;
                default:
                    this.Act = ActionType.None;
                    break;
            }
        }

        private void DoMenuInit () 
        {
            switch(this.Type)					
            {
                case ToolbarMenuButtonType.InsertTable:
                    // Fixed dialog ids for the built-in menus. The custom type instead starts with
                    // an empty item list.
                    this._Menu._dialogID = "iged_0_itm";
                    break;
                case ToolbarMenuButtonType.Zoom:
                    this._Menu._dialogID = "iged_0_z";
                    break;
                case ToolbarMenuButtonType.Custom:
                    this._Menu.Items.Clear();
                    break;
            }
        }

        /// <summary>
        /// Creates any necessary child controls
        /// </summary>
        protected override void CreateChildControls() 
        {
            // Clearing first keeps this method idempotent. Any child added before this line is
            // dropped, and the menu is added again after it.
            this.Controls.Clear(); //Dont add anything else here without removing this
            this.DoMenuInit();
            this.Controls.Add(_Menu);
        }

        /// <summary>
        /// Returns a deepcopy of this ToolbarMenuButton instance
        /// </summary>
        public ToolbarMenuButton Clone() 
        {
            ToolbarMenuButton ret = new ToolbarMenuButton();
            // Setting Type runs DoMenuInit, which for the custom type clears the new menu before
            // the properties are copied.
            ret.Type = this.Type;
            ret.CopyProps(this);
            ret.Menu.CopyProps(this.Menu);
            // The source items are cloned into an emptied list, so the copy shares no item
            // instances with the original.
            ret.Menu.Items.Clear();
            foreach (HtmlBoxMenuItem item in this.Menu.Items)
                ret.Menu.Items.Add(item.Clone());
            return ret;
        }

		/// <summary>
		/// Searches for control by owner action type or key.
		/// </summary>
		/// <param name="action">The action type.</param>
		/// <param name="key">The key or command.</param>
		/// <returns>The ButtonOfChildControl instance reference to the object.  </returns>
        public override BaseChildControl FindByKeyOrType (ActionType action, string key)
        {
            // A match on the button itself wins. Otherwise the search goes on into the menu, whose
            // result, possibly null, is returned.
            if (base.FindByKeyOrType(action, key) != null) return this;
            if (this._Menu != null) return this._Menu.FindByKeyOrType (action, key);
            return null;
        }
    }

    #endregion

    #region Toolbar Text

    /// <summary>
    /// Toolbar control that displays literal text on the Toolbar.  
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// This control can be used to create text on the toolbar that is not Html.
    /// For example, you can create a toolbar that has custom text in it by 
    /// instancating of this control and settting its Text property to the desired value. This 
    /// text is then display on the toolbar as it would be in any application or other 
    /// control.
    /// </p>
    /// <p class="body">
    /// ToolbarText controls are displayed using an Html Span tag using the passed
    /// text as its contents.
    /// </p>
    /// </remarks>
    /// <seealso cref="Toolbar">Toolbar Control</seealso>
    /// <seealso cref="ToolbarTextType">ToolbarTextType Enumeration</seealso>
    /// <seealso cref="Toolbar.Items">Toolbar.Items Property</seealso>
    [ToolboxItem (false)]
    public class ToolbarText : BaseToolbarItem
    {
		/// <summary>
		/// Constructor for ToolbarText
		/// 
		/// </summary>
        public ToolbarText ()
        {
            this.InitControl();
        }

		/// <summary>
		/// Constructor for ToolbarText
		/// 
		/// </summary>
		/// <param name="type">An instance of the ToolbarTextType</param>
        public ToolbarText ( ToolbarTextType type ) 
        {
            // Casts the text type straight to ActionType, so matching enum values are assumed.
            this.Act = (ActionType) type;
            this.InitControl();
        }

        /// <summary>
        /// Controls the text that is displayed on the toolbar
        /// </summary>
        /// <remarks>
        /// <p class="note">
        /// <b>Note:</b> As this control determines behavior dependent upon the specific 
        /// ToolbarTextType instance, this property is ignored during run-time operations.
        /// </p>
        /// </remarks>
        [DefaultValue( "" ),NotifyParentProperty( true )]
        public string Text 
        {
            get
            {
                object o = this.ViewState[ "ToolbarText" ];
                if (o != null)
                    return ( (string)o );
                return string.Empty;
            }

            set
            {
                this.ViewState[ "ToolbarText" ] = value;
            }
        }

		/// <summary>
		/// Gets/sets the type of the ToolbarText.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue (ToolbarTextType.NotSet)]
		[LocalizedDescription("LD_ToolbarText_P_Type")]
		public ToolbarTextType Type {
			get { return (ToolbarTextType) base.Act; }
			set 
            {
                base.Act = (ActionType) value;
                this.DoTextInit ( false );
            }

        }

        private void InitControl()
        {
            this.DoTextInit( true );
		}

        private void DoTextInit ( bool initialLoad ) 
        {
            switch ( Type )
            {
                case ToolbarTextType.Break:
                    this.InitBreak( initialLoad );
					break;
                case ToolbarTextType.Tab:
                    this.InitTab( initialLoad );
					break;
                case ToolbarTextType.Space:
                    this.InitSpace( initialLoad );
					break;
                default:
                    this.InitCustom( initialLoad );
					break;
            }
        }

        private void SetProperties( bool initialLoad, string text )
        {
            // On first init the preset text always overwrites Text. A later type change fills it
            // only when Text is empty, which keeps text the user entered.
            if (initialLoad) 
            {
                this.Text = text;
            }
            else
            {
                if (this.Text == "") 
                    this.Text = text;
            }
        }

        private void InitBreak ( bool initialLoad ) 
        {
            this.Act = ActionType.Break;
            this.SetProperties(initialLoad, "");
        }

        private void InitTab ( bool initialLoad ) 
        {
            this.Act = ActionType.Tab;
            // Tab and space are stored as HTML entities and written unencoded by RenderContents.
            this.SetProperties(initialLoad, "&nbsp;&nbsp;&nbsp;");
        }

        private void InitSpace( bool initialLoad ) 
        {
            this.Act = ActionType.Space;
            this.SetProperties(initialLoad, "&nbsp;");
        }

        /// <summary>
        /// A custom or NotSet type keeps its existing Text and changes only Act.
        /// </summary>
        private void InitCustom ( bool initialLoad ) 
        {
            this.Act = ActionType.CustomText;
        }

        private void InitNotSet ( bool initialLoad ) 
        {
            this.Act = ActionType.None;
        }

        /// <summary>
        /// This is a render method basically sets properties and then calls RenderContents;its main job is to
        /// render to outer tags and some common attributes
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Text is written as raw markup without HTML encoding.
            writer.Write ( this.Text );
        }

	    /// <summary>
		/// Returns a deepcopy of this ToolbarText instance
        /// </summary>
        public ToolbarText Clone() 
        {
            ToolbarText ret = new ToolbarText ();
            // Type is set before CopyProps and Text last, so the copied text replaces any preset
            // from the type.
            ret.Type = this.Type;
            ret.CopyProps (this);
            ret.Text = this.Text;
            return ret;
        }

		/// <summary>
		/// Method that creates the base style.
		/// </summary>
		/// <returns>The base style.</returns>
        protected override System.Web.UI.WebControls.Style CreateControlStyle()
        {
            return new BaseStyle ( this.ViewState );
        }

		/// <summary>
        /// Used in persisting online changes
		/// </summary>
        internal override string SaveItemViewState(string act, int index)
        {
            return String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", base.SaveItemViewState(act, index), '\u0004', this.Text);
        }

        internal override void LoadItemViewState(string[] flags)
        {
            base.LoadItemViewState(flags);
            // Records with fewer than 12 fields keep the current Text.
            if (flags.Length < 12)
                return;
            this.Text = flags[11];
        }
    }
    #endregion
}
