/*
 * Renders a compressed weekend as one td holding a nested full-size table with half-day frames for
 * Saturday and Sunday. The constructor finds the first Saturday on or after the week's first date
 * and appends both frames to its node through the hierarchy builder. The SideBySide flag is pushed
 * down to the half-day frames at render time. It decides whether those frames are wrapped in a
 * shared row.
 */
using System;
using System.Design;
using System.Web.UI;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Summary description for WeekendFrameUIElement.
	/// </summary>
	internal class WeekendFrameUIElement : UIElement
	{
		private bool sideBySide;
		private StyleContext		    sc;
		private string itemStructClass;


		public WeekendFrameUIElement(MonthWeekRenderContext rc, object target, out IUIHierarchyNode node) : base (target, out node)
		{	
			IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();
					
			sc = rc.StyleContext;

			IUIHierarchyNode childNode;
			// Scans forward day by day to the first Saturday, and Sunday is taken as the next day.
			// For example, a week starting on Monday advances five days.
			DateTime saturday = rc.FirstDate;
			while (saturday.DayOfWeek != DayOfWeek.Saturday)
				saturday = saturday.AddDays(1);
			
			MonthDayRenderContext sat = rc.GetMonthDayRenderContext(saturday) ;
			MonthDayRenderContext sun = rc.GetMonthDayRenderContext(saturday.AddDays(1));
			
			HalfDayFrameUIElement saturdayUIElement = new HalfDayFrameUIElement(sat, saturday, out childNode);
			builder.AppendChild(node, childNode);
			HalfDayFrameUIElement sundayUIElement = new HalfDayFrameUIElement(sun, sun.Date, out childNode);
			builder.AppendChild(node, childNode);

			// WeekUIElement only creates this frame when the weekend is compressed, so in that
			// path the class is always MonthCItem.
			this.itemStructClass = rc.IsWeekendCompressed ? "MonthCItem" : "MonthFItem";
			

		}//end WeekendFrameUIElement

		internal bool SideBySide
		{
			get
			{
				return sideBySide;
			}

			set 
			{
				sideBySide = value;
			}

		}//end property SideBySide


		/// <summary>
		/// Copies the current flag onto each HalfDayFrameUIElement child and ignores children of
		/// any other type.
		/// </summary>
		private void CascadeSideBySide(IUIHierarchyNodeList children)
		{
			foreach (IUIHierarchyNode child in children)
			{
				HalfDayFrameUIElement frame = child.Node as HalfDayFrameUIElement;
				if (frame != null)
				{
					frame.SideBySide = sideBySide;
				}//end if
			}//end foreach

		}//end CascadeSideBySide	


		public override void Render(HtmlTextWriter sink)
		{
	
			// This runs on every render, so a SideBySide value set after construction still
			// reaches the half-day frames. The container is checked for null before its children
			// are read.
			if (container != null && container.HasChildNodes)
			{
				this.CascadeSideBySide(container.ChildNodes);
			}//end if
			
			
			RenderStyle(sink, itemStructClass);
			
			sink.RenderBeginTag(HtmlTextWriterTag.Td);

			sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding,"0");
			sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing,"0");
			sink.AddAttribute( HtmlTextWriterAttribute.Border,"0");
			sink.AddAttribute( HtmlTextWriterAttribute.Height , "100%");
			sink.AddAttribute( HtmlTextWriterAttribute.Width, "100%");
			sink.AddStyleAttribute("overflow", "visible");
			sink.AddStyleAttribute("table-layout", "fixed");
			sink.RenderBeginTag(HtmlTextWriterTag.Table);

			// Side by side wraps both frames in one tr; otherwise base.Render writes them with no
			// enclosing row added here.
			if (this.sideBySide)
			{
				sink.RenderBeginTag(HtmlTextWriterTag.Tr);
				base.Render(sink);
				sink.RenderEndTag();
			}			
			else
			{
				base.Render(sink);
			}//end else
			
			// Closes the nested table, then the outer td.
			sink.RenderEndTag();

			sink.RenderEndTag();

				
		}//end Render
		

	}//end class WeekendFrameUIElement

}//end namespace
