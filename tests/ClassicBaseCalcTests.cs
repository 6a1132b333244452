/*
 * Exercises reference handling in the calc engine's reference base. A small tree of Node
 * references answers the lookups. The tests create references from absolute and relative names,
 * compare them, build a range, parse patterns with RefParser and read a cell's value. Malformed
 * names and out-of-range rows come back as UltraCalcReferenceError objects rather than as
 * exceptions.
 */
using System.Collections.Generic;
using Infragistics.WebUI.CalcEngine;
using Xunit;

namespace Tests
{
	public class ClassicBaseCalcTests
	{
		/// <summary>
		/// A root with indexed rows, as a calc manager's references stand over a control.
		/// </summary>
		private class Node : RefBase
		{
			private readonly string name;
			private readonly int index;
			private readonly Node parent;
			private readonly List<Node> rows = new List<Node>();

			public Node(string name, int index, Node parent)
			{
				this.name = name;
				this.index = index;
				this.parent = parent;
				// Only the root gets children: five rows named Rows with indexes 0 to 4, each
				// pointing back to the root. Rows themselves have none.
				if (parent == null)
					for (int i = 0; i < 5; i++)
						rows.Add(new Node("Rows", i, this));
			}

			/// <summary>
			/// A negative index marks the root, which is named without parentheses ("Grid"). A row
			/// is named with its index, e.g. "Rows(2)".
			/// </summary>
			public override string ElementName { get { return index < 0 ? name : name + "(" + index + ")"; } }
			public override RefBase BaseParent { get { return parent; } }
			/// <summary>
			/// The root's absolute name is "//" plus its own name. Rows fall back to the base
			/// class, which the test expects to produce "//Grid/Rows(2)".
			/// </summary>
			public override string AbsoluteName { get { return parent == null ? "//" + name : base.AbsoluteName; } }
			public override bool IsDataReference { get { return index >= 0; } }
			/// <summary>
			/// A row's value is its index plus 2.25, so row 2 reads 4.25 in the value test.
			/// </summary>
			public override UltraCalcValue Value { get { return new UltraCalcValue(index + 2.25); } }
			protected override RefBase FindRoot() { return parent == null ? this : base.FindRoot(); }

			/// <summary>
			/// Only "Rows" with an index from 0 to 4 resolves. Anything else, such as Rows(9),
			/// returns an error reference, which is what the test expects.
			/// </summary>
			public override IUltraCalcReference FindItem(string name, int index, bool isRelative)
			{
				if (name == "Rows" && index >= 0 && index < rows.Count)
					return rows[index];
				return new UltraCalcReferenceError(name, "no such row");
			}

			/// <summary>
			/// A lookup by name alone resolves to row 0.
			/// </summary>
			public override IUltraCalcReference FindItem(string name) { return FindItem(name, 0, false); }
			public override IUltraCalcReference FindAll(string name) { return new UltraCalcReferenceError(name); }
			public override IUltraCalcReference FindSummaryItem(string name) { return new UltraCalcReferenceError(name); }
			public override IUltraCalcReference FindItem(string name, string index) { return new UltraCalcReferenceError(name); }
		}

		[Fact]
		public void NamesParsesAndComparesReferences()
		{
			Node root = new Node("Grid", -1, null);
			IUltraCalcReference row2 = root.CreateReference("//Grid/Rows(2)");
			Assert.Equal("//Grid/Rows(2)", row2.AbsoluteName);
			// The test expects "/Rows(2)" to name the same row as the full absolute name.
			Assert.True(row2.Equals(root.CreateReference("/Rows(2)")));
			Assert.False(row2.Equals(root.CreateReference("//Grid/Rows(3)")));
			Assert.IsType<UltraCalcReferenceError>(root.CreateReference("//Grid/Rows(9)"));
			Assert.IsType<UltraCalcReferenceError>(root.CreateReference("//Grid/Rows(2"));

			RefRange range = (RefRange)root.CreateRange("//Grid/Rows(1)", "//Grid/Rows(3)");
			Assert.True(range.ContainsReference(row2));
			Assert.False(range.ContainsReference(root.CreateReference("//Grid/Rows(4)")));

			// Name matching is expected to ignore case. "(*)" covers every row, so all contains
			// one. One is a subset of an equal reference, yet does not contain it.
			RefParser all = new RefParser("//grid/Rows(*)");
			RefParser one = new RefParser("//Grid/rows(2)");
			Assert.True(all.Contains(one));
			Assert.True(one.IsSubset(new RefParser("//Grid/Rows(2)")));
			Assert.False(one.Contains(new RefParser("//Grid/Rows(2)")));

			// ".." parses to a parent tuple and "+1" to a relative index, and ToString returns the
			// original text unchanged.
			RefParser relative = new RefParser("../Rows(+1)");
			Assert.Equal(RefTuple.RefType.Parent, relative[0].Type);
			Assert.Equal(RefTuple.RefScope.RelativeIndex, relative.LastTuple.Scope);
			Assert.Equal("../Rows(+1)", relative.ToString());
		}

		[Fact]
		public void CreatedReferenceReadsItsCellsValue()
		{
			Node root = new Node("Grid", -1, null);
			Assert.Equal(4.25, ((RefBase)root.CreateReference("//Grid/Rows(2)")).Value.Value);
		}

		[Fact]
		public void MalformedReferenceGivesItsMessage()
		{
			Node root = new Node("Grid", -1, null);
			UltraCalcReferenceError error = (UltraCalcReferenceError)root.CreateReference("//Grid/Rows(2");
			// The exact message text is asserted, so any change to the parser's wording breaks
			// this test.
			Assert.Equal("Infragistics.WebUI.CalcEngine.RefParser: the reference \"Rows(2\" is malformed.", error.Message);
		}
	}
}
