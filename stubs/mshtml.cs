// Stand-in for the browser's HTML document interop library (mshtml): the element and document
// interfaces that the designers cast the design-time element to.
namespace mshtml
{
	public interface IHTMLElement
	{
		string tagName { get; }
		IHTMLElement parentElement { get; }
		object document { get; }
		object children { get; }
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
	}

	public interface IHTMLDocument2
	{
		IHTMLElement CreateElement(string eTag);
	}
}
