// Stand-in for the web forms designer base of System.Design (System.Web.UI.Design), which Mono
// leaves unimplemented: its designers throw from their constructors. Compiled into the library,
// whose own declarations take the place of the framework's (warning CS0436), with only the
// members that the designers call. The Visual Studio view that shows the design-time HTML isn't
// here: the HTML is returned to the host that asks for it.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace System.Web.UI.Design
{
	/// <summary>
	/// The designer of a web control: renders the control for the design surface.
	/// </summary>
	public class ControlDesigner : HtmlControlDesigner
	{
		private readonly IControlDesignerTag _tag = new DesignerTag();

		/// <summary>
		/// The control's tag in the page being designed.
		/// </summary>
		protected IControlDesignerTag Tag
		{
			get { return _tag; }
		}

		public override void Initialize(IComponent component)
		{
			if (!(component is Control))
				throw new ArgumentException("The component must be a control.", "component");
			base.Initialize(component);
		}

		/// <summary>
		/// The control that the design-time HTML is rendered from.
		/// </summary>
		public Control ViewControl
		{
			get { return this.Component as Control; }
		}

		/// <summary>
		/// Whether the control that the design-time HTML is rendered from exists.
		/// </summary>
		public bool ViewControlCreated
		{
			get { return this.ViewControl != null; }
		}

		public virtual bool AllowResize
		{
			get { return true; }
		}

		/// <summary>
		/// Whether the design-time HTML comes from a copy of the control rather than the control.
		/// </summary>
		protected virtual bool UsePreviewControl
		{
			get { return false; }
		}

		/// <summary>
		/// The markup of the control's inner content; null lets the host persist its properties.
		/// </summary>
		public virtual string GetPersistenceContent()
		{
			return null;
		}

		public virtual void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			this.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// The control's own HTML; the placeholder when it renders nothing, the error placeholder
		/// when it throws.
		/// </summary>
		public virtual string GetDesignTimeHtml()
		{
			try
			{
				StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
				this.ViewControl.RenderControl(new HtmlTextWriter(text));
				string html = text.ToString();
				return html.Length > 0 ? html : this.GetEmptyDesignTimeHtml();
			}
			catch (Exception e)
			{
				return this.GetErrorDesignTimeHtml(e);
			}
		}

		public virtual string GetDesignTimeHtml(DesignerRegionCollection regions)
		{
			return this.GetDesignTimeHtml();
		}

		protected virtual string GetEmptyDesignTimeHtml()
		{
			return this.CreatePlaceHolderDesignTimeHtml(null);
		}

		protected virtual string GetErrorDesignTimeHtml(Exception e)
		{
			return this.CreatePlaceHolderDesignTimeHtml("Error rendering control: " + e.Message);
		}

		protected string CreatePlaceHolderDesignTimeHtml()
		{
			return this.CreatePlaceHolderDesignTimeHtml(null);
		}

		/// <summary>
		/// A box naming the control's type and id, with the instruction under them.
		/// </summary>
		protected string CreatePlaceHolderDesignTimeHtml(string instruction)
		{
			string id = this.Component.Site != null ? this.Component.Site.Name : this.ViewControl.ID;
			return string.Format(CultureInfo.InvariantCulture,
				"<table cellpadding=\"4\" cellspacing=\"0\" style=\"border:1px solid black;\"><tr><td><b>{0}</b> - {1}</td></tr>{2}</table>",
				this.Component.GetType().Name, id,
				string.IsNullOrEmpty(instruction) ? "" : "<tr><td>" + instruction + "</td></tr>");
		}

		/// <summary>
		/// The view asks for the design-time HTML again; here the host asks for it when it shows it.
		/// </summary>
		public virtual void UpdateDesignTimeHtml()
		{
		}

		protected virtual void OnClick(DesignerRegionMouseEventArgs e)
		{
		}

		/// <summary>
		/// Paints the control on the view when it asks for custom paint; the host's view calls it.
		/// </summary>
		protected virtual void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// The designer of the page being designed.
		/// </summary>
		protected WebFormsRootDesigner RootDesigner
		{
			get
			{
				IDesignerHost host = (IDesignerHost)this.GetService(typeof(IDesignerHost));
				return host == null || host.RootComponent == null ? null : host.GetDesigner(host.RootComponent) as WebFormsRootDesigner;
			}
		}

		protected virtual void OnControlResize()
		{
		}

		/// <summary>
		/// The groups of templates that the host lets the user edit; the control's own in derived
		/// designers.
		/// </summary>
		public virtual TemplateGroupCollection TemplateGroups
		{
			get { return new TemplateGroupCollection(); }
		}

		public virtual string GetEditableDesignerRegionContent(EditableDesignerRegion region)
		{
			return string.Empty;
		}

		public virtual void SetEditableDesignerRegionContent(EditableDesignerRegion region, string content)
		{
		}

		/// <summary>
		/// How the view shows the control; the host's view reads these, none here.
		/// </summary>
		protected void SetViewFlags(ViewFlags viewFlags, bool setFlag)
		{
		}

		/// <summary>
		/// Runs a change of the component in a designer transaction, telling the host of it.
		/// </summary>
		public static void InvokeTransactedChange(IComponent component, TransactedChangeCallback callback, object context, string description)
		{
			InvokeTransactedChange(component, callback, context, description, null);
		}

		public static void InvokeTransactedChange(IComponent component, TransactedChangeCallback callback, object context, string description, MemberDescriptor member)
		{
			IDesignerHost host = component.Site == null ? null : (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));
			IComponentChangeService changes = component.Site == null ? null : (IComponentChangeService)component.Site.GetService(typeof(IComponentChangeService));
			DesignerTransaction transaction = host == null ? null : host.CreateTransaction(description);
			try
			{
				if (changes != null)
					changes.OnComponentChanging(component, member);
				if (callback(context))
				{
					if (changes != null)
						changes.OnComponentChanged(component, member, null, null);
					if (transaction != null)
						transaction.Commit();
					transaction = null;
				}
			}
			finally
			{
				if (transaction != null)
					transaction.Cancel();
			}
		}
	}

	/// <summary>
	/// The designer of the page being designed: the document that controls and script blocks are
	/// added to, and its register of tag prefixes. The host gives it.
	/// </summary>
	public abstract class WebFormsRootDesigner : ComponentDesigner
	{
		public abstract WebFormsReferenceManager ReferenceManager { get; }

		public abstract string AddControlToDocument(Control newControl, Control referenceControl, ControlLocation location);

		public abstract void RemoveControlFromDocument(Control control);

		public abstract void AddClientScriptToDocument(ClientScriptItem scriptItem);

		public abstract void RemoveClientScriptFromDocument(string clientScriptId);

		public abstract ClientScriptItemCollection GetClientScriptsInDocument();
	}

	public class HtmlControlDesigner : ComponentDesigner
	{
		/// <summary>
		/// The element of the control in the host's HTML view: none, as the host has no view.
		/// </summary>
		public IHtmlControlDesignerBehavior Behavior
		{
			get { return null; }
		}
	}

	/// <summary>
	/// The host's register of the page's tag prefixes, asked for by its type name.
	/// </summary>
	public interface IWebFormReferenceManager
	{
		string GetTagPrefix(Type objectType);
	}

	/// <summary>
	/// The markup tag of the control in the page: its attributes, content and whether it changed.
	/// </summary>
	internal class DesignerTag : IControlDesignerTag
	{
		private readonly Collections.Generic.Dictionary<string, string> _attributes = new Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private string _content = string.Empty;
		private bool _dirty;

		public bool IsDirty
		{
			get { return _dirty; }
		}

		public string GetAttribute(string name)
		{
			string value;
			return _attributes.TryGetValue(name, out value) ? value : null;
		}

		public string GetContent()
		{
			return _content;
		}

		public string GetOuterContent()
		{
			return _content;
		}

		public void RemoveAttribute(string name)
		{
			_attributes.Remove(name);
		}

		public void SetAttribute(string name, string value)
		{
			_attributes[name] = value;
			_dirty = true;
		}

		public void SetContent(string content)
		{
			_content = content ?? string.Empty;
			_dirty = true;
		}

		public void SetDirty(bool dirty)
		{
			_dirty = dirty;
		}
	}

	/// <summary>
	/// A named part of a control's design-time HTML.
	/// </summary>
	public class DesignerRegion
	{
		/// <summary>
		/// The attribute that marks an element of the design-time HTML as the region of its index.
		/// </summary>
		public static readonly string DesignerRegionAttributeName = "_designerRegion";

		private readonly ControlDesigner _designer;
		private readonly string _name;

		public DesignerRegion(ControlDesigner designer, string name)
			: this(designer, name, false)
		{
		}

		public DesignerRegion(ControlDesigner designer, string name, bool selectable)
		{
			_designer = designer;
			_name = name;
			this.Selectable = selectable;
		}

		public ControlDesigner Designer
		{
			get { return _designer; }
		}

		public string Name
		{
			get { return _name; }
		}

		public bool Selectable { get; set; }
	}

	/// <summary>
	/// A region whose content is edited on the surface; its designer gives and takes the content.
	/// </summary>
	public class EditableDesignerRegion : DesignerRegion
	{
		public EditableDesignerRegion(ControlDesigner owner, string name)
			: this(owner, name, false)
		{
		}

		public EditableDesignerRegion(ControlDesigner owner, string name, bool serverControlsOnly)
			: base(owner, name)
		{
			this.ServerControlsOnly = serverControlsOnly;
		}

		public bool ServerControlsOnly { get; set; }

		public virtual string Content
		{
			get { return this.Designer.GetEditableDesignerRegionContent(this); }
			set { this.Designer.SetEditableDesignerRegionContent(this, value); }
		}
	}

	public class DesignerRegionCollection : Collections.ObjectModel.Collection<DesignerRegion>
	{
	}

	public class DesignerRegionMouseEventArgs : EventArgs
	{
		private readonly DesignerRegion _region;
		private readonly Point _location;

		public DesignerRegionMouseEventArgs(DesignerRegion region, Point location)
		{
			_region = region;
			_location = location;
		}

		public DesignerRegion Region
		{
			get { return _region; }
		}

		public Point Location
		{
			get { return _location; }
		}
	}
}
