extern alias webui;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using ControlDesigner = webui::System.Web.UI.Design.ControlDesigner;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DesignHost
{
	/// <summary>
	/// Does the Visual Studio designer host's part: a design surface whose components get their
	/// designers through their Designer attributes, and the UI service through which designers
	/// show their dialogs.
	/// </summary>
	public class DesignHost : IDisposable
	{
		private readonly DesignSurface surface;

		/// <summary>What the host does with a dialog a designer shows; by default it is shown modally.</summary>
		public Func<Form, DialogResult> ShowDialog = form => form.ShowDialog();

		static DesignHost()
		{
			TypeDescriptor.AddProvider(new DefaultDesignerProvider(), typeof(System.Web.UI.Control));
		}

		public DesignHost()
		{
			ServiceContainer services = new ServiceContainer();
			services.AddService(typeof(IUIService), new UIService(this));
			services.AddService(typeof(System.Web.UI.Design.IWebApplication), VisualStudio.WebApplication.Instance);
			surface = new DesignSurface(new HostServices(services));
			// The page is loaded as the designer loads a document; after it, the host is no longer loading.
			surface.BeginLoad(typeof(DesignPage));
			System.Web.UI.Page page = (System.Web.UI.Page)Host.RootComponent;
			// The page is initialized as the designer's page is, so the controls put on the surface,
			// which become the page's, take their Init when they are added.
			typeof(System.Web.UI.Control).GetMethod("InitRecursive", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(page, new object[] { null });
			((IComponentChangeService)surface.GetService(typeof(IComponentChangeService))).ComponentAdded += (sender, e) =>
			{
				System.Web.UI.Control control = e.Component as System.Web.UI.Control;
				if (control == null || control == page)
					return;
				// A control's ID is its name on the surface.
				control.ID = e.Component.Site.Name;
				page.Controls.Add(control);
			};
		}

		/// <summary>
		/// Starts a virtual X display for the designer forms when none is set (Xvfb must be
		/// installed); call before the first form is made.
		/// </summary>
		public static void EnsureDisplay()
		{
			if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")) || Environment.OSVersion.Platform != PlatformID.Unix)
				return;
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("Xvfb", ":97 -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			System.Threading.Thread.Sleep(1000);
			Environment.SetEnvironmentVariable("DISPLAY", ":97");
		}

		public IDesignerHost Host { get { return (IDesignerHost)surface.GetService(typeof(IDesignerHost)); } }

		/// <summary>Puts a new control on the surface, as dropping it from the toolbox does.</summary>
		public T Add<T>(string name) where T : IComponent
		{
			return (T)Host.CreateComponent(typeof(T), name);
		}

		public ControlDesigner Designer(IComponent component)
		{
			return (ControlDesigner)Host.GetDesigner(component);
		}

		/// <summary>Runs an action item of the designer's action lists by its member name.</summary>
		public DesignerActionItem ActionItem(IComponent component, string memberName, out DesignerActionList owner)
		{
			foreach (DesignerActionList list in Designer(component).ActionLists)
				foreach (DesignerActionItem item in list.GetSortedActionItems())
				{
					string name = item is DesignerActionPropertyItem ? ((DesignerActionPropertyItem)item).MemberName
						: item is DesignerActionMethodItem ? ((DesignerActionMethodItem)item).MemberName : null;
					if (name == memberName) { owner = list; return item; }
				}
			owner = null;
			return null;
		}

		/// <summary>Sets an action list property as the smart-tag panel does.</summary>
		public void SetAction(IComponent component, string memberName, object value)
		{
			DesignerActionList list;
			ActionItem(component, memberName, out list);
			TypeDescriptor.GetProperties(list)[memberName].SetValue(list, value);
		}

		/// <summary>Calls an action list method or a verb as the host's menu does.</summary>
		public void Invoke(IComponent component, string memberName)
		{
			DesignerActionList list;
			DesignerActionMethodItem item = (DesignerActionMethodItem)ActionItem(component, memberName, out list);
			// Mono doesn't implement DesignerActionMethodItem.Invoke: the list's method is called by
			// its name, as the smart-tag panel does.
			if (item != null) { list.GetType().GetMethod(item.MemberName).Invoke(list, null); return; }
			foreach (DesignerVerb verb in Designer(component).Verbs)
				if (verb.Text == memberName) verb.Invoke();
		}

		/// <summary>
		/// Edits a property of an object with its type editor, as the property grid does, and gives
		/// back the value that the editor returns.
		/// </summary>
		public object EditValue(object instance, string propertyName)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(instance)[propertyName];
			System.Drawing.Design.UITypeEditor editor = (System.Drawing.Design.UITypeEditor)property.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
			return editor.EditValue(new PropertyContext(this, instance, property), Host, property.GetValue(instance));
		}

		public void Dispose()
		{
			// Mono's component document designer doesn't implement Dispose.
			try { surface.Dispose(); }
			catch (NotImplementedException) { }
		}

		/// <summary>
		/// Gives a control with no designer of its own, whose designer is then one of System.Design's
		/// (Mono's throw from their constructors), the web designer stand-in's ControlDesigner, as
		/// Visual Studio gives the default one.
		/// </summary>
		private class DefaultDesignerProvider : TypeDescriptionProvider
		{
			internal DefaultDesignerProvider() : base(TypeDescriptor.GetProvider(typeof(System.Web.UI.Control))) { }
			public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) { return new Descriptor(base.GetTypeDescriptor(objectType, instance)); }

			private class Descriptor : CustomTypeDescriptor
			{
				internal Descriptor(ICustomTypeDescriptor parent) : base(parent) { }
				public override AttributeCollection GetAttributes()
				{
					AttributeCollection attributes = base.GetAttributes();
					DesignerAttribute designer = (DesignerAttribute)attributes[typeof(DesignerAttribute)];
					Type type = designer == null ? null : Type.GetType(designer.DesignerTypeName);
					if (type == null || type.Assembly.GetName().Name != "System.Design")
						return attributes;
					return AttributeCollection.FromExisting(attributes, new DesignerAttribute(typeof(ControlDesigner)));
				}
			}
		}

		/// <summary>The page being designed: the root of the surface, whose designer is the root designer.</summary>
		[Designer(typeof(PageDesigner), typeof(IRootDesigner))]
		public class DesignPage : System.Web.UI.Page
		{
			// The designer's page takes no postbacks: as in Visual Studio, its controls register no
			// events for validation (Mono's page would refuse them outside its own Render).
			public DesignPage() { EnableEventValidation = false; }
		}

		private class PageDesigner : webui::System.Web.UI.Design.WebFormsRootDesigner, IRootDesigner
		{
			public ViewTechnology[] SupportedTechnologies { get { return new ViewTechnology[] { ViewTechnology.Default }; } }
			public object GetView(ViewTechnology technology) { return null; }
			// The host has no document: no register directives and no script blocks in it.
			public override System.Web.UI.Design.WebFormsReferenceManager ReferenceManager { get { return null; } }
			public override string AddControlToDocument(System.Web.UI.Control newControl, System.Web.UI.Control referenceControl, System.Web.UI.Design.ControlLocation location) { return null; }
			public override void RemoveControlFromDocument(System.Web.UI.Control control) { }
			public override void AddClientScriptToDocument(System.Web.UI.Design.ClientScriptItem scriptItem) { }
			public override void RemoveClientScriptFromDocument(string clientScriptId) { }
			public override System.Web.UI.Design.ClientScriptItemCollection GetClientScriptsInDocument() { return new System.Web.UI.Design.ClientScriptItemCollection(new System.Web.UI.Design.ClientScriptItem[0]); }
		}

		/// <summary>
		/// The host's services, and Visual Studio's automation object, which the designers ask for by
		/// its class id (a service container takes only instances of the type it is asked for).
		/// </summary>
		private class HostServices : IServiceProvider
		{
			private readonly IServiceProvider services;
			internal HostServices(IServiceProvider services) { this.services = services; }
			public object GetService(Type type) { return type == VisualStudio.VsEnvironment.ServiceType ? VisualStudio.VsEnvironment.Instance : services.GetService(type); }
		}

		/// <summary>The property grid's context of a property being edited.</summary>
		private class PropertyContext : ITypeDescriptorContext
		{
			private readonly DesignHost host;
			internal PropertyContext(DesignHost host, object instance, PropertyDescriptor property) { this.host = host; Instance = instance; PropertyDescriptor = property; }
			public IContainer Container { get { return host.Host.Container; } }
			public object Instance { get; private set; }
			public PropertyDescriptor PropertyDescriptor { get; private set; }
			public object GetService(Type type) { return host.Host.GetService(type); }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
		}

		private class UIService : IUIService
		{
			private readonly DesignHost host;
			internal UIService(DesignHost host) { this.host = host; }
			public DialogResult ShowDialog(Form form) { return host.ShowDialog(form); }
			public System.Collections.IDictionary Styles { get { return new System.Collections.Hashtable(); } }
			public bool CanShowComponentEditor(object component) { return false; }
			public IWin32Window GetDialogOwnerWindow() { return null; }
			public void SetUIDirty() { }
			public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
			public void ShowError(string message) { Console.Error.WriteLine(message); }
			public void ShowError(Exception ex) { Console.Error.WriteLine(ex); }
			public void ShowError(Exception ex, string message) { Console.Error.WriteLine(message + ": " + ex); }
			public void ShowMessage(string message) { Console.WriteLine(message); }
			public void ShowMessage(string message, string caption) { Console.WriteLine(caption + ": " + message); }
			public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { Console.WriteLine(caption + ": " + message); return DialogResult.OK; }
			public bool ShowToolWindow(Guid toolWindow) { return false; }
		}
	}
}
