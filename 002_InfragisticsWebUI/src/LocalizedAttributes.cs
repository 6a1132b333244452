using System;
using System.ComponentModel;

namespace Infragistics.WebUI
{
	/// <summary>
	/// A description whose text is the resource string of the key it is given.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded;

		public LocalizedDescriptionAttribute(string description) : base(description) { }

		public override string Description
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}

	/// <summary>
	/// A category whose name is the resource string of the key it is given.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string category) : base(category) { }

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}
}
