using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.Design.Resources;
using Infragistics.Web.UI.LayoutControls;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Derived from DesignerBase.  This is the designer for WebSplitter control.
	/// </summary>
	/// <remarks>
	/// Internally the designer creates DesignerActionList object, used to create smart tag
	/// and updates control properties based on items selected from control's smart tag
	/// </remarks>
	public class SplitterDesigner : DesignerBase, IProvideCollectionInfo, IProvideDesignerUIInfo
	{
		private WebSplitter _splitter;

		/// <summary>
		/// Region names carry the pane index after the prefix. For example, "Pane_2" edits Panes[2]
		/// and "But_1" toggles Panes[1].
		/// </summary>
		private const string PanePrefix = "Pane_";
		private const string ButtonPrefix = "But_";

		private DesignerActionListCollection _ActionLists;

		#region Methods

		public override void Initialize(IComponent component)
		{
			this._splitter = component as WebSplitter;

			if (this._splitter == null)
			{
				String usage = SR.GetString("LS_Designer_ComponentException");

				if (usage == null || usage.IndexOf("{0}") < 0)
				{
					usage = "Initialize designer: component must be an instance of {0} control";
				}

				// Format usage string with the specified Web control class name.
				usage = string.Format(CultureInfo.InvariantCulture, usage, "WebSplitter");

				throw new ArgumentException(usage, "component");
			}

			base.Initialize(component);
		}
		#endregion //Methods

		#region ActionLists
		/// <remarks>
		/// used internally
		/// </remarks>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (_ActionLists == null)
				{
					_ActionLists = new DesignerActionListCollection();
					_ActionLists.Add(new SplitterDesignerActionList(this));
				}
				return _ActionLists;
			}
		}
		#endregion //ActionLists

		#region Internal class SplitterDesignerActionList : DesignerActionList

		internal class SplitterDesignerActionList : DesignerActionList
		{
			private SplitterDesigner _designer;

			public SplitterDesignerActionList(SplitterDesigner designer)
				: base(designer.Component)
			{
				this._designer = designer;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				WebSplitter splitter = this._designer._splitter;

				// create action items collection
				DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

				// add property to control "Orientation" property
				String txt = SR.GetString("LD_SplitterDesigner_Orientation");
				String cat = SR.GetString("LD_SplitterDesigner_Properties");
				String desc = SR.GetString("LD_SplitterDesigner_OrientationDescription");
				actionItems.Add(new DesignerActionPropertyItem("Orientation", txt, cat, desc));

				// determine orientation of control
				bool isVert = splitter.Orientation == Orientation.Vertical;

				// determine # of panes control has
				int paneCount = splitter.Panes.Count;

				// prepare some strings for method items
				String descCategory = SR.GetString("LD_SplitterDesigner_DescriptionCategory");
				String addPaneLabel = SR.GetString("LD_SplitterDesigner_AddPane");
				// The label depends on the current DynamicResize value. OnResizeBehaviorClick
				// flips that value.
				String sizingLabel = SR.GetString(splitter.DynamicResize ? "LD_SplitterDesigner_DeferredResizing" :
																		   "LD_SplitterDesigner_ImmediateResizing");

				// add the "Edit Panes" entry to the smart tag
				string editPanes = DesignerStrings.SmartTag_EditPanes;
				actionItems.Add(new DesignerActionMethodItem(this, "OnEditPanesClick", editPanes, descCategory));

				// add pane 1-n actions
				if (paneCount > 1)
				{
					// Nesting entries appear only with two or more panes. The first and last panes
					// are always candidates; panes 2 to 4 only when more panes follow them.
					// Example: with 3 panes the candidates are panes 0, 1 and 2 (the last).
					String actionOne     = SR.GetString(isVert ? "LD_SplitterDesigner_AddHorizontalToLeft" : "LD_SplitterDesigner_AddVerticalToTop");
					String actionTwo     = null;
					String actionThree   = null;
					String actionFour    = null;
					String actionLast    = SR.GetString(isVert ? "LD_SplitterDesigner_AddHorizontalToRight" : "LD_SplitterDesigner_AddVerticalToBottom");

					// if we have more than two panes...
					if (paneCount > 2)
					{
						actionTwo = SR.GetString(isVert ? "LD_SplitterDesigner_AddHorizontalTo2nd" : "LD_SplitterDesigner_AddVerticalTo2nd");
					}

					// if we have more than three panes...
					if (paneCount > 3)
					{
						actionThree = SR.GetString(isVert ? "LD_SplitterDesigner_AddHorizontalTo3rd" : "LD_SplitterDesigner_AddVerticalTo3rd");
					}

					// if we have more than four panes...
					if (paneCount > 4)
					{
						actionFour = SR.GetString(isVert ? "LD_SplitterDesigner_AddHorizontalTo4th" : "LD_SplitterDesigner_AddVerticalTo4th");
					}

					// now generate items for any pane that doesn't have any child content
					if (IsTemplateEmpty(splitter.Panes[0].Template))
					{
						// An entry is offered only for a pane whose template holds no content, so
						// a filled pane is never overwritten from the smart tag.
						actionItems.Add(new DesignerActionMethodItem(this, "OnChildClick1", actionOne, descCategory));
					}
					if (actionTwo != null && IsTemplateEmpty(splitter.Panes[1].Template))
					{
						actionItems.Add(new DesignerActionMethodItem(this, "OnChildClick2", actionTwo, descCategory));
					}
					if (actionThree != null && IsTemplateEmpty(splitter.Panes[2].Template))
					{
						actionItems.Add(new DesignerActionMethodItem(this, "OnChildClick3", actionThree, descCategory));
					}
					if (actionFour != null && IsTemplateEmpty(splitter.Panes[3].Template))
					{
						actionItems.Add(new DesignerActionMethodItem(this, "OnChildClick4", actionFour, descCategory));
					}
					// With exactly two panes, pane 1 is the last pane and is handled only here.
					if (IsTemplateEmpty(splitter.Panes[paneCount - 1].Template))
					{
						actionItems.Add(new DesignerActionMethodItem(this, "OnChildClick5", actionLast, descCategory));
					}
				}

				// create designer methods
				actionItems.Add(new DesignerActionMethodItem(this, "OnAddPaneClick", addPaneLabel, descCategory));
				actionItems.Add(new DesignerActionMethodItem(this, "OnResizeBehaviorClick", sizingLabel, descCategory));

				String category = SR.GetString("LD_SplitterDesigner_Category_ShowAboutBox");
				actionItems.Add(new DesignerActionMethodItem(this, "ShowAboutBox", SR.GetString("SmartTag_About"), category));

				return actionItems;
			}

			public System.Web.UI.WebControls.Orientation Orientation
			{
				get
				{
					if (this._designer._splitter != null)
					{
						return this._designer._splitter.Orientation;
					}
					return System.Web.UI.WebControls.Orientation.Vertical;
				}
				set
				{
					if (this.Orientation != value &&
						this._designer != null &&
						this._designer._splitter != null)
					{
						// Changing orientation guarantees at least two panes, adding empty ones as
						// needed.
						while (this._designer._splitter.Panes.Count < 2)
						{
							this._designer._splitter.Panes.Add();
						}
						TypeDescriptor.GetProperties(this._designer._splitter)["Orientation"].SetValue(this._designer._splitter, value);
					}
				}
			}

			// checks template for any child controls or any content...if any found, return
			// false, otherwise true
			private bool IsTemplateEmpty(ITemplate template)
			{
				if (template == null)
					return true;

				// The template is instantiated into a throwaway div just to inspect what it
				// produces.
				WebControl container = new WebControl(HtmlTextWriterTag.Div);
				template.InstantiateIn(container);

				if (!container.HasControls())
					return true;

				ControlCollection cc = container.Controls;
				if (cc.Count == 0)
					return true;

				// A single literal can still count as empty if it is blank. Several controls, or
				// any non-literal control, count as content.
				if (cc.Count > 1 || !(cc[0] is LiteralControl))
					return false;

				string text = ((LiteralControl)cc[0]).Text;
				// "&nbsp;" is removed first, so a pane holding only non-breaking spaces counts as
				// empty.
				text = text.Replace("&nbsp;", "");

				// loop thru entire string & return false if we find a character that is not
				// a space or a control
				int i = text.Length;
				while (i-- > 0)
				{
					// Any character at or below a space (space, tab, newline or another control
					// character) counts as blank.
					if ( text[i] > ' ')
						return false;
				}

				// text was all spaces and/or controls, so signal template is empty!
				return true;
			}			
			
			public void OnEditPanesClick()
			{
				this._designer.OnEditItemsClick(this, null);
			}

			#region OnChildClick methods

			public void OnChildClick1()
			{
				OnChildClick(0);
			}
			public void OnChildClick2()
			{
				OnChildClick(1);
			}
			public void OnChildClick3()
			{
				OnChildClick(2);
			}
			public void OnChildClick4()
			{
				OnChildClick(3);
			}
			public void OnChildClick5()
			{
				// -1 maps to the last pane inside OnChildClick.
				OnChildClick(-1);
			}
			private void OnChildClick(int item)
			{
				// get handle to associated splitter control
				WebSplitter splitter = this._designer._splitter;

				// if item # is -1, assume they want last pane so get index of last pane in
				// Panes collection
				if (item < 0 || item >= splitter.Panes.Count)
				{
					// Any out-of-range index, including -1, is redirected to the last pane.
					item = splitter.Panes.Count-1;
				}

				// update current orientation so template can display a nested splitter with
				// that orientation
				Orientation orient = splitter.Orientation;

				// assign new template created dynamically (for demo purposes) to pane
				splitter.Panes[item].Template = new SplitterDesignTemplate(splitter.ID,
																			item,
																			orient == Orientation.Vertical ? Orientation.Horizontal 
																										   : Orientation.Vertical);

				// notify the container of the change
				_designer.RaiseComponentChanged(null, null, null);
				// Raising the change before refreshing lets the host record the new template.
				_designer.UpdateDesignTimeHtml();

			}
			#endregion OnChildClick methods

			public void OnAddPaneClick()
			{
				WebSplitter splitter = this._designer._splitter;
				splitter.Panes.Add();

				this._designer.UpdateDesignTimeHtml();
				this._designer.RaiseComponentChanged(null, null, null);
			}

			public void OnResizeBehaviorClick()
			{
				this._designer._splitter.DynamicResize = !this._designer._splitter.DynamicResize;
				this._designer.UpdateDesignTimeHtml();
				this._designer.RaiseComponentChanged(null, null, null);
			}

			public void ShowAboutBox()
			{		
				this._designer.ShowAboutBox(this, null);
			}
		}

		#endregion //Internal class SplitterDesignerActionList : DesignerActionList

		#region IProvideCollectionInfo Implementation

		string IProvideCollectionInfo.GetItemText(object item)
		{
			// Labels are 1-based, so the pane at Index 0 shows as number 1.
			return SR.GetString("LD_SplitterDesigner_Pane") + " " + (((SplitterPane)item).Index + 1);
		}

		object IProvideCollectionInfo.AddItem(object items)
		{
			// get the splitter control from the component
			_splitter = this.Component as WebSplitter;

			// call add on the collection
			SplitterPane pane = ((SplitterPaneCollection)items).Add();

			// update the html
			UpdateDesignTimeHtml();

			// return the new item
			return pane;
		}

		void IProvideCollectionInfo.RemoveItem(object item)
		{
			// get the splitter control from the component
			_splitter = this.Component as WebSplitter;

			SplitterPane pane = item as SplitterPane;

			if (pane != null)
			{
				// remove the pane
				_splitter.Panes.Remove(pane);
			}

			// update the html
			UpdateDesignTimeHtml();
		}

		void IProvideCollectionInfo.SetItemText(object item, string text)
		{
		}

		IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			// get the splitter control from the component
			_splitter = this.Component as WebSplitter;

			// _splitter is re-read from Component on each call, so it always reflects the current
			// component.
			return _splitter.Panes;
		}

		int IProvideCollectionInfo.GetCollectionCount()
		{
			return 1;
		}

		ArrayList IProvideCollectionInfo.GetCollections()
		{
			// we only have one collection for this designer
			return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}

		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Text";
		}
		#endregion

		#region IProvideDesignerUIInfo Implementation

		string IProvideDesignerUIInfo.Key
		{
			get
			{
				return null;
			}
		}

		Size IProvideDesignerUIInfo.Size
		{
			get
			{
				return Size.Empty;
			}
		}

		System.Drawing.Point IProvideDesignerUIInfo.Location
		{
			get
			{
				return System.Drawing.Point.Empty;
			}
		}

		string IProvideDesignerUIInfo.Caption
		{
			get
			{
				// The English caption is used only when the resource lookup returns null.
				return SR.GetString("LD_SplitterDesigner_Caption") ?? "WebSplitter Panes Collection Editor";
			}
		}

		string IProvideDesignerUIInfo.ComponentName
		{
			get
			{
				return "WebSplitter";
			}
		}

		DesignerUserControlBase IProvideDesignerUIInfo.InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			return null;
		}
		#endregion //IProvideDesignerUIInfo Implementation

		#region GetEditableDesignerRegionContent
		/// <summary>
		/// Gets the content of the template defined by the specified EditableDesignerRegion.
		/// </summary>
		/// <param name="region"></param>
		public override string GetEditableDesignerRegionContent(System.Web.UI.Design.EditableDesignerRegion region)
		{
			IDesignerHost host = (IDesignerHost)this.Component.Site.GetService(typeof(IDesignerHost));

			if (host == null || this._splitter.Panes.Count == 0)
			{
				return string.Empty;
			}

			if (region.Name.StartsWith(PanePrefix))
			{
				ITemplate template = null;
				// The text after the prefix is parsed as the pane index. Non-numeric text makes
				// int.Parse throw, and an out-of-range number makes the indexer throw.
				int paneNum = int.Parse(region.Name.Substring(PanePrefix.Length));
				template = this._splitter.Panes[paneNum].Template;

				if (template != null)
				{
					return ControlPersister.PersistTemplate(template, host);
				}
			}

			return string.Empty;
		}
		#endregion GetEditableDesignerRegionContent

		#region  SetEditableDesignerRegionContent

		/// <summary>
		/// Sets the defined region's designer template content to the passed in content.
		/// </summary>
		/// <param name="region"></param>
		/// <param name="content"></param>
		public override void SetEditableDesignerRegionContent(System.Web.UI.Design.EditableDesignerRegion region, string content)
		{
			IDesignerHost host = (IDesignerHost)this.Component.Site.GetService(typeof(IDesignerHost));

			if (host == null || region == null || region.Name == null || !region.Name.StartsWith(PanePrefix))
			{
				return;
			}

			ITemplate template = null;

			if (content != null)
			{
				// Content that is only whitespace leaves the template null instead of storing an
				// empty template.
				content = content.Trim();

				if (content.Length > 0)
				{
					template = ControlParser.ParseTemplate(host, content);
				}
			}			

			int paneNum = int.Parse(region.Name.Substring(PanePrefix.Length));
			// A null template here clears the pane's content.
			this._splitter.Panes[paneNum].Template = template;
		}
		#endregion  SetEditableDesignerRegionContent

		#region OnClick
		/// <summary>
		/// Called when a mouse click happens in a DesignerRegion. Overrides the default WebControl rendering and behavior.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(System.Web.UI.Design.DesignerRegionMouseEventArgs e)
		{
			int item = -1;

			// check to see if this is a button region
			if (e.Region != null && e.Region.Name != null && e.Region.Name.StartsWith(ButtonPrefix))
			{
				try
				{
					// A non-numeric suffix leaves item at -1, so the click falls through to base
					// handling. Only FormatException is caught.
					item = System.Convert.ToInt32(e.Region.Name.Substring(ButtonPrefix.Length));
				}
				catch (FormatException)
				{
				}
			}

			// if item < 0 or item >= # of panes available, just return
			if (item < 0 || this._splitter.Panes == null || item >= this._splitter.Panes.Count)
			{
				base.OnClick (e);
				return;
		}

			// create a "Property" to set on the splitter control
			bool isCollapsed = _splitter.Panes[item].Collapsed;
			 SplitterPane node = null;
				if (node == null)
				{
					node = _splitter.Panes[item];
					// Collapsed is set through its descriptor so the change is recorded like a
					// user edit.
					PropertyDescriptor prop = TypeDescriptor.GetProperties(node)["Collapsed"];
					if (prop != null)
						prop.SetValue(node, !isCollapsed);
					
				}

			// trick the splitter into thinking a property has changed so it will re-render
			string key = _splitter.AccessKey;
			// The temporary value always differs from the current one: "x" when the key is empty,
			// otherwise empty.
			string tmpKey = (key.Length == 0) ? "x" : "";
			PropertyDescriptor pd = TypeDescriptor.GetProperties(_splitter)["AccessKey"];
			
			// we call a set twice to force a "state change"
			pd.SetValue(_splitter, tmpKey);
			// Restores the original key, so the net property value is unchanged.
			pd.SetValue(_splitter, key);


			this.UpdateDesignTimeHtml();
		}
		#endregion OnClick

		#region GetDesignTimeHtml
		/// <summary>
		/// Returns the HTML that should be displayed for this control at design time.
		/// </summary>
		/// <remarks>
		/// Any DesignerRegions that are added to the collection will also be rendered inside the control decorator.
		/// </remarks>
		/// <param name="regions"></param>
		public override string GetDesignTimeHtml(DesignerRegionCollection regions)
		{
			// cycle thru panes & create regions for designer templates
			for (int i=0, count=_splitter.Panes.Count; i < count; i++ )
			{
				SplitterPane pane = _splitter.Panes[i];

				// only add designer template region if there is no user content
				if (pane.HasContentOrUserUrl() == DefaultableBoolean.NotSet)
				{
					// An editable region is added only for panes whose HasContentOrUserUrl is
					// NotSet.
					regions.Add(new EditableDesignerRegion(this, 
															PanePrefix + i.ToString(CultureInfo.InvariantCulture),
															false));
				}

				// The last pane has no following pane to pair with, so the loop stops here.
				if ((i + 1) >= count)
					break;

				// determine visibility of pre-collapse button--the left-most button
				bool artificialCollapse = ( i == 0 && pane.CollapsedDirection != CollapseDirection.None );

				// determine collapse behavior--when a middle pane collapses toward the next pane
				if ( i > 0 && (i + 1) < count && pane.CollapsedDirection == CollapseDirection.NextPane )
					artificialCollapse = true;

				if (artificialCollapse)
				{
					DesignerRegion region = new DesignerRegion(this,
																ButtonPrefix + i.ToString(CultureInfo.InvariantCulture));
					regions.Add(region);
				}

				// move to next pane & define 2nd button visibility
				int next = i + 1;
				pane = _splitter.Panes[next];
				// Each pass looks ahead to the following pane for its 2nd button; the next pass
				// still visits that pane for its own region and buttons.
				artificialCollapse = pane.CollapsedDirection == CollapseDirection.PreviousPane;

				// 2nd button...if this is the last pane & it has any collapse direction...
				if ((next + 1) == count && pane.CollapsedDirection != CollapseDirection.None)
				{
					// The last pane gets a button for any collapse direction, not only
					// PreviousPane.
					artificialCollapse = true;
				}

				if (artificialCollapse)
				{
					DesignerRegion region = new DesignerRegion(this,
																ButtonPrefix + next.ToString(CultureInfo.InvariantCulture));
					regions.Add(region);
				}

			}
			return base.GetDesignTimeHtml(regions);
		}

		#endregion GetDesignTimeHtml

	}

	#region SplitterDesignTemplate
	/// <summary>
	/// Design-time template that places a nested splitter inside a pane.
	/// </summary>
	/// <remarks>
	/// This is a sample ITemplate implementation for the Pane class.  It is
	/// provided here for reference and to give designers an example of how
	/// to edit, view and persist templates at designtime.
	/// </remarks>
	public class SplitterDesignTemplate : ITemplate
	{
		private string _id;
		private int _item;
		private Orientation _orient;

		/// <summary>
		/// Produces IDs such as "Splitter1_horz0_3": the parent ID, the orientation, the pane
		/// index, then the counter.
		/// </summary>
		private const string _format = "{0}_{1}{2}_{3}";
		private static int _counter = 0;

		public SplitterDesignTemplate(string id, int item, Orientation orient)
		{
			_id = id;
			_item = item;
			_orient = orient;
		}

		void ITemplate.InstantiateIn(Control container)
		{
			WebSplitter split = new WebSplitter();
			// 100% height makes the nested splitter fill its pane.
			split.Height = Unit.Percentage(100);
			split.Panes.Add();
			split.Panes.Add();
			split.Orientation = _orient;
			// _counter is static, so it is shared by all instances. It runs 1 through 10, then
			// resets to 0.
			if (_counter++ > 9) _counter = 0;
			split.ID = string.Format(CultureInfo.InvariantCulture, _format, _id,
				_orient == Orientation.Vertical ? "vert" : "horz",
				_item, _counter);
			container.Controls.Add(split);
		}
	}
	#endregion //SplitterDesignTemplate
}
