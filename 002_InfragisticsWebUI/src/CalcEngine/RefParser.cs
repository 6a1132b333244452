using System;
using System.Collections;
using System.Globalization;
using System.Text;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.CalcEngine
{
	/// <summary>
	/// One step of a reference path: "Name" (Any), "Name(*)" (All), "Name()" (SummaryValue),
	/// "Name(3)" (Index), "Name(+1)" or "Name(-1)" (RelativeIndex), "Name(key)" (Identifier),
	/// ".." (Parent) or "." (ExplicitThis).
	/// </summary>
	public class RefTuple
	{
		public enum RefType { Identifier, Parent, ExplicitThis }

		public enum RefScope { Any, All, SummaryValue, Identifier, Index, RelativeIndex }

		private RefType type;
		private string name;
		private RefScope scope;
		private int scopeIndex;
		private string scopeID;
		private bool last;

		internal RefTuple(RefType type, string name, RefScope scope, int scopeIndex, string scopeID)
		{
			this.type = type;
			this.name = name;
			this.scope = scope;
			this.scopeIndex = scopeIndex;
			this.scopeID = scopeID;
		}

		internal RefTuple(RefTuple tuple) : this(tuple.type, tuple.name, tuple.scope, tuple.scopeIndex, tuple.scopeID)
		{
			this.last = tuple.last;
		}

		internal static RefTuple Parse(string text)
		{
			if (text == "..")
				return new RefTuple(RefType.Parent, text, RefScope.Any, 0, null);
			if (text == ".")
				return new RefTuple(RefType.ExplicitThis, text, RefScope.Any, 0, null);
			int open = text.IndexOf('(');
			if (open < 0)
				return new RefTuple(RefType.Identifier, Check(text), RefScope.Any, 0, null);
			if (!text.EndsWith(")"))
				throw new UltraCalcException(SR.GetString("Error_RefMalformed", typeof(RefParser).ToString(), text));
			string name = Check(text.Substring(0, open));
			string arg = text.Substring(open + 1, text.Length - open - 2).Trim();
			int index;
			if (arg.Length == 0)
				return new RefTuple(RefType.Identifier, name, RefScope.SummaryValue, 0, null);
			if (arg == "*")
				return new RefTuple(RefType.Identifier, name, RefScope.All, 0, null);
			if (int.TryParse(arg, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out index))
				return new RefTuple(RefType.Identifier, name, arg[0] == '+' || arg[0] == '-' ? RefScope.RelativeIndex : RefScope.Index, index, null);
			return new RefTuple(RefType.Identifier, name, RefScope.Identifier, 0, arg);
		}

		private static string Check(string name)
		{
			name = name.Trim();
			if (name.Length == 0)
				throw new UltraCalcException(SR.GetString("Error_RefMalformed", typeof(RefParser).ToString(), name));
			return name;
		}

		public RefType Type { get { return type; } }

		public string Name { get { return name; } }

		public RefScope Scope
		{
			get { return scope; }
			set { scope = value; }
		}

		public int ScopeIndex
		{
			get { return scopeIndex; }
			set { scopeIndex = value; }
		}

		public string ScopeID { get { return scopeID; } }

		/// <summary>
		/// True for the last step of its path.
		/// </summary>
		public bool Last
		{
			get { return last; }
			internal set { last = value; }
		}

		/// <summary>
		/// Moves an index scope on by one; false for a scope that has no index.
		/// </summary>
		public bool IncrementScope()
		{
			if (scope != RefScope.Index && scope != RefScope.RelativeIndex)
				return false;
			scopeIndex++;
			return true;
		}

		public bool IsSameIdentifier(RefTuple tuple)
		{
			return tuple != null && type == tuple.type && RefParser.AreStringsEqual(name, tuple.name, true);
		}

		public bool IsSameTuple(RefTuple tuple)
		{
			return IsSameIdentifier(tuple) && scope == tuple.scope && scopeIndex == tuple.scopeIndex
				&& RefParser.AreStringsEqual(scopeID, tuple.scopeID, true);
		}

		public bool IsNumericScopeLTE(RefTuple tuple)
		{
			return scopeIndex <= tuple.scopeIndex;
		}

		public bool IsNumericScopeGTE(RefTuple tuple)
		{
			return scopeIndex >= tuple.scopeIndex;
		}

		/// <summary>
		/// True when this step takes in the other: the same step, or a scope-all over the same
		/// name.
		/// </summary>
		internal bool Covers(RefTuple tuple)
		{
			return IsSameTuple(tuple) || (scope == RefScope.All && IsSameIdentifier(tuple));
		}

		public override string ToString()
		{
			switch (scope)
			{
				case RefScope.All:
					return name + "(*)";
				case RefScope.SummaryValue:
					return name + "()";
				case RefScope.Index:
					return name + "(" + scopeIndex.ToString(CultureInfo.InvariantCulture) + ")";
				case RefScope.RelativeIndex:
					return name + "(" + scopeIndex.ToString("+0;-0;+0", CultureInfo.InvariantCulture) + ")";
				case RefScope.Identifier:
					return name + "(" + scopeID + ")";
				default:
					return name;
			}
		}
	}

	/// <summary>
	/// The parsed path of a reference: "//Root/A/B(2)" is fully qualified (the first name is the
	/// root), "/A/B" starts at the root, and "A/B" or "../A" is relative. The root name is kept
	/// apart from the steps.
	/// </summary>
	public class RefParser : IEnumerable
	{
		private ArrayList tuples = new ArrayList();
		private string rootName;
		private bool isRoot;

		public RefParser()
		{
		}

		public RefParser(string reference)
		{
			string path = reference.Trim();
			if (path.StartsWith("//"))
			{
				path = path.Substring(2);
				int slash = path.IndexOf('/');
				rootName = (slash < 0 ? path : path.Substring(0, slash)).Trim();
				if (rootName.Length == 0)
					throw new UltraCalcException(SR.GetString("Error_RefMalformed", GetType().ToString(), reference));
				path = slash < 0 ? string.Empty : path.Substring(slash + 1);
			}
			else if (path.StartsWith("/"))
			{
				isRoot = true;
				path = path.Substring(1);
			}
			if (path.Length > 0)
				foreach (string step in path.Split('/'))
					tuples.Add(RefTuple.Parse(step));
			MarkLast();
		}

		public RefParser(RefParser parser)
		{
			rootName = parser.rootName;
			isRoot = parser.isRoot;
			foreach (RefTuple tuple in parser.tuples)
				tuples.Add(new RefTuple(tuple));
		}

		private void MarkLast()
		{
			for (int i = 0; i < tuples.Count; i++)
				((RefTuple)tuples[i]).Last = i == tuples.Count - 1;
		}

		public static bool AreStringsEqual(string a, string b, bool ignoreCase)
		{
			return string.Compare(a, b, ignoreCase, CultureInfo.InvariantCulture) == 0;
		}

		public bool IsFullyQualified { get { return rootName != null; } }

		public bool IsRoot { get { return isRoot; } }

		public string RootName { get { return rootName; } }

		public int TupleCount { get { return tuples.Count; } }

		public RefTuple this[int index] { get { return (RefTuple)tuples[index]; } }

		public RefTuple LastTuple { get { return tuples.Count == 0 ? null : (RefTuple)tuples[tuples.Count - 1]; } }

		public bool HasScopeAll { get { return HasScope(RefTuple.RefScope.All); } }

		public bool HasSummaryScope { get { return HasScope(RefTuple.RefScope.SummaryValue); } }

		private bool HasScope(RefTuple.RefScope scope)
		{
			foreach (RefTuple tuple in tuples)
				if (tuple.Scope == scope)
					return true;
			return false;
		}

		public IEnumerator GetEnumerator()
		{
			return tuples.GetEnumerator();
		}

		/// <summary>
		/// Makes this the path of the relative reference taken from the base one: a rooted or fully
		/// qualified relative path stands alone, any other is appended to the base path, where ".."
		/// steps back and "." stays.
		/// </summary>
		public void Merge(RefParser baseRP, RefParser relativeRP, bool relativeToBase)
		{
			RefParser start = relativeToBase && !relativeRP.IsFullyQualified && !relativeRP.IsRoot ? baseRP : relativeRP;
			rootName = start.rootName;
			isRoot = start.isRoot;
			tuples.Clear();
			foreach (RefTuple tuple in start.tuples)
				tuples.Add(new RefTuple(tuple));
			if (start != relativeRP)
			{
				foreach (RefTuple tuple in relativeRP.tuples)
				{
					if (tuple.Type == RefTuple.RefType.Parent && tuples.Count > 0)
						tuples.RemoveAt(tuples.Count - 1);
					else if (tuple.Type != RefTuple.RefType.ExplicitThis)
						tuples.Add(new RefTuple(tuple));
				}
			}
			MarkLast();
		}

		/// <summary>
		/// Turns each index step of this path into an index relative to the same step of the other
		/// path, up to the first step where the two differ.
		/// </summary>
		public void MarkRelativeIndices(RefParser other, bool includeLast)
		{
			for (int i = 0; i < tuples.Count && i < other.TupleCount; i++)
			{
				RefTuple tuple = this[i];
				RefTuple target = other[i];
				if (!tuple.IsSameIdentifier(target))
					break;
				if ((includeLast || !tuple.Last) && tuple.Scope == RefTuple.RefScope.Index && target.Scope == RefTuple.RefScope.Index)
				{
					tuple.Scope = RefTuple.RefScope.RelativeIndex;
					tuple.ScopeIndex -= target.ScopeIndex;
				}
			}
		}

		/// <summary>
		/// True when every step of this path takes in the same step of the other.
		/// </summary>
		public bool IsSubset(RefParser other)
		{
			if (other.TupleCount != TupleCount || !AreStringsEqual(rootName, other.rootName, true))
				return false;
			for (int i = 0; i < tuples.Count; i++)
				if (!this[i].Covers(other[i]))
					return false;
			return true;
		}

		/// <summary>
		/// True when this path takes in the other and is not the same path.
		/// </summary>
		public bool Contains(RefParser other)
		{
			return IsSubset(other) && !AreStringsEqual(ToString(), other.ToString(), true);
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			if (rootName != null)
				sb.Append("//").Append(rootName);
			foreach (RefTuple tuple in tuples)
			{
				if (rootName != null || isRoot || sb.Length > 0)
					sb.Append('/');
				sb.Append(tuple.ToString());
			}
			return sb.ToString();
		}
	}
}
