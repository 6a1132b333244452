using System;
using System.Web.UI;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// The control that a template is instantiated in; its data item is the object it belongs to.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class TemplateContainer : Control, INamingContainer, IDataItemContainer
	{
		private object _item;

		public TemplateContainer(object item)
		{
			_item = item;
		}

		public object Item
		{
			get { return _item; }
		}

		object IDataItemContainer.DataItem
		{
			get { return _item; }
		}

		int IDataItemContainer.DataItemIndex
		{
			get { return 0; }
		}

		int IDataItemContainer.DisplayIndex
		{
			get { return 0; }
		}
	}
}
