using System;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Names the type of the object that a behavior belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ParentObjectTypeAttribute : Attribute
	{
		private Type _parentType;

		public ParentObjectTypeAttribute(Type parentType)
		{
			_parentType = parentType;
		}

		public Type ParentType
		{
			get { return _parentType; }
		}
	}
}

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Names the type of the objects that a collection holds.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ObjectCollectionItemTypeAttribute : Attribute
	{
		private Type _itemType;

		public ObjectCollectionItemTypeAttribute(Type itemType)
		{
			_itemType = itemType;
		}

		public Type ItemType
		{
			get { return _itemType; }
		}
	}
}
