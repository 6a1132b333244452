using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The caption of a field's header or footer.
	/// </summary>
	public class FieldCaption : ObjectBase
	{
		private const string TextProp = "FC0";

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Text
		{
			get { return GetValue(TextProp, String.Empty); }
			set { SetValue(TextProp, value); }
		}

		public virtual void CopyPropertiesTo(FieldCaption caption)
		{
			caption.Text = this.Text;
		}
	}

	/// <summary>
	/// The caption of a grid field.
	/// </summary>
	public class GridFieldCaption : FieldCaption
	{
	}

	/// <summary>
	/// A column of the grid.
	/// </summary>
	public abstract class GridField : ControlDataField
	{
		private GridFieldCaption _header;

		protected GridField()
		{
		}

		protected GridField(bool trackViewState)
			: base(trackViewState)
		{
		}

		/// <summary>
		/// The grid whose collection holds the field.
		/// </summary>
		[Browsable(false)]
		public WebDataGrid Grid
		{
			get { return this.Owner == null ? null : this.Owner.ControlMain as WebDataGrid; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public GridFieldCaption Header
		{
			get
			{
				if (_header == null)
					_header = new GridFieldCaption();
				return _header;
			}
		}

		internal override void CopyPropertiesTo(ControlDataField field, bool track)
		{
			base.CopyPropertiesTo(field, track);
			GridField gridField = field as GridField;
			if (gridField != null)
				this.Header.CopyPropertiesTo(gridField.Header);
		}
	}

	/// <summary>
	/// A grid field whose values are formatted by a format string.
	/// </summary>
	public abstract class FormattedGridField : GridField
	{
		private const string DataFormatStringProp = "FGF0";
		private const string HtmlEncodeProp = "FGF1";
		private const string EnableMultilineProp = "FGF2";

		protected FormattedGridField()
		{
		}

		protected FormattedGridField(bool trackViewState)
			: base(trackViewState)
		{
		}

		[DefaultValue("")]
		public string DataFormatString
		{
			get { return GetValue(DataFormatStringProp, String.Empty); }
			set { SetValue(DataFormatStringProp, value); }
		}

		[DefaultValue(true)]
		public bool HtmlEncode
		{
			get { return GetValue(HtmlEncodeProp, true); }
			set { SetValue(HtmlEncodeProp, value); }
		}

		[DefaultValue(false)]
		public bool EnableMultiline
		{
			get { return GetValue(EnableMultilineProp, false); }
			set { SetValue(EnableMultilineProp, value); }
		}
	}

	/// <summary>
	/// The fields of a grid, found by index or key.
	/// </summary>
	public class FieldCollection : ObjectCollection
	{
		private object _owner;

		public FieldCollection()
		{
		}

		public FieldCollection(ControlMain ownerGrid)
		{
			this.ControlMain = ownerGrid;
		}

		public object Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		public ControlDataField this[int index]
		{
			get { return index < 0 || index >= this.Count ? null : (ControlDataField)((IList)this)[index]; }
		}

		public ControlDataField this[string key]
		{
			get { return this.FromKey(key); }
		}

		public virtual int Add(ControlDataField item)
		{
			return this.InternalAdd(item);
		}

		public bool Contains(ControlDataField item)
		{
			return this.IndexOf(item) >= 0;
		}

		public ControlDataField FromKey(string key)
		{
			foreach (ControlDataField field in this)
				if (string.Equals(field.Key, key, StringComparison.Ordinal))
					return field;
			return null;
		}

		public ControlDataField FromIDPair(IDPair idPair)
		{
			if (idPair == null)
				return null;
			if (idPair.Key != null && idPair.Key.Length > 0)
				return this.FromKey(Convert.ToString(idPair.Key[0]));
			return this[idPair.Index];
		}

		public virtual bool HasItemTemplates
		{
			get { return false; }
		}
	}
}
