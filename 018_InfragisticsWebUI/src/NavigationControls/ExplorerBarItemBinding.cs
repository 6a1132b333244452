using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// The ExplorerBarItemBinding class is used to specify the names of fields in your data source that will be bound to items created by the ExplorerBar control.
	/// </summary>
	public class ExplorerBarItemBinding : DataBinding
	{
		#region Members

		/// <summary>
		/// Every public property reads and writes this inner binding, so the field names live only
		/// here and are shared with whatever DataTreeNodeBinding the explicit conversion wrapped.
		/// </summary>
		DataTreeNodeBinding _binding;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExplorerBarItemBinding"/> class.
		/// </summary>
		public ExplorerBarItemBinding()
		{
			// Created eagerly so a new binding always forwards to a real object, even before any
			// field name is set.
			_binding = new DataTreeNodeBinding();
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// Recreates the inner binding if the field was left null, so the property accessors and
		/// the conversion back never hand out null.
		/// </summary>
		private DataTreeNodeBinding DataTreeNodeBinding
		{
			get
			{
				if (_binding == null)
				{
					_binding = new DataTreeNodeBinding();
				}

				return _binding;
			}
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// Gets / sets the name of the field in your data source to be bound to NavigateUrl property.
		/// </summary>
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[LocalizedDescription("LD_NIB_P_NavigateUrlFields")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string NavigateUrlField
		{
			get
			{
				return this.DataTreeNodeBinding.NavigateUrlFields;
			}
			set
			{
				// The public name is singular while the inner property is NavigateUrlFields; both
				// hold the same string.
				this.DataTreeNodeBinding.NavigateUrlFields = value;
			}
		}

		/// <summary>
		/// Gets / sets the name of a field in a data source to be bound to ExplorerBarItem's Target property.
		/// </summary>
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[LocalizedDescription("LD_NIB_P_TargetField")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string TargetField
		{
			get
			{
				return this.DataTreeNodeBinding.TargetField;
			}
			set
			{
				this.DataTreeNodeBinding.TargetField = value;
			}
		}

		/// <summary>
		/// Gets / sets the name of a field in a data source to be bound to ExplorerBarItem's Text property.
		/// </summary>
		[LocalizedDescription("LD_NIB_P_TextField")]
		[LocalizedCategory("LC_Data")]
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DefaultValue("")]
		public string TextField
		{
			get
			{
				return this.DataTreeNodeBinding.TextField;
			}
			set
			{
				this.DataTreeNodeBinding.TextField = value;
			}
		}

		/// <summary>
		/// Gets / sets format string for ExplorerBarItems' Text property when bound to a data source.
		/// </summary>
		[LocalizedDescription("LD_NIB_P_TextFormatString")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string TextFormatString
		{
			get
			{
				return this.DataTreeNodeBinding.TextFormatString;
			}
			set
			{
				this.DataTreeNodeBinding.TextFormatString = value;
			}
		}

		/// <summary>
		/// Gets / sets the name of a field in a data source to be bound to ExplorerBarItem's ToolTip property.
		/// </summary>
		[LocalizedDescription("LD_NIB_P_ToolTipField")]
		[LocalizedCategory("LC_Data")]
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DefaultValue("")]
		public string ToolTipField
		{
			get
			{
				return this.DataTreeNodeBinding.ToolTipField;
			}
			set
			{
				this.DataTreeNodeBinding.ToolTipField = value;
			}
		}

		/// <summary>
		/// Gets / sets the name of the field in your data source to be used as ExplorerBarItem's key.
		/// </summary>
		[LocalizedDescription("WebBinding_KeyField")]
		[LocalizedCategory("LC_Data")]
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DefaultValue("")]
		public override string KeyField
		{
			get
			{
				return this.DataTreeNodeBinding.KeyField;
			}
			set
			{
				// Overrides the base KeyField so the key is stored in the inner binding with the
				// other field names rather than in base storage.
				this.DataTreeNodeBinding.KeyField = value;
			}
		}

		/// <summary>
		/// Gets / sets the name of a field in a data source to be bound to ExplorerBarItem's ImageUrl property.
		/// </summary>
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[LocalizedDescription("LD_WEB_NIB_ImageUrlField")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string ImageUrlField
		{
			get
			{
				return this.DataTreeNodeBinding.ImageUrlField;
			}
			set
			{
				this.DataTreeNodeBinding.ImageUrlField = value;
			}
		}

		/// <summary>
		/// Gets / sets the name of a table, or any other list of data in a data source that will be bound to ExplorerBarItems.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("WebBinding_DataMember")]
		[DefaultValue("")]
		public override string DataMember
		{
			get
			{
				return this.DataTreeNodeBinding.DataMember;
			}
			set
			{
				// Overridden for the same reason as KeyField: the data member is kept only in the
				// inner binding.
				this.DataTreeNodeBinding.DataMember = value;
			}
		}

		/// <summary>
		/// Gets / sets format string for NavigateUrl property of ExplorerBarItems when bound to a data source.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_NIB_P_NavigateUrlFormatString")]
		[DefaultValue("")]
		public string NavigateUrlFormatString
		{
			get
			{
				return this.DataTreeNodeBinding.NavigateUrlFormatString;
			}
			set
			{
				this.DataTreeNodeBinding.NavigateUrlFormatString = value;
			}
		}

		/// <summary>
		/// Gets / sets the name of a field in a data source to be bound to ExplorerBarItem's Value property.
		/// </summary>
		[LocalizedDescription("LD_NIB_P_ValueField")]
		[LocalizedCategory("LC_Data")]
		[TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DefaultValue("")]
		public string ValueField
		{
			get
			{
				return this.DataTreeNodeBinding.ValueField;
			}
			set
			{
				this.DataTreeNodeBinding.ValueField = value;
			}
		}
		/// <summary>
		/// Text used for an item when no bound text is available; stored in the inner binding like
		/// the field names.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_NIB_P_DefaultText")]
		[LocalizedCategory("LC_Data")]
		public string DefaultText
		{
			get
			{
				return this.DataTreeNodeBinding.DefaultText;
			}
			set
			{
				this.DataTreeNodeBinding.DefaultText = value;
			}
		}
		#endregion

		#region Overloaded Operators

		/// <summary>
		/// Converts <see cref="DataTreeNodeBinding"/> to <see cref="ExplorerBarItemBinding"/>.
		/// </summary>
		/// <param name="nodeBinding">The source <see cref="DataTreeNodeBinding"/> to convert from.</param>
		/// <returns>The converted <see cref="ExplorerBarItemBinding"/> instance.</returns>
		public static explicit operator ExplorerBarItemBinding(DataTreeNodeBinding nodeBinding)
		{
			// Wraps the given instance rather than copying its values, so later changes through
			// either object are seen by both. A null argument leaves _binding null until the
			// private property replaces it.
			ExplorerBarItemBinding itemBinding = new ExplorerBarItemBinding
			{
				_binding = nodeBinding
			};

			return itemBinding;
		}

		/// <summary>
		/// Converts <see cref="ExplorerBarItemBinding"/> to <see cref="DataTreeNodeBinding"/>.
		/// </summary>
		/// <param name="binding">The source <see cref="ExplorerBarItemBinding"/> to convert from.</param>
		/// <returns>The converted <see cref="DataTreeNodeBinding"/> instance.</returns>
		public static explicit operator DataTreeNodeBinding(ExplorerBarItemBinding binding)
		{
			// Returns the wrapped instance itself, not a copy. Throws NullReferenceException when
			// binding is null.
			return binding.DataTreeNodeBinding;
		}
		#endregion
	}
}
