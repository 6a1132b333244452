/*
 * Declares late-bound COM views of an HTML DOM node and of an HTML document, so managed code can
 * walk and edit the node tree and reach the document's script object without a type library. Both
 * are internal and exposed as IDispatch.
 */
using System;
using System.Runtime.InteropServices;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// With an IDispatch interface each call is bound by member name, so a renamed member still
	/// compiles but fails when called.
	/// </summary>
	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("3050f5da-98b5-11cf-bb82-00aa00bdce0b")]
	internal interface IHTMLDOMNode 
	{
		int nodeType{ get; }
		IHTMLDOMNode parentNode{ get; }
		bool hasChildNodes ();
		/// <summary>
		/// childNodes and attributes come back as plain objects, left for the caller to cast or
		/// call late-bound.
		/// </summary>
		object childNodes{ get; }
		object attributes{ get; }
		IHTMLDOMNode insertBefore (IHTMLDOMNode newChild, object refChild);
		IHTMLDOMNode removeChild (IHTMLDOMNode oldChild);
		IHTMLDOMNode replaceChild (IHTMLDOMNode newChild, IHTMLDOMNode oldChild);
		IHTMLDOMNode cloneNode (bool fDeep);
		IHTMLDOMNode removeNode (bool fDeep);
		IHTMLDOMNode swapNode (IHTMLDOMNode otherNode);
		IHTMLDOMNode replaceNode (IHTMLDOMNode replacement);
		IHTMLDOMNode appendChild (IHTMLDOMNode newChild);
		string nodeName{ get; }
		object nodeValue{ get; set; }
		IHTMLDOMNode firstChild{ get; }
		IHTMLDOMNode lastChild{ get; }
		IHTMLDOMNode previousSibling{ get; }
		IHTMLDOMNode nextSibling{ get; }
        
	}

	/// <summary>
	/// Declared as IDispatch, so Script is bound by name at call time rather than by slot in a
	/// vtable.
	/// </summary>
	[ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
	internal interface IHTMLDocument 
	{
        /// <summary>
        /// Retrieves the Iscript.
        /// </summary>
        object Script { [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
