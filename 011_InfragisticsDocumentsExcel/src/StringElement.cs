/*
 * Holds shared-string text as plain text or as formatting runs. The reader builds a
 * FormattedStringElement step by step: AddRun records the current text length as the start of a
 * run, and AppendText extends the text. Run i therefore spans from its start up to the next start,
 * or to the end of the text. Equality needs the same runtime type and the same text, and for
 * formatted elements the same run starts. The hash uses only the text, which stays consistent
 * because equal elements always have equal text.
 */
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// An entry of the shared string table: plain text.
	/// </summary>
	internal class StringElement
	{
		protected string text;

		public StringElement(string text)
		{
			// A null text becomes "", so no member has to handle null.
			this.text = text ?? string.Empty;
		}

		public string UnformattedString { get { return this.text; } }

		public StringElement CloneAsUnformatted()
		{
			return new StringElement(this.text);
		}

		public virtual StringElement RemoveCarriageReturns(Workbook workbook)
		{
			// Returns the same instance when there is no '\r'; otherwise "a\r\nb" becomes "a\nb".
			return this.text.IndexOf('\r') < 0 ? this : new StringElement(this.text.Replace("\r", string.Empty));
		}

		public override bool Equals(object obj)
		{
			StringElement other = obj as StringElement;
			// The exact type must match, so a plain and a formatted element with the same text are
			// not equal.
			return other != null && other.GetType() == this.GetType() && other.text == this.text;
		}

		public override int GetHashCode()
		{
			return this.text.GetHashCode();
		}
	}

	/// <summary>
	/// An entry of the shared string table made of formatting runs; each run starts at a position
	/// of the text.
	/// </summary>
	internal sealed class FormattedStringElement : StringElement
	{
		/// <summary>
		/// Offsets into text, in ascending order because each one is the text length at the time of
		/// its AddRun. Text appended before the first AddRun falls in no run, and GetRunTexts
		/// leaves it out.
		/// </summary>
		private readonly List<int> runStarts = new List<int>();

		public FormattedStringElement() : base(string.Empty)
		{
		}

		/// <summary>
		/// One AddRun is enough for this to be true, even if the run has no text.
		/// </summary>
		public bool HasFormatting { get { return this.runStarts.Count > 0; } }

		internal void AddRun()
		{
			this.runStarts.Add(this.text.Length);
		}

		internal void AppendText(string value)
		{
			this.text += value;
		}

		internal IEnumerable<string> GetRunTexts()
		{
			for (int i = 0; i < this.runStarts.Count; i++)
			{
				// For text "HelloWorld" with starts [0, 5], the runs are "Hello" and "World".
				int end = i + 1 < this.runStarts.Count ? this.runStarts[i + 1] : this.text.Length;
				yield return this.text.Substring(this.runStarts[i], end - this.runStarts[i]);
			}
		}

		public override StringElement RemoveCarriageReturns(Workbook workbook)
		{
			if (this.text.IndexOf('\r') < 0)
				return this;

			// The element is rebuilt run by run so that later run starts shift back by the
			// characters removed: runs "a\r\n" and "b" at [0, 3] become "a\n" and "b" at [0, 2].
			FormattedStringElement result = new FormattedStringElement();
			foreach (string run in this.GetRunTexts())
			{
				result.AddRun();
				result.AppendText(run.Replace("\r", string.Empty));
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			// The cast cannot fail, because base.Equals has already required the same runtime
			// type.
			return base.Equals(obj) && this.runStarts.SequenceEqual(((FormattedStringElement)obj).runStarts);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
