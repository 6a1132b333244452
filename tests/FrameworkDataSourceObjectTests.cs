using System;
using System.Data;
using System.Web.UI;
using Infragistics.Web.UI.Framework.Data;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The data layer that the grids bind through: the data source object's adapter selects the
	/// records and schema of a data member, and a DataSet gives its hierarchical schema.
	/// </summary>
	public class FrameworkDataSourceObjectTests
	{
		/// <summary>
		/// Root relates to itself through Parent, and Children1 has three rows for the one root,
		/// one of them with no Sales.
		/// </summary>
		private static DataSet Countries()
		{
			DataSet set = new DataSet();
			DataTable root = set.Tables.Add("Root");
			root.Columns.Add("Id", typeof(int));
			root.Columns.Add("Parent", typeof(int));
			root.PrimaryKey = new DataColumn[] { root.Columns["Id"] };
			DataTable child = set.Tables.Add("Children1");
			child.Columns.Add("RootId", typeof(int));
			child.Columns.Add("Sales", typeof(double));
			// Parent is null, so the self relation holds with a single root row.
			root.Rows.Add(1, null);
			child.Rows.Add(1, 2.5);
			child.Rows.Add(1, null);
			child.Rows.Add(1, 4.0);
			set.Relations.Add(root.Columns["Id"], child.Columns["RootId"]);
			set.Relations.Add(root.Columns["Id"], root.Columns["Parent"]);
			return set;
		}

		[Fact]
		public void AdapterSelectsTheDataMembersRecordsSchemaAndSummaries()
		{
			DataSourceObject source = new DataSourceObject(Countries(), "Children1", string.Empty);
			DataSourceAdapter adapter = ((DataSourceObjectView)source.GetView()).DataAdapter;
			DataRecordCollection records = adapter.Select(DataSourceSelectArguments.Empty);
			Assert.Equal(3, records.Count);
			// Only with the second argument true does "sales" match the Sales column.
			Assert.Equal(typeof(double), adapter.Schema.Find("sales", true).Type);
			Assert.Null(adapter.Schema.Find("sales", false));
			// Three records, but the null Sales is left out of the summaries: count 2, sum 2.5 +
			// 4.0 = 6.5, average 6.5 / 2 = 3.25.
			Assert.Equal(2, records.GetCount("Sales"));
			Assert.Equal(6.5, records.GetSum<double>("Sales"));
			Assert.Equal(3.25, records.GetAverage("Sales"));
			Assert.Equal(2.5, records.GetMin<double>("Sales"));
			Assert.Equal(4.0, records.GetMax<double>("Sales"));
		}

		[Fact]
		public void DataSetSchemaHasRootTablesWithTheirChildrenDownToTheDepth()
		{
			DataSetHierarchicalSchemaProvider provider = new DataSetHierarchicalSchemaProvider(Countries());
			IHierarchicalSchemaView root = Assert.Single(provider.GetHierarchicalSchema(-1));
			Assert.Equal("Root", root.DataMember);
			Assert.True(root.IsSelfReference);
			Assert.Equal("Id", Assert.Single(root.PrimaryKey).Name);
			IHierarchicalSchemaView child = Assert.Single(root.ChildViews);
			Assert.Equal("Children1", child.DataMember);
			Assert.False(child.IsSelfReference);
			// Depth 1 stops at the root, so its child view is left out; -1 takes every level.
			Assert.Empty(Assert.Single(provider.GetHierarchicalSchema(1)).ChildViews);
		}
	}
}
