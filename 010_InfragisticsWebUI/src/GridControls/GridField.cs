using System;
using System.Collections;
using System.Collections.Generic;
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

		private ControlDataField _ownerField;
		private Hashtable _xmlAttributes;

		public FieldCaption()
		{
		}

		public FieldCaption(ControlDataField ownerField)
		{
			_ownerField = ownerField;
		}

		/// <summary>
		/// The field whose caption this is.
		/// </summary>
		public ControlDataField OwnerField
		{
			get { return _ownerField; }
			internal set { _ownerField = value; }
		}

		public string FieldKey
		{
			get { return _ownerField == null ? string.Empty : _ownerField.Key; }
		}

		protected WebDataGrid Grid
		{
			get { return _ownerField is GridField ? ((GridField)_ownerField).Grid : null; }
		}

		/// <summary>
		/// The attributes that the caption's element takes in the grid's xml.
		/// </summary>
		public Hashtable XmlAttributes
		{
			get
			{
				if (_xmlAttributes == null)
					_xmlAttributes = new Hashtable();
				return _xmlAttributes;
			}
		}

		/// <summary>
		/// The caption's node: the next node is the footer caption of the next shown field.
		/// </summary>
		public XPathDataNavigable XML
		{
			get
			{
				return new XPathDataNavigable(this, delegate
				{
					GridField field = _ownerField as GridField;
					if (field == null || field.Grid == null)
						return null;
					GridField next = field.Grid.Fields.FromVisibleIndex(field.VisibleIndexResolved + 1) as GridField;
					return next == null ? null : next.Footer.XML;
				});
			}
		}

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

		[DefaultValue("")]
		public string CssClass
		{
			get { return GetValue("FC1", String.Empty); }
			set { SetValue("FC1", value); }
		}

		/// <summary>
		/// The caption's own css class, else its field's.
		/// </summary>
		internal string CssClassResolved
		{
			get { return this.CssClass.Length > 0 || !(_ownerField is GridField) ? this.CssClass : ((GridField)_ownerField).CssClass; }
		}

		/// <summary>
		/// Fills the attributes of the caption's element.
		/// </summary>
		protected virtual void GenerateAttributes(Hashtable attributes)
		{
		}
	}

	/// <summary>
	/// The caption of a grid field.
	/// </summary>
	public class GridFieldCaption : FieldCaption
	{
		public GridFieldCaption()
		{
		}

		public GridFieldCaption(ControlDataField ownerField)
			: base(ownerField)
		{
		}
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

		/// <summary>
		/// Raised when a setting of the field changes how the grid shows it.
		/// </summary>
		protected internal event EventHandler GridFieldChanged;

		private const string WidthProp = "GF0";

		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		public System.Web.UI.WebControls.Unit Width
		{
			get { return (System.Web.UI.WebControls.Unit)GetValue(WidthProp, (object)System.Web.UI.WebControls.Unit.Empty); }
			set { SetValue(WidthProp, value); }
		}

		/// <summary>
		/// The width that the field's cells take: its own, else their content's.
		/// </summary>
		internal System.Web.UI.WebControls.Unit WidthResolved
		{
			get { return this.Width; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public GridFieldCaption Header
		{
			get
			{
				if (_header == null)
					_header = new GridFieldCaption(this);
				return _header;
			}
		}

		public override FieldCaption HeaderCaption
		{
			get { return this.Header; }
		}

		public override FieldCaption FooterCaption
		{
			get { return this.Footer; }
		}

		[DefaultValue("")]
		public string CssClass
		{
			get { return GetValue("GF1", String.Empty); }
			set { SetValue("GF1", value); }
		}

		private GridFieldFooterCaption _footer;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		public GridFieldFooterCaption Footer
		{
			get
			{
				if (_footer == null)
					_footer = new GridFieldFooterCaption(this);
				return _footer;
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
	/// An item with a place among the items shown, apart from its place in its collection.
	/// </summary>
	public interface IVisibleItem
	{
		int VisibleIndex { get; set; }
	}

	public interface IVisibleItemsEnumerable
	{
		VisibleItemsEnumerator GetEnumerator();
	}

	/// <summary>
	/// The fields of a grid or of a group field, found by index or key.
	/// </summary>
	public class FieldCollection : ObjectCollection, IVisibleItemsEnumerable
	{
		private object _owner;
		private GroupField _groupField;
		protected bool _trackingJournal = true;

		public FieldCollection()
		{
		}

		public FieldCollection(ControlMain ownerGrid)
		{
			this.ControlMain = ownerGrid;
		}

		public FieldCollection(GroupField groupField)
		{
			_groupField = groupField;
			_owner = groupField;
		}

		public FieldCollection(GroupField groupField, ControlMain ownerGrid)
			: this(groupField)
		{
			this.ControlMain = ownerGrid;
		}

		public object Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		public GroupField GroupField
		{
			get { return _groupField; }
		}

		public ControlMain Grid
		{
			get { return this.ControlMain; }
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

		public virtual int Insert(int index, ControlDataField item)
		{
			this.InternalInsert(index, item);
			return index;
		}

		public new virtual void Remove(ICollectionObject collectionObject)
		{
			((IList)this).Remove(collectionObject);
		}

		public new virtual void RemoveAt(int index)
		{
			base.RemoveAt(index);
		}

		public new virtual void Clear()
		{
			base.Clear();
		}

		public bool Contains(ControlDataField item)
		{
			return this.IndexOf(item) >= 0;
		}

		/// <summary>
		/// The key, or the key with the first number from 1 after it that no field has.
		/// </summary>
		public string ResolveUniqueKey(string key)
		{
			string unique = key;
			for (int i = 1; this.FromKey(unique) != null; i++)
				unique = key + i.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return unique;
		}

		public ControlDataField FromKey(string key)
		{
			foreach (ControlDataField field in this.InnerList)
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

		private Hashtable _xmlAttributes;

		/// <summary>
		/// The attributes that the fields' element takes in the grid's xml.
		/// </summary>
		public Hashtable XmlAttributes
		{
			get
			{
				if (_xmlAttributes == null)
					_xmlAttributes = new Hashtable();
				return _xmlAttributes;
			}
		}

		/// <summary>
		/// The field shown at the place, or null.
		/// </summary>
		public ControlDataField FromVisibleIndex(int visibleIndex)
		{
			int i = 0;
			VisibleItemsEnumerator enumerator = ((IVisibleItemsEnumerable)this).GetEnumerator();
			while (enumerator.MoveNext())
				if (i++ == visibleIndex)
					return (ControlDataField)enumerator.Current;
			return null;
		}

		internal ArrayList Items
		{
			get { return this.InnerList; }
		}

		VisibleItemsEnumerator IVisibleItemsEnumerable.GetEnumerator()
		{
			return new VisibleItemsEnumerator(this);
		}
	}

	/// <summary>
	/// The fields ordered by their visible index; a field without one keeps its own place.
	/// </summary>
	public class VisibleItemsEnumerator : IEnumerator
	{
		private FieldCollection _fields;
		private ArrayList _ordered;
		private int _position = -1;

		internal VisibleItemsEnumerator(FieldCollection fields)
		{
			_fields = fields;
		}

		private ArrayList Ordered
		{
			get
			{
				if (_ordered == null)
				{
					_ordered = new ArrayList(_fields.Items);
					_ordered.Sort(Comparer<object>.Create(delegate(object x, object y)
					{
						ControlDataField a = (ControlDataField)x, b = (ControlDataField)y;
						return (a.VisibleIndex < 0 ? a.Index : a.VisibleIndex).CompareTo(b.VisibleIndex < 0 ? b.Index : b.VisibleIndex);
					}));
				}
				return _ordered;
			}
		}

		public object Current
		{
			get { return this.Ordered[_position]; }
		}

		public bool MoveNext()
		{
			return ++_position < this.Ordered.Count;
		}

		public void Reset()
		{
			_position = -1;
		}

		public void Invalidate()
		{
			_ordered = null;
			_position = -1;
		}
	}
}
