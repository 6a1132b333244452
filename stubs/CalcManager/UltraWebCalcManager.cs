// Plain stand-in for the calc manager control and its calculation engine
// (Infragistics.WebUI.UltraWebCalcManager, Infragistics.WebUI.CalcEngine), which are not rebuilt:
// the manager keeps the formulas of the page's controls and checks a formula's syntax; it
// calculates nothing. Compiled into the library like WebDesign/, as it takes the engine's
// reference and formula types from there.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.CalcEngine
{
	/// <summary>The calculation network that formulas are compiled into.</summary>
	public interface IUltraCalcManager
	{
		IUltraCalcFormula CompileFormula(IUltraCalcReference baseReference, string formula, bool suppressSyntaxErrorEvent);
	}

	/// <summary>A control whose values take part in the calculations of a calc manager.</summary>
	public interface IUltraCalcParticipant
	{
		IUltraCalcManager CalcManager { get; set; }

		/// <summary>Makes the participant's reference anew, as after its name changed.</summary>
		void RecreateReference();
	}

	/// <summary>What has a formula: the formula, the reference it belongs to, and its manager.</summary>
	public interface IFormulaProvider
	{
		string Formula { get; }

		IUltraCalcReference Reference { get; }

		IUltraCalcManager CalcManager { get; }
	}

	/// <summary>A function that formulas may call.</summary>
	public class UltraCalcFunction
	{
		public UltraCalcFunction(string name, string category, string description, int minArgs, int maxArgs)
		{
			this.Name = name;
			this.Category = category;
			this.Description = description;
			this.MinArgs = minArgs;
			this.MaxArgs = maxArgs;
		}

		public string Name { get; private set; }
		public string Category { get; private set; }
		public string Description { get; private set; }
		public int MinArgs { get; private set; }
		public int MaxArgs { get; private set; }
	}
}

namespace Infragistics.WebUI.UltraWebCalcManager
{
	using Infragistics.WebUI.CalcEngine;

	/// <summary>What the designers ask of a calc manager at design time.</summary>
	public interface IDesignInfo
	{
		/// <summary>Loads the manager's settings, as its page's load does at run time.</summary>
		void ForceOnLoad();

		/// <summary>The functions that formulas may call.</summary>
		IEnumerable<UltraCalcFunction> Functions { get; }

		/// <summary>The names of the controls whose values formulas may use.</summary>
		IEnumerable<string> OperandNames { get; }
	}

	/// <summary>The formula of a control, keyed by the control's ID.</summary>
	public class CalcSettings : IFormulaProvider
	{
		internal UltraWebCalcManager manager;

		public string Key { get; set; }

		[Editor(typeof(Infragistics.WebUI.UltraWebCalcManager.Design.FormulaUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Formula { get; set; }

		/// <summary>The control's reference, by its ID.</summary>
		public IUltraCalcReference Reference
		{
			get { return new ControlReference(this.Key); }
		}

		public IUltraCalcManager CalcManager
		{
			get { return this.manager; }
		}

		/// <summary>Only settings with a formula are kept in the page.</summary>
		public bool ShouldSerialize()
		{
			return !string.IsNullOrEmpty(this.Formula);
		}
	}

	public class CalcSettingsCollection : KeyedCollection<string, CalcSettings>
	{
		private readonly UltraWebCalcManager owner;

		internal CalcSettingsCollection(UltraWebCalcManager owner)
		{
			this.owner = owner;
		}

		protected override string GetKeyForItem(CalcSettings item)
		{
			return item.Key;
		}

		protected override void InsertItem(int index, CalcSettings item)
		{
			item.manager = this.owner;
			base.InsertItem(index, item);
		}
	}

	/// <summary>A control of the page, named in formulas by its ID in brackets.</summary>
	internal class ControlReference : IUltraCalcReference
	{
		private readonly string id;

		internal ControlReference(string id)
		{
			this.id = id;
		}

		public string AbsoluteName { get { return "[" + this.id + "]"; } }
		public string NormalizedAbsoluteName { get { return this.AbsoluteName.ToLowerInvariant(); } }
		public string ElementName { get { return this.id; } }
		public bool IsDataReference { get { return true; } }
		public IUltraCalcReference CreateReference(string inReference) { return new ControlReference(inReference.Trim('[', ']')); }
		public IUltraCalcReference CreateRange(string fromReference, string toReference) { throw new NotSupportedException("Controls make no ranges."); }
	}

	/// <summary>A library of functions that the page's code adds to a calc manager.</summary>
	public abstract class UltraCalcUserDefinedLibraryBase : Component
	{
		public UltraWebCalcManager CalcManager { get; set; }
	}

	/// <summary>
	/// The calc manager: gives the page's controls their formulas.
	/// </summary>
	[Designer(typeof(Infragistics.WebUI.UltraWebCalcManager.Design.UltraWebCalcManagerDesigner))]
	public class UltraWebCalcManager : WebControl, IExtenderProvider, IUltraCalcManager, IDesignInfo
	{
		private static readonly UltraCalcFunction[] functions =
		{
			new UltraCalcFunction("sum", "Math", "Adds its arguments.", 1, 255),
			new UltraCalcFunction("average", "Statistical", "The mean of its arguments.", 1, 255),
			new UltraCalcFunction("min", "Statistical", "The smallest of its arguments.", 1, 255),
			new UltraCalcFunction("max", "Statistical", "The largest of its arguments.", 1, 255),
			new UltraCalcFunction("abs", "Math", "A number without its sign.", 1, 1),
			new UltraCalcFunction("round", "Math", "A number rounded to the digits given.", 2, 2),
			new UltraCalcFunction("if", "Logical", "The second argument when the first is true, else the third.", 3, 3),
			new UltraCalcFunction("now", "Date and Time", "The date and time now.", 0, 0),
		};

		private readonly CalcSettingsCollection calcSettingsCollection;

		public UltraWebCalcManager()
		{
			this.calcSettingsCollection = new CalcSettingsCollection(this);
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalcSettingsCollection CalcSettingsCollection
		{
			get { return this.calcSettingsCollection; }
		}

		/// <summary>Sets the control's formula; null settings remove it.</summary>
		public void SetCalcSettings(Control control, CalcSettings settings)
		{
			if (this.calcSettingsCollection.Contains(control.ID))
				this.calcSettingsCollection.Remove(control.ID);
			if (settings != null)
			{
				settings.Key = control.ID;
				this.calcSettingsCollection.Add(settings);
			}
		}

		bool IExtenderProvider.CanExtend(object extendee)
		{
			return extendee is Control && !(extendee is UltraWebCalcManager) && !(extendee is Page);
		}

		void IDesignInfo.ForceOnLoad()
		{
		}

		IEnumerable<UltraCalcFunction> IDesignInfo.Functions
		{
			get { return functions; }
		}

		IEnumerable<string> IDesignInfo.OperandNames
		{
			get
			{
				List<string> names = new List<string>();
				if (this.Page != null)
					foreach (Control control in this.Page.Controls)
						if (control.ID != null && ((IExtenderProvider)this).CanExtend(control))
							names.Add(control.ID);
				return names;
			}
		}

		public IUltraCalcFormula CompileFormula(IUltraCalcReference baseReference, string formula, bool suppressSyntaxErrorEvent)
		{
			return new FormulaSyntax(formula, functions);
		}

		/// <summary>
		/// A formula whose syntax is checked: numbers, quoted strings, [references], function calls
		/// with their count of arguments, operators between operands, and parentheses.
		/// </summary>
		private class FormulaSyntax : IUltraCalcFormula
		{
			private readonly string text;
			private readonly UltraCalcFunction[] functions;
			private int position;

			internal FormulaSyntax(string text, UltraCalcFunction[] functions)
			{
				this.text = text;
				this.functions = functions;
				try
				{
					this.Expression();
					this.SkipSpaces();
					if (this.position < this.text.Length)
						throw this.Error("Unexpected '" + this.text[this.position] + "'");
				}
				catch (FormatException e)
				{
					this.SyntaxError = e.Message;
				}
			}

			public bool HasSyntaxError { get { return this.SyntaxError != null; } }

			public string SyntaxError { get; private set; }

			private FormatException Error(string message)
			{
				return new FormatException(string.Format(CultureInfo.InvariantCulture, "{0} at position {1}.", message, this.position + 1));
			}

			private void SkipSpaces()
			{
				while (this.position < this.text.Length && char.IsWhiteSpace(this.text[this.position]))
					this.position++;
			}

			private bool Take(string token)
			{
				this.SkipSpaces();
				if (string.CompareOrdinal(this.text, this.position, token, 0, token.Length) != 0)
					return false;
				this.position += token.Length;
				return true;
			}

			private void Expression()
			{
				this.Operand();
				while (this.Take("<>") || this.Take("<=") || this.Take(">=") || this.Take("+") || this.Take("-") || this.Take("*") || this.Take("/")
					|| this.Take("^") || this.Take("&") || this.Take("=") || this.Take("<") || this.Take(">"))
					this.Operand();
			}

			private void Operand()
			{
				while (this.Take("-") || this.Take("+"))
				{
				}
				this.SkipSpaces();
				if (this.position >= this.text.Length)
					throw this.Error("An operand is missing");
				char c = this.text[this.position];
				int start = this.position;
				if (this.Take("("))
				{
					this.Expression();
					if (!this.Take(")"))
						throw this.Error("')' is missing");
				}
				else if (c == '"')
				{
					int end = this.text.IndexOf('"', start + 1);
					if (end < 0)
						throw this.Error("The string is not closed");
					this.position = end + 1;
				}
				else if (c == '[')
				{
					int end = this.text.IndexOf(']', start + 1);
					if (end < 0)
						throw this.Error("The reference is not closed");
					this.position = end + 1;
				}
				else if (char.IsDigit(c) || c == '.')
				{
					while (this.position < this.text.Length && (char.IsDigit(this.text[this.position]) || this.text[this.position] == '.'))
						this.position++;
					double number;
					if (!double.TryParse(this.text.Substring(start, this.position - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						throw this.Error("Not a number");
				}
				else if (char.IsLetter(c))
				{
					while (this.position < this.text.Length && char.IsLetterOrDigit(this.text[this.position]))
						this.position++;
					this.Call(this.text.Substring(start, this.position - start));
					if (this.position < this.text.Length && this.text[this.position] == '%')
						this.position++;
				}
				else
					throw this.Error("Unexpected '" + c + "'");
				this.Take("%");
			}

			private void Call(string name)
			{
				UltraCalcFunction function = Array.Find(this.functions, f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
				if (function == null || !this.Take("("))
					throw this.Error("Unknown function '" + name + "'");
				int count = 0;
				if (!this.Take(")"))
				{
					do
					{
						this.Expression();
						count++;
					}
					while (this.Take(","));
					if (!this.Take(")"))
						throw this.Error("')' is missing");
				}
				if (count < function.MinArgs || count > function.MaxArgs)
					throw this.Error(string.Format(CultureInfo.InvariantCulture, "'{0}' takes {1} to {2} arguments, not {3}", function.Name, function.MinArgs, function.MaxArgs, count));
			}
		}
	}
}
