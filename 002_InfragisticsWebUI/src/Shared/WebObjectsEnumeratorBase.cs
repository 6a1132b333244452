#region Using directives

using System.Collections;

#endregion
	
namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Enumerates the objects of a WebObjectsCollectionBase.
	/// </summary>
	public class WebObjectsEnumeratorBase : IEnumerator
	{
		private WebObjectsCollectionBase objects;
		/// <summary>
		/// Current reads GetItem(position) with no check, so reading it before MoveNext or after
		/// the end throws.
		/// </summary>
		private int position = -1;	// must start 1 below first element so that the first time calling
		// Next will return the first element

		public WebObjectsEnumeratorBase(WebObjectsCollectionBase objects)
		{
			this.objects = objects;
		}

		public bool MoveNext()
		{
			if(position < objects.Count - 1)
			{
				position++;
				return true;
			}
			else
				return false;
		}

		public void Reset()
		{	
			position = -1;
		}

		public object Current
		{
			get { return ((System.Collections.IEnumerator)this).Current; }
		}

		object System.Collections.IEnumerator.Current
		{
			get 
			{
				return objects.GetItem(position);
			}
		}
	}
}
