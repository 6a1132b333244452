/*
 * Builds hierarchical sample data for the WebHierarchicalDataGrid designer. WHDGSampleData wraps
 * rows from ASP.NET's design-time dummy table in WHDGSampleDataNode objects. Each node at level 0
 * returns three child rows at level 1, and level-1 nodes have no children, so the hierarchy is two
 * levels deep. Each node exposes its row's properties through ICustomTypeDescriptor, wrapping
 * every descriptor in WHDGSampleDataNodePropertyDescriptor, which redirects reads and writes from
 * the node to the wrapped row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Design
{
	#region WHDGSampleData Class

	/// <summary>
	/// Used to provide sample data for the WHDG.
	/// </summary>
	internal class WHDGSampleData : IHierarchicalEnumerable, IEnumerable
	{
		#region Variables

		
		/// <summary>
		/// Depth of the nodes created here; it is passed to each node to decide whether that node
		/// has children.
		/// </summary>
		private int _level;

		private ArrayList _list = new ArrayList( );

		#endregion //Variables
		
		#region Constructor and Destructor

		public WHDGSampleData( int level, int itemCount )
		{
			_level = level;

			IEnumerator en = null;
			// GetDesignTimeDataSource yields itemCount rows built from the dummy table's schema.
			en = System.Web.UI.Design.DesignTimeData.GetDesignTimeDataSource( System.Web.UI.Design.DesignTimeData.CreateDummyDataTable( ), itemCount ).GetEnumerator( );

		    while ( en.MoveNext() )
			    _list.Add( new WHDGSampleDataNode( level, en.Current ) );
		}
		#endregion Constructor and Destructor

		#region IHierarchicalEnumerable Implementation

		public System.Collections.IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator( );
		}

		/// <summary>
		/// Items from this enumerator are WHDGSampleDataNode objects, which implement
		/// IHierarchyData.
		/// </summary>
		public IHierarchyData GetHierarchyData(object enumeratedItem)
		{
			return (IHierarchyData)enumeratedItem;
		}

		#endregion //IHierarchicalEnumerable Implementation
	}
	#endregion WHDGSampleData Class

	#region WHDGSampleDataNode Class

	internal class WHDGSampleDataNode : IHierarchyData, ICustomTypeDescriptor
	{
		#region Variables

		/// <summary>
		/// The row this node wraps; property reads and writes go to it.
		/// </summary>
		private object _item;
		private int _level;

		#endregion //Variables

		#region Constructor		
		

		public WHDGSampleDataNode( int level, object item )
			: base( )
		{
			_level = level;
			_item = item;
		}
		#endregion Constructor

		#region IHierarchyData Implementation

		/// <summary>
		/// Example: a level-0 node yields a WHDGSampleData at level 1 with three rows; those nodes
		/// report no children and return null.
		/// </summary>
		public IHierarchicalEnumerable GetChildren()
		{
			if ( HasChildren )
				return new WHDGSampleData( _level + 1, 3 );

			return null;
		}

		public IHierarchyData GetParent()
		{
			return null;
		}

		#endregion //IHierarchyData Implementation	
	
		#region Object's ToString
		
		public string ToString( )
		{
			return _item.ToString( );
		}

		#endregion Object's ToString
	
		#region Public Properties

		public bool HasChildren
		{
			get
			{
				// Only level 0 has children; level 1 and deeper have none.
				return _level < 1;
			}
		}

		public object Item
		{
			get
			{
				return _item;
			}
		}

		public string Path
		{
			get
			{
				return "";
			}
		}

		public string Type
		{
			get
			{
				// The type differs per level, for example SampleData_0 for top rows and
				// SampleData_1 for child rows.
				return string.Format( "SampleData_{0}", _level );
			}
		}
		#endregion Public Properties

		#region ICustomTypeDescriptor Implementation

		System.ComponentModel.AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			return System.ComponentModel.AttributeCollection.Empty;
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			return this.GetType().Name;
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			return null;
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return null;
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return null;
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			// Wraps the row's default property descriptor.
			return new WHDGSampleDataNodePropertyDescriptor( TypeDescriptor.GetDefaultProperty( _item ) );
		}

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{
			return null;
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{
			return null;
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return null;
		}

		/// <summary>
		/// The attributes are ignored; every property of the wrapped row is returned, each wrapped
		/// so that it targets the node.
		/// </summary>
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			List<PropertyDescriptor> properties = new List<PropertyDescriptor>( );

			foreach ( PropertyDescriptor pd in TypeDescriptor.GetProperties( _item ) )
			{
				properties.Add( new WHDGSampleDataNodePropertyDescriptor( pd ) );
			}

			return new PropertyDescriptorCollection( properties.ToArray( ) ); 
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return ((ICustomTypeDescriptor)this).GetProperties(null);
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			// Wrapped descriptors report this node as their owner, so they unwrap to the row when
			// invoked.
			if ( pd is WHDGSampleDataNodePropertyDescriptor )
				return this;



			return null;
		}
		#endregion //ICustomTypeDescriptor Implementation

	}
	#endregion //WHDGSampleDataNode Class

	#region WHDGSampleDataNodePropertyDescriptor Class

	/// <summary>
	/// Wraps a row's property descriptor so it can be used against a WHDGSampleDataNode.
	/// ComponentType reports the node type, and each value call replaces a node argument with its
	/// Item before delegating to the wrapped descriptor.
	/// </summary>
	public class WHDGSampleDataNodePropertyDescriptor : PropertyDescriptor
	{
		#region Member Variables
		
		private PropertyDescriptor _originalDescriptor;

		#endregion //Member Variables

		#region Constructor

		public WHDGSampleDataNodePropertyDescriptor( PropertyDescriptor originalDescriptor )
			: base( originalDescriptor )
		{
			_originalDescriptor = originalDescriptor;

		}
		#endregion //Constructor
	
		#region Overrides

		public override Type ComponentType
		{
			get 
			{ 
				return typeof( WHDGSampleDataNode ); 
			}
		}

		public override bool IsReadOnly
		{
			get 
			{ 
				return _originalDescriptor.IsReadOnly; 
			}
		}

		public override Type PropertyType
		{
			get 
			{ 
				return _originalDescriptor.PropertyType; 
			}
		}

		public override bool CanResetValue(object o)
		{
			if ( o is WHDGSampleDataNode )
				o = ( (WHDGSampleDataNode)o ).Item;

			return _originalDescriptor.CanResetValue( o );
		}

		public override object GetValue(object o)
		{
			// Reads the value from the node's wrapped row.
			WHDGSampleDataNode node = o as WHDGSampleDataNode;
			return _originalDescriptor.GetValue( node.Item );
		}

		public override void ResetValue(object o)
		{
			// Arguments that are not nodes are passed to the wrapped descriptor unchanged.
			if ( o is WHDGSampleDataNode )
				o = ( (WHDGSampleDataNode)o ).Item;
			
			_originalDescriptor.ResetValue( o );
		}

		public override void SetValue(object o, object value)
		{
			if ( o is WHDGSampleDataNode )
				o = ( (WHDGSampleDataNode)o ).Item;

			_originalDescriptor.SetValue( o, value );
		}

		public override bool ShouldSerializeValue(object o)
		{
			if ( o is WHDGSampleDataNode )
				o = ( (WHDGSampleDataNode)o ).Item;

			return _originalDescriptor.ShouldSerializeValue( o );
		}
		#endregion //Overrides
	
	}
	#endregion //WHDGSampleDataNodePropertyDescriptor Class
}
