/*
 * Designer for the slider control. Initialize rejects any component that is not a WebSlider. The
 * smart tag's action list then reads and writes the slider's Orientation, MinValue and MaxValue
 * through type descriptors, so the design host is told of each change. The action list is built
 * once and cached for later requests. Minimum and maximum travel as strings through the slider's
 * MinValueAsString and MaxValueAsString properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.Design.Resources;
using Infragistics.Web.UI.Design.EditorControls;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Derived from DesignerBase.  This is the designer for WebSlider control.
	/// </summary>
	/// <remarks>
	/// Internally the designer creates DesignerActionList object, used to create smart tag
	/// and updates control properties based on items selected from control's smart tag
	/// </remarks>
	public class SliderDesigner : DesignerBase
	{
		private WebSlider _slider;
		private DesignerActionListCollection _ActionLists;

		public SliderDesigner() : base() {}

		/// <summary>
		/// Initializes the designer with the element being designed.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			this._slider = component as WebSlider;

			if (this._slider == null)
			{
				String usage = SR.GetString("LS_Designer_ComponentException");

				// A missing resource, or one without a {0} placeholder, falls back to the built-in
				// message, so the format call below always has a slot for the control name.
				if (usage == null || usage.IndexOf("{0}") < 0)
				{
					usage = "Initialize designer: component must be an instance of {0} control";
				}

				// Format usage string with the specified Web control class name.
				usage = string.Format(CultureInfo.InvariantCulture, usage, "WebSlider");

				throw new ArgumentException(usage, "component");
			}

			base.Initialize(component);
		}

		#region Smart Tag
		/// <remarks>
		/// used internally
		/// </remarks>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is built on first access and reused afterwards, so every request
				// returns the same single action list.
				if (_ActionLists == null)
				{
					_ActionLists = new DesignerActionListCollection();
					_ActionLists.Add(new SliderDesignerActionList(this));
				}
				return _ActionLists;
			}
		}
		#endregion Smart Tag

		internal class SliderDesignerActionList : DesignerActionList
		{
			private SliderDesigner _designer;

			public SliderDesignerActionList(SliderDesigner designer)
				: base(designer.Component)
			{
				this._designer = designer;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				// create action items collection
				DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

				// Each label and description falls back to built-in English text when its resource
				// is null or empty. The category is looked up once and shared by all three
				// property items.
				String txt = SR.GetString("LD_SliderDesigner_Orientation");
				String cat = SR.GetString("LD_SliderDesigner_Properties");
				String desc = SR.GetString("LD_SliderDesigner_OrientationDescription");

				if (txt == null || txt.Length == 0)
					txt = "Orientation:";

				if (cat == null || cat.Length == 0)
					cat = "Properties";

				if (desc == null || desc.Length == 0)
					desc = "Orientation of slider";				

				// The first argument names a property of this action list, not of the slider. The
				// smart tag gets and sets it through the Orientation, MinValue and MaxValue
				// members below.
				actionItems.Add(new DesignerActionPropertyItem(
					"Orientation",
					txt,
					cat,
					desc));
									
				txt = SR.GetString("LD_SliderDesigner_MinValue");
				desc = SR.GetString("LD_SliderDesigner_MinValueDescription");

				if (txt == null || txt.Length == 0)
					txt = "MinValue:";

				if (desc == null || desc.Length == 0)
					desc = "Minimum Value";			

				actionItems.Add(new DesignerActionPropertyItem(
					"MinValue",
					txt,
					cat,
					desc));

				txt = SR.GetString("LD_SliderDesigner_MaxValue");
				desc = SR.GetString("LD_SliderDesigner_MaxValueDescription");

				if (txt == null || txt.Length == 0)
					txt = "MaxValue:";

				if (desc == null || desc.Length == 0)
					desc = "Maximum Value";												

				actionItems.Add(new DesignerActionPropertyItem(
					"MaxValue",
					txt,
					cat,
					desc));

				// Unlike the property items, the About entry is given no category.
				actionItems.Add(new DesignerActionMethodItem(
					this, 
					"ShowAboutBox",
					DesignerStrings.SmartTag_About,
					"Description Text"));

				return actionItems;
			}

			public System.Web.UI.WebControls.Orientation Orientation
			{
				get
				{
					if (this._designer._slider != null)
					{
						return this._designer._slider.Orientation;
					}
					// When no slider is attached, the getter reports Vertical.
					return System.Web.UI.WebControls.Orientation.Vertical;
				}
				set
				{
					// Comparing with the current value first avoids a needless property set, and a
					// needless change notification, when the same orientation is chosen again.
					if (this.Orientation == value ||
						this._designer == null ||
						this._designer._slider == null)
						return;
					TypeDescriptor.GetProperties(this._designer._slider)["Orientation"].SetValue(this._designer._slider, value);
				}
			

			}

			public string MinValue
			{
				get
				{
					if (this._designer._slider != null)
						return this._designer._slider.MinValueAsString;

					// An empty string stands for the value when no slider is attached; the
					// MaxValue getter does the same.
					return String.Empty;
				}
				set
				{
					if (this.MinValue == value ||
						this._designer == null ||
						this._designer._slider == null)
						return;

					// The value is set through a descriptor on MinValueAsString, the same string
					// property the getter reads, so the value moves between the smart tag and the
					// slider in one string form.
					TypeDescriptor.GetProperties(this._designer._slider)["MinValueAsString"].SetValue(this._designer._slider, value);
				}
			}

			public string MaxValue
			{
				get
				{
					if (this._designer._slider != null)
						return this._designer._slider.MaxValueAsString;

					return String.Empty;
				}
				set
				{
					if (this.MaxValue == value ||
						this._designer == null ||
						this._designer._slider == null)
						return;

					// This mirrors the MinValue setter, writing the string form through the
					// MaxValueAsString descriptor.
					TypeDescriptor.GetProperties(this._designer._slider)["MaxValueAsString"].SetValue(this._designer._slider, value);
				}
			}

			public void ShowAboutBox()
			{
				// Passes this action list as the sender, with no event arguments.
				this._designer.ShowAboutBox(this, null);
			}
		}
	}
}
