using System.Collections.Generic;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// The objects that the load callbacks of an XML part hand to each other. What an element's
	/// callbacks push is popped once that element ends.
	/// </summary>
	internal sealed class ContextStack
	{
		private readonly List<object> items = new List<object>();

		public int Count { get { return this.items.Count; } }

		public void Push(object item)
		{
			this.items.Add(item);
		}

		/// <summary>
		/// Returns the topmost object of the given type, or null.
		/// </summary>
		public T Get<T>() where T : class
		{
			for (int i = this.items.Count - 1; i >= 0; i--)
			{
				T item = this.items[i] as T;
				if (item != null)
					return item;
			}
			return null;
		}

		internal void PopTo(int count)
		{
			this.items.RemoveRange(count, this.items.Count - count);
		}
	}
}
