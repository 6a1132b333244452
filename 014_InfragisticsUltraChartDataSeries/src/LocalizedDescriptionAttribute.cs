using System;
using System.ComponentModel;

namespace Infragistics.UltraChart
{
	/// <summary>
	/// A description given by its resource key; the chart ships no resource strings, so the key is the text.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string description) : base(description) { }
	}
}
