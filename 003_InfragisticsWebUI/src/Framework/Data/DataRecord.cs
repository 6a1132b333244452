using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// A record that a data adapter selected: the data item of the source.
	/// </summary>
	public class DataRecord
	{
		private object _dataItem;

		public DataRecord(object dataItem)
		{
			_dataItem = dataItem;
		}

		public object DataItem
		{
			get { return _dataItem; }
		}

		/// <summary>
		/// The value of the field of the name.
		/// </summary>
		public object this[string fieldName]
		{
			get { return DataBinder.GetPropertyValue(_dataItem, fieldName); }
		}
	}

	/// <summary>
	/// The records that a data adapter selected, with the summaries of a field over them; null
	/// values are left out of every summary.
	/// </summary>
	public class DataRecordCollection : Collection<DataRecord>
	{
		private IEnumerable<object> Values(string fieldName)
		{
			foreach (DataRecord record in this)
			{
				object value = record[fieldName];
				if (value != null && value != DBNull.Value)
					yield return value;
			}
		}

		private IEnumerable<T> Values<T>(string fieldName)
		{
			foreach (object value in this.Values(fieldName))
				yield return value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The number of records whose field holds a value.
		/// </summary>
		public int GetCount(string fieldName)
		{
			int count = 0;
			foreach (object value in this.Values(fieldName))
				count++;
			return count;
		}

		public T GetSum<T>(string fieldName)
		{
			double sum = 0;
			foreach (double value in this.Values<double>(fieldName))
				sum += value;
			return (T)Convert.ChangeType(sum, typeof(T), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The mean of the field's values, or null where no record holds one.
		/// </summary>
		public object GetAverage(string fieldName)
		{
			int count = this.GetCount(fieldName);
			return count == 0 ? null : (object)(this.GetSum<double>(fieldName) / count);
		}

		public T GetMax<T>(string fieldName) where T : IComparable
		{
			return this.Extreme<T>(fieldName, 1);
		}

		public T GetMin<T>(string fieldName) where T : IComparable
		{
			return this.Extreme<T>(fieldName, -1);
		}

		private T Extreme<T>(string fieldName, int sign) where T : IComparable
		{
			T result = default(T);
			bool first = true;
			foreach (T value in this.Values<T>(fieldName))
			{
				if (first || Math.Sign(value.CompareTo(result)) == sign)
					result = value;
				first = false;
			}
			return result;
		}
	}
}
