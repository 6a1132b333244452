using System;
using System.Collections;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.CalcEngine
{
	/// <summary>
	/// An element that formulas can name: a cell, a column, a control, or a range of them.
	/// </summary>
	public interface IUltraCalcReference
	{
		string AbsoluteName { get; }
		string NormalizedAbsoluteName { get; }
		string ElementName { get; }
		bool IsDataReference { get; }
		IUltraCalcReference CreateReference(string inReference);
		IUltraCalcReference CreateRange(string fromReference, string toReference);
	}

	/// <summary>
	/// A set of references that can be walked.
	/// </summary>
	public interface IUltraCalcReferenceCollection : IEnumerable
	{
	}

	/// <summary>
	/// A compiled formula.
	/// </summary>
	public interface IUltraCalcFormula
	{
		bool HasSyntaxError { get; }

		/// <summary>What is wrong with the formula's syntax; null when nothing is.</summary>
		string SyntaxError { get; }
	}

	/// <summary>
	/// Which side of a formula a reference is resolved for.
	/// </summary>
	public enum ResolveReferenceType
	{
		RightHandSide,
		LeftHandSide
	}

	/// <summary>
	/// Which child references a reference lists.
	/// </summary>
	public enum ChildReferenceType
	{
		ReferencesWithFormulas,
		AllReferences
	}

	public enum UltraCalcErrorCode
	{
		Reference,
		Value
	}

	/// <summary>
	/// An error a formula evaluates to.
	/// </summary>
	public class UltraCalcErrorValue
	{
		private UltraCalcErrorCode code;

		public UltraCalcErrorValue(UltraCalcErrorCode code)
		{
			this.code = code;
		}

		public UltraCalcErrorCode Code { get { return code; } }
	}

	/// <summary>
	/// The value of a reference.
	/// </summary>
	public class UltraCalcValue
	{
		private object value;

		public UltraCalcValue(object value)
		{
			this.value = value;
		}

		public bool IsError { get { return value is UltraCalcErrorValue; } }

		public object Value { get { return value; } }
	}

	/// <summary>
	/// The recalculation flags of a reference.
	/// </summary>
	public class UltraCalcFormulaStates
	{
		private bool recalcDeferred;
		private bool recalcVisible;

		public bool RecalcDeferred
		{
			get { return recalcDeferred; }
			set { recalcDeferred = value; }
		}

		public bool RecalcVisible
		{
			get { return recalcVisible; }
			set { recalcVisible = value; }
		}
	}

	public class UltraCalcException : Exception
	{
		public UltraCalcException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Stands for a reference that could not be made; Message says why.
	/// </summary>
	public class UltraCalcReferenceError : IUltraCalcReference
	{
		private string reference;
		private string message;

		public UltraCalcReferenceError(string reference) : this(reference, SR.GetString("Error_RefMalformed", typeof(UltraCalcReferenceError).ToString(), reference))
		{
		}

		public UltraCalcReferenceError(string reference, string message)
		{
			this.reference = reference;
			this.message = message;
		}

		public string Message { get { return message; } }

		public string AbsoluteName { get { return reference; } }

		public string NormalizedAbsoluteName { get { return reference; } }

		public string ElementName { get { return reference; } }

		public bool IsDataReference { get { return false; } }

		public IUltraCalcReference CreateReference(string inReference)
		{
			return this;
		}

		public IUltraCalcReference CreateRange(string fromReference, string toReference)
		{
			return this;
		}

		public override string ToString()
		{
			return reference + ": " + message;
		}
	}

	/// <summary>
	/// A reference of another root, named with the root it belongs to.
	/// </summary>
	public class UCReference : IUltraCalcReference
	{
		private string rootName;
		private IUltraCalcReference reference;

		public UCReference(string rootName, IUltraCalcReference reference)
		{
			this.rootName = rootName;
			this.reference = reference;
		}

		public string RootName { get { return rootName; } }

		public IUltraCalcReference Reference { get { return reference; } }

		public string AbsoluteName { get { return reference.AbsoluteName; } }

		public string NormalizedAbsoluteName { get { return reference.NormalizedAbsoluteName; } }

		public string ElementName { get { return reference.ElementName; } }

		public bool IsDataReference { get { return reference.IsDataReference; } }

		public IUltraCalcReference CreateReference(string inReference)
		{
			return reference.CreateReference(inReference);
		}

		public IUltraCalcReference CreateRange(string fromReference, string toReference)
		{
			return reference.CreateRange(fromReference, toReference);
		}
	}

	/// <summary>
	/// A reference made from a path that is kept as it was written, so its relative steps can be
	/// resolved again; everything else is the wrapped reference's.
	/// </summary>
	public class RefUnAnchored : RefBase
	{
		private RefBase reference;
		private RefParser relativeReference;

		public RefUnAnchored(RefBase reference)
		{
			this.reference = reference;
		}

		public override bool IsAnchored { get { return false; } }

		public override RefBase WrappedReference { get { return reference; } }

		public override RefParser ParsedReference
		{
			get { return reference.ParsedReference; }
			set { reference.ParsedReference = value; }
		}

		public override RefParser RelativeReference
		{
			get { return relativeReference == null ? reference.ParsedReference : relativeReference; }
			set { relativeReference = value; }
		}

		public override string AbsoluteName { get { return reference.AbsoluteName; } }

		public override string ElementName { get { return reference.ElementName; } }

		public override RefBase BaseParent { get { return reference.BaseParent; } }

		public override bool IsDataReference { get { return reference.IsDataReference; } }

		public override bool IsEnumerable { get { return reference.IsEnumerable; } }

		public override object Context { get { return reference.Context; } }

		public override UltraCalcValue Value
		{
			get { return reference.Value; }
			set { reference.Value = value; }
		}

		public override IUltraCalcFormula Formula { get { return reference.Formula; } }


		public override IUltraCalcReference FindItem(string name) { return reference.FindItem(name); }

		public override IUltraCalcReference FindAll(string name) { return reference.FindAll(name); }

		public override IUltraCalcReference FindSummaryItem(string name) { return reference.FindSummaryItem(name); }

		public override IUltraCalcReference FindItem(string name, string index) { return reference.FindItem(name, index); }

		public override IUltraCalcReference FindItem(string name, int index, bool isRelative) { return reference.FindItem(name, index, isRelative); }
	}
}
