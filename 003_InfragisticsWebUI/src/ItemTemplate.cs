using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A named template of a control's Templates collection; items name it by its TemplateID. The
	/// containers that it fills are placed under it, so they render as part of it.
	/// </summary>
	[ToolboxItem(false)]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class ItemTemplate : Control, INamingContainer
	{
		private ITemplate _template;

		[DefaultValue("")]
		public string TemplateID
		{
			get { return this.ViewState["TemplateID"] as string ?? string.Empty; }
			set { this.ViewState["TemplateID"] = value; }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public virtual ITemplate Template
		{
			get { return _template; }
			set { _template = value; }
		}
	}

	/// <summary>
	/// The named templates of a control; they are child controls of it.
	/// </summary>
	public class ItemTemplateCollection : ControlCollection
	{
		public ItemTemplateCollection(Control owner)
			: base(owner)
		{
		}

		public new ItemTemplate this[int index]
		{
			get { return (ItemTemplate)base[index]; }
		}
	}
}
