using System.Collections;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// A list that can keep each item's last known index as owner data, so IndexOf finds an item
	/// that has not moved without a scan.
	/// </summary>
	public class SparseArray : ArrayList
	{
		private bool useOwnerData;

		public SparseArray(bool useOwnerData)
		{
			this.useOwnerData = useOwnerData;
		}

		protected virtual object GetOwnerData(object item)
		{
			return null;
		}

		protected virtual void SetOwnerData(object item, object ownerData)
		{
		}

		public override int IndexOf(object item)
		{
			if (useOwnerData && item != null)
			{
				object data = GetOwnerData(item);
				if (data is int && (int)data < Count && this[(int)data] == item)
					return (int)data;
			}
			int index = base.IndexOf(item);
			if (useOwnerData && index >= 0)
				SetOwnerData(item, index);
			return index;
		}
	}
}
