using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A field (column) of a data-bound control: its key and how its values are shown.
	/// </summary>
	public abstract class ControlDataField : CollectionUIObject, Infragistics.Web.UI.GridControls.IVisibleItem
	{
		private const string KeyProp = "CDF0";
		private const string HiddenProp = "CDF1";
		private const string TypeProp = "CDF2";

		protected ControlDataField()
		{
		}

		protected ControlDataField(bool trackViewState)
		{
			if (trackViewState)
				this.TrackViewState();
		}

		/// <summary>
		/// The key that finds the field in its collection.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		public virtual string Key
		{
			get { return GetValue(KeyProp, String.Empty); }
			set { SetValue(KeyProp, value); }
		}

		[System.ComponentModel.DefaultValue(false)]
		public virtual bool Hidden
		{
			get { return GetValue(HiddenProp, false); }
			set { SetValue(HiddenProp, value); }
		}

		/// <summary>
		/// The type of the field's values; String unless set.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Type Type
		{
			get { return (Type)GetValue(TypeProp, (object)typeof(String)); }
			set { SetValue(TypeProp, value); }
		}

		[System.ComponentModel.Browsable(false)]
		public virtual bool IsNullable
		{
			get { return !this.Type.IsValueType || Nullable.GetUnderlyingType(this.Type) != null; }
		}

		private int _visibleIndex = -1;

		/// <summary>
		/// The field's place among the shown fields; -1 keeps its place in its collection.
		/// </summary>
		[System.ComponentModel.DefaultValue(-1)]
		public int VisibleIndex
		{
			get { return _visibleIndex; }
			set { _visibleIndex = value; }
		}

		/// <summary>
		/// Whether a group field that holds this field is hidden.
		/// </summary>
		internal bool HiddenByParent
		{
			get { return false; }
		}

		/// <summary>
		/// The header rows that the field's caption spans; 0 for one.
		/// </summary>
		internal int RowSpanInternal
		{
			get { return 0; }
		}

		/// <summary>
		/// The caption of the field's header.
		/// </summary>
		public virtual Infragistics.Web.UI.GridControls.FieldCaption HeaderCaption
		{
			get { return null; }
		}

		/// <summary>
		/// The collection of fields that holds this field.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Infragistics.Web.UI.GridControls.FieldCollection OwnerCollection
		{
			get { return this.Owner as Infragistics.Web.UI.GridControls.FieldCollection; }
		}

		/// <summary>
		/// The caption of the field's footer.
		/// </summary>
		public virtual Infragistics.Web.UI.GridControls.FieldCaption FooterCaption
		{
			get { return null; }
		}

		/// <summary>
		/// The field's place among the shown fields.
		/// </summary>
		internal int VisibleIndexResolved
		{
			get { return _visibleIndex < 0 ? this.Index : _visibleIndex; }
		}

		int Infragistics.Web.UI.GridControls.IVisibleItem.VisibleIndex
		{
			get { return _visibleIndex; }
			set { _visibleIndex = value; }
		}

		private System.Collections.Hashtable _xmlAttributes;

		/// <summary>
		/// The attributes that the field's element takes in the grid's xml.
		/// </summary>
		public System.Collections.Hashtable XmlAttributes
		{
			get
			{
				if (_xmlAttributes == null)
					_xmlAttributes = new System.Collections.Hashtable();
				return _xmlAttributes;
			}
		}

		/// <summary>
		/// The css class that hides or shows the field's cells, registered with the page's styles.
		/// </summary>
		public string HiddenCssClass
		{
			get { return _hiddenCssClass; }
			set { _hiddenCssClass = value ?? string.Empty; }
		}

		private string _hiddenCssClass = string.Empty;

		/// <summary>
		/// Whether the field was set hidden or shown; NotSet until it is.
		/// </summary>
		internal DefaultableBoolean HiddenInternal
		{
			get { return this.HasValue(HiddenProp) ? (this.Hidden ? DefaultableBoolean.True : DefaultableBoolean.False) : DefaultableBoolean.NotSet; }
		}

		/// <summary>
		/// The text of a value; null leaves it to the caller to show the value's own text.
		/// </summary>
		public virtual string FormatValue(object value)
		{
			return this.FormatValue(value, true);
		}

		internal virtual string FormatValue(object value, bool htmlEncode)
		{
			return null;
		}

		public virtual void CopyPropertiesTo(ControlDataField field)
		{
			this.CopyPropertiesTo(field, true);
		}

		internal virtual void CopyPropertiesTo(ControlDataField field, bool track)
		{
			field.Key = this.Key;
			field.Hidden = this.Hidden;
		}
	}

	/// <summary>
	/// Names a cell: its record and its field.
	/// </summary>
	[Serializable]
	public class ItemIDPair
	{
		private IDPair _recordIDPair;
		private IDPair _fieldIDPair;

		public ItemIDPair(IDPair recordIDPair, IDPair fieldIDPair)
		{
			_recordIDPair = recordIDPair;
			_fieldIDPair = fieldIDPair;
		}

		public IDPair RecordIDPair
		{
			get { return _recordIDPair; }
		}

		public IDPair FieldIDPair
		{
			get { return _fieldIDPair; }
		}
	}

	/// <summary>
	/// One cell of a record: the value of its field for the record's data item.
	/// </summary>
	public class ControlDataItem : CollectionUIObject
	{
		private object _value;
		private string _text;
		private ControlDataField _field;

		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// The text shown for the value: the field's formatting of it, else the value's own text.
		/// </summary>
		public string Text
		{
			get
			{
				if (_text != null)
					return _text;
				string text = _field == null ? null : _field.FormatValue(_value);
				return text ?? HttpUtility.HtmlEncode(_value == null || _value == DBNull.Value ? String.Empty : _value.ToString());
			}
			set { _text = value; }
		}

		public ControlDataField Column
		{
			get { return _field; }
			internal set { _field = value; }
		}
	}

	/// <summary>
	/// The cells of a record.
	/// </summary>
	public class ControlDataItemCollection : ObjectCollection
	{
		private ControlDataRecord _record;

		public ControlDataItemCollection(ControlDataRecord record)
		{
			_record = record;
		}

		public ControlDataRecord Record
		{
			get { return _record; }
		}

		public ControlDataItem this[int index]
		{
			get { return (ControlDataItem)((IList)this)[index]; }
		}

		public int Add(ControlDataItem item)
		{
			return this.InternalAdd(item);
		}
	}

	/// <summary>
	/// A record of a data-bound control: its data item, its key and its cells.
	/// </summary>
	public class ControlDataRecord : CollectionUIObject
	{
		/// <summary>
		/// Stands for a colon in attribute values that the client splits on colons.
		/// </summary>
		protected const string ColonSubs = "^";

		private ControlDataItemCollection _items;
		private object _dataItem;
		private object[] _dataKey;
		private ControlMain _controlMain;

		protected virtual ControlDataItemCollection CreateControlDataItemCollection()
		{
			return new ControlDataItemCollection(this);
		}

		public ControlDataItemCollection Items
		{
			get
			{
				if (_items == null)
					_items = this.CreateControlDataItemCollection();
				return _items;
			}
		}

		public object DataItem
		{
			get { return _dataItem; }
			set { _dataItem = value; }
		}

		public object[] DataKey
		{
			get { return _dataKey; }
			set { _dataKey = value; }
		}

		public IDPair IDPair
		{
			get { return new IDPair(this.Index, _dataKey); }
		}

		public ControlMain ControlMain
		{
			get { return _controlMain ?? (this.Owner == null ? null : this.Owner.ControlMain); }
			set { _controlMain = value; }
		}

		/// <summary>
		/// The record's position among the rendered records.
		/// </summary>
		public int RenderIndex
		{
			get { return this.Index; }
		}

		protected void NotifyPropertyChange()
		{
		}

		/// <summary>
		/// Fills the attributes of the record's element.
		/// </summary>
		protected virtual void GenerateAttributes(Hashtable attributes)
		{
		}

		internal Hashtable GetAttributes()
		{
			Hashtable attributes = new Hashtable();
			this.GenerateAttributes(attributes);
			return attributes;
		}
	}

	/// <summary>
	/// The records of a data-bound control.
	/// </summary>
	public class ControlDataRecordCollection : ObjectCollection
	{
		protected virtual void GenerateAttributes(Hashtable attributes)
		{
		}

		internal Hashtable GetAttributes()
		{
			Hashtable attributes = new Hashtable();
			this.GenerateAttributes(attributes);
			return attributes;
		}

		public ControlDataRecord this[int index]
		{
			get { return this.GetItem(index); }
		}

		protected ControlDataRecord GetItem(int index)
		{
			return index < 0 || index >= this.Count ? null : (ControlDataRecord)((IList)this)[index];
		}

		public virtual ControlDataRecord CreateRecord()
		{
			return new ControlDataRecord();
		}

		public int Add(ControlDataRecord record)
		{
			return this.InternalAdd(record);
		}

		protected virtual void OnItemViewStateLoaded(int index, ICollectionObject item)
		{
		}

		public new virtual void Clear()
		{
			base.Clear();
		}
	}
}
