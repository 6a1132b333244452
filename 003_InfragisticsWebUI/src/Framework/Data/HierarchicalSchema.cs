using System;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// Gives the schema of hierarchical data: a view for each root data member, with the views of
	/// its children under it.
	/// </summary>
	public interface IHierarchicalSchemaProvider
	{
		List<IHierarchicalSchemaView> GetHierarchicalSchema(int maxDepth);

		DataFieldCollection GetViewSchema(string dataMember);
	}

	/// <summary>
	/// The schema of a level of hierarchical data.
	/// </summary>
	public interface IHierarchicalSchemaView
	{
		string DataMember { get; }

		DataFieldCollection Fields { get; }

		DataField[] PrimaryKey { get; }

		/// <summary>
		/// Whether the level's records are also its own children.
		/// </summary>
		bool IsSelfReference { get; }

		List<IHierarchicalSchemaView> ChildViews { get; }
	}

	/// <summary>
	/// A level of hierarchical schema, as a provider builds it.
	/// </summary>
	public class HierarchicalSchemaView : IHierarchicalSchemaView
	{
		private string _dataMember;
		private DataFieldCollection _fields;
		private DataField[] _primaryKey;
		private bool _isSelfReference;
		private List<IHierarchicalSchemaView> _childViews = new List<IHierarchicalSchemaView>();

		public HierarchicalSchemaView(string dataMember, DataFieldCollection fields, DataField[] primaryKey, bool isSelfReference)
		{
			_dataMember = dataMember;
			_fields = fields;
			_primaryKey = primaryKey;
			_isSelfReference = isSelfReference;
		}

		public string DataMember
		{
			get { return _dataMember; }
		}

		public DataFieldCollection Fields
		{
			get { return _fields; }
		}

		public DataField[] PrimaryKey
		{
			get { return _primaryKey; }
		}

		public bool IsSelfReference
		{
			get { return _isSelfReference; }
		}

		public List<IHierarchicalSchemaView> ChildViews
		{
			get { return _childViews; }
		}
	}

	/// <summary>
	/// The hierarchical schema of a DataSet: its tables are the levels, its relations the links
	/// from a parent table to its children. The roots are the tables that are no other table's
	/// child; a table that is its own child is a self-referencing level.
	/// </summary>
	public class DataSetHierarchicalSchemaProvider : IHierarchicalSchemaProvider
	{
		private DataSet _dataSet;

		public DataSetHierarchicalSchemaProvider(DataSet dataSet)
		{
			_dataSet = dataSet;
		}

		public List<IHierarchicalSchemaView> GetHierarchicalSchema(int maxDepth)
		{
			List<IHierarchicalSchemaView> views = new List<IHierarchicalSchemaView>();
			foreach (DataTable table in _dataSet.Tables)
			{
				bool isChild = false;
				foreach (DataRelation relation in table.ParentRelations)
					isChild |= relation.ParentTable != table;
				if (!isChild)
					views.Add(this.CreateView(table, maxDepth, 1));
			}
			return views;
		}

		public DataFieldCollection GetViewSchema(string dataMember)
		{
			return _dataSet.Tables.Contains(dataMember) ? GetFields(_dataSet.Tables[dataMember]) : null;
		}

		/// <summary>
		/// The view of the table at the depth, with its children down to the most depth; a depth
		/// below one has no limit.
		/// </summary>
		private HierarchicalSchemaView CreateView(DataTable table, int maxDepth, int depth)
		{
			DataFieldCollection fields = GetFields(table);
			DataField[] primaryKey = new DataField[table.PrimaryKey.Length];
			for (int i = 0; i < primaryKey.Length; i++)
				primaryKey[i] = fields.Find(table.PrimaryKey[i].ColumnName, false);
			bool isSelfReference = false;
			foreach (DataRelation relation in table.ChildRelations)
				isSelfReference |= relation.ChildTable == table;
			HierarchicalSchemaView view = new HierarchicalSchemaView(table.TableName, fields, primaryKey, isSelfReference);
			if (maxDepth < 1 || depth < maxDepth)
				foreach (DataRelation relation in table.ChildRelations)
					if (relation.ChildTable != table)
						view.ChildViews.Add(this.CreateView(relation.ChildTable, maxDepth, depth + 1));
			return view;
		}

		internal static DataFieldCollection GetFields(DataTable table)
		{
			DataFieldCollection fields = new DataFieldCollection();
			foreach (DataColumn column in table.Columns)
				fields.Add(new DataField(column.ColumnName, column.DataType, null, column.AllowDBNull));
			return fields;
		}
	}
}
