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

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Names the base type of the objects that a collection holds, which its editor lists the
	/// types of.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ElementTypeAttribute : Attribute
	{
		private Type _elementType;

		public ElementTypeAttribute(Type elementType)
		{
			_elementType = elementType;
		}

		public Type ElementType
		{
			get { return _elementType; }
		}
	}

	/// <summary>
	/// Names the property of an object that holds its child objects.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ChildObjectsPropertyAttribute : Attribute
	{
		private string _propertyName;

		public ChildObjectsPropertyAttribute(string propertyName)
		{
			_propertyName = propertyName;
		}

		public string PropertyName
		{
			get { return _propertyName; }
		}
	}

	/// <summary>
	/// Whether a behavior may be added to the bands of a hierarchical grid.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class HierarchicalBehaviorAttribute : Attribute
	{
		private bool _isHierarchical;

		public HierarchicalBehaviorAttribute(bool isHierarchical)
		{
			_isHierarchical = isHierarchical;
		}

		public bool IsHierarchical
		{
			get { return _isHierarchical; }
		}
	}

	/// <summary>
	/// Whether a behavior may be added below the root band of a hierarchical grid.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class BandLevelSupportAttribute : Attribute
	{
		private bool _hasBandLevelSupport;

		public BandLevelSupportAttribute(bool hasBandLevelSupport)
		{
			_hasBandLevelSupport = hasBandLevelSupport;
		}

		public bool HasBandLevelSupport
		{
			get { return _hasBandLevelSupport; }
		}
	}
}
