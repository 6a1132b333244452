using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// An item of a list control, and the template it renders through: its own, the named one of
	/// its template id, or the control's item template.
	/// </summary>
	public class ListItem : CollectionUIObject
	{
		private ITemplate _template;
		private TemplateContainer _templateContainer;

		[Browsable(false)]
		[DefaultValue("")]
		public string TemplateId
		{
			get { return this.GetValue<string>("TemplateId", string.Empty); }
			set { this.SetValue("TemplateId", value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public virtual ITemplate Template
		{
			get { return _template; }
			set { _template = value; }
		}

		[Browsable(false)]
		public TemplateContainer TemplateContainer
		{
			get
			{
				if (_templateContainer == null)
					_templateContainer = new TemplateContainer(this);
				return _templateContainer;
			}
		}

		/// <summary>
		/// Whether a template was instantiated in the item's container.
		/// </summary>
		[Browsable(false)]
		public bool HasTemplate
		{
			get { return _templateContainer != null && _templateContainer.Controls.Count > 0; }
		}

		public void ClearTemplate()
		{
			if (_templateContainer != null)
				_templateContainer.Controls.Clear();
		}
	}

	/// <summary>
	/// The items of a list control.
	/// </summary>
	public class ListItemCollection : ObjectCollection
	{
		public ListItem this[int index]
		{
			get { return (ListItem)this.InnerList[index]; }
		}
	}
}
