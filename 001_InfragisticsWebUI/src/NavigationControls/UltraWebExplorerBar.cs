using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Collections.Generic;
using System.Drawing.Design;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// A class for data-binding UltraWebExplorerBar.
    /// </summary>
    public class ExplorerBarItemBinding : Infragistics.Web.UI.Framework.Data.DataBinding
    {
        #region Member Variables

        /// <summary>
        /// Every field name on this class is stored in this wrapped binding, so the same settings
        /// are visible through both conversion operators.
        /// </summary>
        private DataTreeNodeBinding _binding;

        #endregion Member Variables

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public ExplorerBarItemBinding()
        {
            _binding = new DataTreeNodeBinding();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// This property, not the field, is what the other members use, so they never see a null
        /// binding.
        /// </summary>
        private DataTreeNodeBinding DataTreeNodeBinding
        {
            get
            {
                // A null binding is possible because the explicit operator from
                // DataTreeNodeBinding assigns its argument as given, including null. A fresh,
                // empty binding is then created on first access.
                if (_binding == null)
                {
                    _binding = new DataTreeNodeBinding();
                }

                return _binding;
            }
        }

        #region NavigateUrlField

        /// <summary>
        /// Gets or sets the navigate URL.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_NavigateUrlFields"),
        TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        DefaultValue("")
        ]
        public string NavigateUrlField
        {
            // The public name is singular but it maps onto NavigateUrlFields; the two always hold
            // the same string.
            get { return DataTreeNodeBinding.NavigateUrlFields; }
            set { DataTreeNodeBinding.NavigateUrlFields = value; }
        }

        #endregion // NavigateUrlField

        #region TargetField

        /// <summary>
        /// Gets or sets the name of target window or frame which is targeted
        /// when item is clicked if NavigateUrl is not empty.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_TargetField"),
        TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        DefaultValue("")
        ]
        public string TargetField
        {
            get { return this.DataTreeNodeBinding.TargetField; }
            set { this.DataTreeNodeBinding.TargetField = value; }
        }

        #endregion // TargetField

        #region TextField

        /// <summary>
        /// Gets or sets the text field.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_TextField"),
        TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        DefaultValue("")
        ]
        public string TextField
        {
            get { return DataTreeNodeBinding.TextField; }
            set { DataTreeNodeBinding.TextField = value; }
        }

        #endregion // TextField

        #region TextFormatString

        /// <summary>
        /// Gets or sets a format string to apply to text.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_TextFormatString"),
        DefaultValue("")
        ]
        public string TextFormatString
        {
            get { return DataTreeNodeBinding.TextFormatString; }
            set { DataTreeNodeBinding.TextFormatString = value; }
        }

        #endregion // TextFormatString 

        #region ToolTipField

        /// <summary>
        /// Gets or sets the tool tip.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_ToolTipField"),
        TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        DefaultValue("")
        ]
        public string ToolTipField
        {
            get { return DataTreeNodeBinding.ToolTipField; }
            set { DataTreeNodeBinding.ToolTipField = value; }
        }

        #endregion // ToolTipField

        #region KeyField

        /// <summary>
        /// Gets or sets the key field.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("WebBinding_KeyField"),
        TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        DefaultValue("")
        ]
        public override string KeyField
        {
            // Stored on the wrapped binding rather than the base class, so the key field travels
            // with it through the conversion operators.
            get { return DataTreeNodeBinding.KeyField; }
            set { DataTreeNodeBinding.KeyField = value; }
        }

        #endregion

        #region ImageUrlField

        /// <summary>
        /// The name of the field that contains the image url.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_WEB_NIB_ImageUrlField"),
        TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        DefaultValue("")
        ]
        public string ImageUrlField
        {
            get { return DataTreeNodeBinding.ImageUrlField; }
            set { DataTreeNodeBinding.ImageUrlField = value; }
        }

        #endregion // ImageUrlField      

        #region DataMember

        /// <summary>
        /// DataMember
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("WebBinding_DataMember"),
        DefaultValue("")
        ]
        public override string DataMember
        {
            // Stored on the wrapped binding like the other fields, so converting the result back
            // to DataTreeNodeBinding keeps it.
            get { return DataTreeNodeBinding.DataMember; }
            set { DataTreeNodeBinding.DataMember = value; }
        }

        #endregion

        #region NavigateUrlFormatString

        /// <summary>
        /// Gets or sets the navigate URL format string.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_NavigateUrlFormatString"),
        DefaultValue("")
        ]
        public string NavigateUrlFormatString
        {
            get { return DataTreeNodeBinding.NavigateUrlFormatString; }
            set { DataTreeNodeBinding.NavigateUrlFormatString = value; }
        }

        #endregion // NavigateUrlFormatString

        #region ValueField

        /// <summary>
        /// Gets or sets the value field.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_ValueField"),
        TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        DefaultValue("")
        ]
        public string ValueField
        {
            get { return this.DataTreeNodeBinding.ValueField; }
            set { this.DataTreeNodeBinding.ValueField = value; }
        }
        #endregion // ValueField

        #region DefaultText

        /// <summary>
        /// Gets or sets default text.
        /// </summary>
        [
        LocalizedCategory("LC_Data"),
        LocalizedDescription("LD_NIB_P_DefaultText"),
        DefaultValue("")
        ]
        public string DefaultText
        {
            get { return this.DataTreeNodeBinding.DefaultText; }
            set { this.DataTreeNodeBinding.DefaultText = value; }
        }
        #endregion // DefaultText
        #endregion Properties

        #region Operators

        /// <summary>
        /// Convert <see cref="DataTreeNodeBinding"/> to this type.
        /// </summary>
        /// <param name="nodeBinding"></param>
        /// <returns></returns>
        public static explicit operator ExplorerBarItemBinding(DataTreeNodeBinding nodeBinding)
        {
            // Wraps the given instance rather than copying it, so later changes through either
            // object show in both.
            return new ExplorerBarItemBinding { _binding = nodeBinding };
        }

        /// <summary>
        /// Convert to <see cref="DataTreeNodeBinding"/> from <see cref="ExplorerBarItemBinding"/>.
        /// </summary>
        /// <param name="binding"></param>
        /// <returns></returns>
        public static explicit operator DataTreeNodeBinding(ExplorerBarItemBinding binding)
        {
            // Returns the wrapped instance itself, not a copy. A null argument throws
            // NullReferenceException.
            return binding.DataTreeNodeBinding;
        }

        #endregion Operators
    }

    /// <summary>
    /// A collection of <see cref="ExplorerBarItem"/> objects.
    /// </summary>
    public class ExplorerBarItemCollection : ExplorerBarItemBaseCollection
    {
        #region Constructors

        /// <summary>
        /// Initializes a new <see cref="ExplorerBarItemCollection"/> instance.
        /// </summary>
        /// <param name="owner"></param>
        public ExplorerBarItemCollection(ExplorerBarItemBase owner)
        {
            this._owner = owner;
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Collection owner.
        /// </summary>
        [
            Browsable(false)
        ]
        public ExplorerBarItemBase Owner
        {
            // Returns null if the stored owner is not an ExplorerBarItemBase. Add and Remove then
            // throw, because they go through the owner's TreeNode.
            get { return this._owner as ExplorerBarItemBase; }
        }


        /// <summary>
        /// Gets the item at a particular index in the collection.
        /// </summary>
        new public ExplorerBarItem this[int index]
        {
            // Yields null when the element at that index is not an ExplorerBarItem.
            get { return base[index] as ExplorerBarItem; }
            // Assigning by index changes only this list. The owner's tree nodes are left as they
            // are, unlike with Add and Remove.
            set { base[index] = value; }
        }


        #endregion //Properties

        #region Methods

        /// <summary>
        /// Adds items to the collection
        /// </summary>
        /// <param name="item"></param>
        public void Add(ExplorerBarItem item)
        {
            // The tree node is attached before the list entry, so if the tree rejects it the list
            // is left unchanged. This keeps the list and the owner's child nodes in the same
            // order.
            this.Owner.TreeNode.Nodes.Add(item.TreeNode);
            base.Add(item);
        }

        /// <summary>
        /// Adds a child <see cref="ExplorerBarItem"/> with the specified text.
        /// </summary>
        /// <param name="text">A string specifying the text of the item.</param>
        /// <returns>Returns the added <see cref="ExplorerBarItem"/>.</returns>
        public ExplorerBarItem Add(string text)
        {
            // The convenience overloads all go through Add(ExplorerBarItem), so the new item's
            // tree node is also attached to the owner's node.
            ExplorerBarItem item = new ExplorerBarItem(text);

            this.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a child <see cref="ExplorerBarItem"/> with the specified text and value.
        /// </summary>
        /// <param name="text">A string specifying the of the item.</param>
        /// <param name="value">A string specifying the value of the item.</param>
        /// <returns>Returns the added <see cref="ExplorerBarItem"/>.</returns>
        public ExplorerBarItem Add(string text, string value)
        {
            ExplorerBarItem item = new ExplorerBarItem(text, value);

            this.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a child <see cref="ExplorerBarItem"/> with the specified text, value, url and image url.
        /// </summary>
        /// <param name="text">A string specifying the text of the item.</param>
        /// <param name="value">A string to associate with the item.</param>
        /// <param name="navigateUrl">A string containing the url to navigate to.</param>
        /// <param name="imageUrl">A string containing the path to an image to display for the item.</param>
        /// <returns>Returns the added <see cref="ExplorerBarItem"/>.</returns>
        public ExplorerBarItem Add(string text, string value, string navigateUrl, string imageUrl)
        {
            ExplorerBarItem item = new ExplorerBarItem(text, value, navigateUrl, imageUrl);

            this.Add(item);
            return item;
        }

        /// <summary>
        /// Removes the specified item from the collection.
        /// </summary>
        public override bool Remove(ExplorerBarItemBase item)
        {
            // The tree node is detached first. The returned flag comes only from the list removal,
            // so it is false when the item was not in the list, even if a tree node was removed.
            this.Owner.TreeNode.Nodes.Remove(item.TreeNode);
            return base.Remove(item);
        }

        /// <summary>
        /// Adds only to the list and leaves the owner's tree unchanged. The item's tree node must
        /// already sit under the owner's node, or the list and tree fall out of step.
        /// </summary>
        internal void AddOnNodeBound(ExplorerBarItem item)
        {
            base.Add(item);
        }

        #endregion //Methods
    }

}
