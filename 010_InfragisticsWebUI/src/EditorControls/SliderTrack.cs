using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The track of a slider, along which its thumb moves; it keeps the css classes of its parts.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SliderTrack : ObjectBase
	{
		private SliderTrackCssClasses _cssClasses;

		internal SliderTrack(bool trackViewState) : base(trackViewState)
		{
		}

		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderTrackCssClasses CssClasses
		{
			get { return _cssClasses ?? (_cssClasses = new SliderTrackCssClasses(this)); }
		}

		internal string GetSubValue(string id)
		{
			return this.GetValue(id, string.Empty);
		}

		internal void SetSubValue(string id, string value)
		{
			this.SetValue(id, WebTextEditor.ValidateCss(value));
		}
	}
}
