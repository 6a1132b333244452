using System.Collections;
using System.Web.UI;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.Shared.Render
{
	/// <summary>
	/// A node of the tree of rendering elements: the element it holds, its parent and its children.
	/// </summary>
	public interface IUIHierarchyNode
	{
		UIElement Node { get; }
		IUIHierarchyNode ParentNode { get; }
		IUIHierarchyNode NextSibling { get; }
		bool HasChildNodes { get; }
		IUIHierarchyNodeList ChildNodes { get; }
	}

	/// <summary>
	/// The children of a node, in the order they were appended.
	/// </summary>
	public interface IUIHierarchyNodeList : IEnumerable
	{
		int Count { get; }
		IUIHierarchyNode this[int index] { get; }
	}

	/// <summary>
	/// Joins nodes into a tree.
	/// </summary>
	public interface IUIHierarchyBuilder
	{
		void AppendChild(IUIHierarchyNode parent, IUIHierarchyNode child);
	}

	/// <summary>
	/// Gives the rendering elements the builder of their tree.
	/// </summary>
	public class UIImplementation
	{
		private static readonly IUIHierarchyBuilder builder = new UIHierarchyNode.Builder();

		public IUIHierarchyBuilder GetHierarchyBuilder()
		{
			return builder;
		}
	}

	internal class UIHierarchyNode : IUIHierarchyNode, IUIHierarchyNodeList
	{
		private readonly UIElement node;
		private UIHierarchyNode parent;
		private readonly ArrayList children = new ArrayList();

		internal UIHierarchyNode(UIElement node)
		{
			this.node = node;
		}

		public UIElement Node { get { return node; } }
		public IUIHierarchyNode ParentNode { get { return parent; } }
		public bool HasChildNodes { get { return children.Count > 0; } }
		public IUIHierarchyNodeList ChildNodes { get { return this; } }

		public IUIHierarchyNode NextSibling
		{
			get
			{
				if (parent == null)
					return null;
				int index = parent.children.IndexOf(this) + 1;
				return index < parent.children.Count ? (IUIHierarchyNode)parent.children[index] : null;
			}
		}

		int IUIHierarchyNodeList.Count { get { return children.Count; } }
		IUIHierarchyNode IUIHierarchyNodeList.this[int index] { get { return (IUIHierarchyNode)children[index]; } }
		IEnumerator IEnumerable.GetEnumerator() { return children.GetEnumerator(); }

		internal class Builder : IUIHierarchyBuilder
		{
			public void AppendChild(IUIHierarchyNode parent, IUIHierarchyNode child)
			{
				UIHierarchyNode p = (UIHierarchyNode)parent, c = (UIHierarchyNode)child;
				if (c.parent != null)
					c.parent.children.Remove(c);
				c.parent = p;
				p.children.Add(c);
			}
		}
	}

	/// <summary>
	/// An element of a rendered control: it knows the object it shows (its target), sits in a tree
	/// of elements and renders itself and, by default, its children.
	/// </summary>
	public abstract class UIElement
	{
		private static readonly UIImplementation implementation = new UIImplementation();

		private readonly object target;
		protected IUIHierarchyNode container;
		private SmartRenderer renderer;
		private ChildElements children;

		protected UIElement(object target)
		{
			this.target = target;
			this.container = new UIHierarchyNode(this);
		}

		protected UIElement(object target, out IUIHierarchyNode node) : this(target)
		{
			node = this.container;
		}

		public object Target { get { return target; } }

		public IUIHierarchyNode Container { get { return container; } }

		protected UIImplementation Implementation { get { return implementation; } }

		/// <summary>
		/// The child elements; adding one appends its node to this element's node.
		/// </summary>
		public ChildElements Children
		{
			get
			{
				if (children == null)
					children = new ChildElements(this);
				return children;
			}
		}

		public UIElement ChildNode(int index)
		{
			return container.ChildNodes[index].Node;
		}

		/// <summary>
		/// The renderer whose styles this element and its children write.
		/// </summary>
		internal SmartRenderer Renderer
		{
			get
			{
				for (IUIHierarchyNode n = container; n != null; n = n.ParentNode)
					if (n.Node.renderer != null)
						return n.Node.renderer;
				return null;
			}
		}

		protected internal void InitializeRenderer(SmartRenderer renderer)
		{
			this.renderer = renderer;
		}

		public virtual void Render(HtmlTextWriter sink)
		{
			foreach (IUIHierarchyNode child in container.ChildNodes)
			{
				if (ShouldRenderChild(child.Node))
				{
					child.Node.Render(sink);
					PostRenderChild(sink, child.Node);
				}
			}
		}

		protected virtual bool ShouldRenderChild(UIElement child)
		{
			return child != null;
		}

		protected virtual void PostRenderChild(HtmlTextWriter sink, UIElement child)
		{
		}

		/// <summary>
		/// Adds the attributes of the style to the next tag: its classes and its own values.
		/// </summary>
		protected void RenderStyle(HtmlTextWriter sink, Style style)
		{
			SmartRenderer.RenderStyle(Renderer, sink, style);
		}

		/// <summary>
		/// Adds the attributes of the renderer's structure style of that name to the next tag.
		/// </summary>
		protected void RenderStyle(HtmlTextWriter sink, string structureName)
		{
			SmartRenderer r = Renderer;
			if (r != null)
				RenderStyle(sink, r.Structures[structureName] as Style);
		}

		/// <summary>
		/// A new style holding the first style with the second laid over it.
		/// </summary>
		protected Style AppendStyle(Style style, Style over)
		{
			return SmartRenderer.AppendStyles(style, over);
		}

		/// <summary>
		/// A new style holding the style with the CSS class added.
		/// </summary>
		protected Style AppendStyle(Style style, string cssClass)
		{
			Style over = new Style();
			over.CssClass = cssClass;
			return AppendStyle(style, over);
		}

		/// <summary>
		/// The child elements of an element, by index.
		/// </summary>
		public class ChildElements : IEnumerable
		{
			private readonly UIElement owner;

			internal ChildElements(UIElement owner)
			{
				this.owner = owner;
			}

			public int Count { get { return owner.container.ChildNodes.Count; } }

			public UIElement this[int index] { get { return owner.ChildNode(index); } }

			public IEnumerator GetEnumerator()
			{
				foreach (IUIHierarchyNode node in owner.container.ChildNodes)
					yield return node.Node;
			}

			public void Add(UIElement child)
			{
				implementation.GetHierarchyBuilder().AppendChild(owner.container, child.container);
			}
		}
	}
}
