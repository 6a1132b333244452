using System;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Identifies an object of a collection by its index and its data key.
	/// </summary>
	[Serializable]
	public class IDPair
	{
		/// <summary>
		/// The key under which a collection keeps the id pairs of its objects.
		/// </summary>
		public const string KeyString = "key";

		private int _index;
		private object[] _key;

		public IDPair(int index, object[] key)
		{
			_index = index;
			_key = key;
		}

		public int Index
		{
			get { return _index; }
		}

		public object[] Key
		{
			get { return _key; }
		}
	}
}
