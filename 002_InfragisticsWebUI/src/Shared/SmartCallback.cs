/*
 * Parses an encoded XML request into one attribute table per page control and collects text that
 * those controls write into one framed response string. The constructor decodes the string, reads
 * each child element of the root, and registers a control only when the page finds one by the
 * element's id attribute. A registered control then asks for a writer, which attaches the
 * underlying StringWriter to that control's entry. EmitResponse must come after that writing,
 * because it reads each entry's StringWriter as it stands. GetStylesArray separately filters CSS
 * rules by a hexadecimal hash of a control's ClientID.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using System.Text;
using System.Web;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// SmartCallback
	/// </summary>
	public class SmartCallback
	{
		private Page page = null;
		/// <summary>
		/// Each entry is a Triplet: First is the control, Second is the decoded attribute table,
		/// and Third is the StringWriter, which stays null until a writer is requested. Entries
		/// follow the order of the XML elements.
		/// </summary>
		public ArrayList RegisteredControls = new ArrayList();
		
		/// <summary>
		/// SmartCallback
		/// </summary>
		/// <param name="querystring">string</param>
		private SmartCallback( string querystring, Page page )
		{
			this.page = page;
			// URL decoding runs before HTML entity decoding, using the system's default ANSI
			// encoding, and only then is the text parsed as XML.
			querystring	= HttpUtility.UrlDecode( querystring, System.Text.Encoding.Default );
			querystring = HttpUtility.HtmlDecode( querystring );
			ExtractContextValues( querystring );
		}

		/// <summary>
		/// CreateSmartCallback
		/// </summary>
		/// <param name="querystring">string</param>
		/// <param name="page">Page</param>
		/// <param name="control">WebControl</param>
		/// <returns>SmartCallback</returns>
		public static SmartCallback CreateSmartCallback( string querystring, Page page, WebControl control )
		{
			SmartCallback sc = new SmartCallback( querystring, page );
			// Only the first entry is compared. An empty list still returns the callback.
			if( sc.RegisteredControls.Count > 0 && ((Triplet)sc.RegisteredControls[0]).First != control )
			{
				return null;
			}
			return sc;
		}

		/// <summary>
		/// GetStylesArray
		/// </summary>
		/// <param name="control">Control</param>
		/// <returns>StringWriter</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static StringWriter GetStylesArray( Control control, WebAgent webAgent )
		{
			StringWriter stylesArray = new StringWriter(); 
			// For example, a hash of 2591 formats as "a1f", and any rule whose selector contains
			// "a1f" is kept.
			string lookingFor = string.Format( "{0:x}", control.ClientID.GetHashCode() );
			StringBuilder stylesBuilder = webAgent.GetStyleBlock();
			string styles = stylesBuilder != null ? stylesBuilder.ToString() : null;
			if( styles != null && styles.Length > 0 )
			{
				// For example, ".a1f{color:red}.b{x:y}" splits into ".a1f{color:red", ".b{x:y" and
				// a trailing "". The last piece has no '{' and is skipped, so the result is
				// "[['.a1f', 'color:red'],]".
				string[] rules = styles.Split( '}' );
				styles = "[";
				foreach ( string rule in rules )
				{
					string[] r = rule.Split( '{' );
					if ( r.Length > 1 && r[0].IndexOf( lookingFor ) > -1 )
					{
						styles += "['" + r[0] + "', '" + r[1] + "'],";
					}
				}
				styles += "]";
			}

			// When there is no style text, styles is null or empty and the second element is
			// written as "".
			stylesArray.Write( "['" + lookingFor + "', \"" + styles + "\"]" );

			return stylesArray;
		}

		/// <summary>
		/// RegisterControl
		/// </summary>
		/// <param name="control">WebControl</param>
		/// <param name="context">Hashtable</param>
		public void RegisterControl( WebControl control, Hashtable context )
		{
			RegisteredControls.Add( new Triplet( control, context, null ) );
		}

		/// <summary>
		/// ExtractContextValues
		/// </summary>
		/// <param name="queryString">string</param>
		private void ExtractContextValues( string queryString )
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, DTDs and external entities are not fetched while parsing.
			doc.XmlResolver = null;
			doc.LoadXml( queryString );
			// The string must begin directly with the root element, because each child of
			// FirstChild describes one control.
			XmlNode root = doc.FirstChild;
			foreach( XmlNode n in root.ChildNodes )
			{
				Hashtable hash = new Hashtable();
				foreach( XmlAttribute att in n.Attributes )
				{
					string s = att.Value;
					s = HttpUtility.UrlDecode( s, System.Text.Encoding.Default );
					s = HttpUtility.HtmlDecode( s );

					// thereotically this should fix encoding issues on
					// local web servers... 
					while( s.IndexOf("^^") != -1 )
					{
						// Every "^^" becomes an apostrophe, so "a^^b" becomes "a'b".
						s = s.Replace("^^","'");
					}
					hash.Add( att.Name, s );
				}
				if( page != null )
				{
					// Elements whose id matches no control are dropped. A found control that isn't
					// a WebControl makes the cast throw.
					WebControl control = (WebControl) page.FindControl( (string) hash["id"] );
					if ( control != null )
						RegisterControl( control, hash );
				}
			}
		}

		/// <summary>
		/// EmitResponse
		/// </summary>
		/// <returns>string</returns>
		public string EmitResponse()
		{
			StringWriter output = new StringWriter( CultureInfo.InvariantCulture );
			output.Write( "111 _ig_start[" );
			bool firstPass = true;

			// For example, the text "<b>\"x\"</b>\r\nz\n" is emitted as ["id","<b>^x^</b>zig_NL"].
			foreach( Triplet t in RegisteredControls )
			{
				if( !firstPass )
				{
					output.Write(",");
				} 
				firstPass = false;

				WebControl c = (WebControl) t.First;
				output.Write("[\"" + c.UniqueID +"\",\"" ); // id "html" "css"
				StringWriter sr = (StringWriter)t.Third;
				string s = "";

				if (sr != null)
				{
					s = sr.GetStringBuilder().ToString();
					// "\r\n" must be removed before the bare "\n" replacement, otherwise Windows
					// line breaks would also turn into the marker.
					s = s.Replace("\"", "^");
					s = s.Replace("\r\n", "");
					s = s.Replace("\n", "ig_NL");
				}
				output.Write( s );
				output.Write( "\"]" );
			}
			output.Write("]_ig_end");
			output.Flush();
			return output.GetStringBuilder().ToString();
		}

		/// <summary>
		/// GetXmlWriter
		/// </summary>
		/// <param name="control">WebControl</param>
		/// <returns>XmlTextWriter</returns>
		public XmlTextWriter GetXmlWriter( WebControl control )
		{
			if( control == null )
				throw new System.Exception("SmartCallback.GetXmlWriter must have a WebControl reference to associate with it.");
			StringWriter sw = new StringWriter( CultureInfo.InvariantCulture );
			XmlTextWriter writer = new XmlTextWriter( sw );
			// If the control isn't registered, the writer is still returned but its text never
			// reaches EmitResponse. Flush it before EmitResponse so buffered output reaches the
			// StringWriter.
			AddWriterToList( control, sw );
			return writer;
		}
		
		/// <summary>
		/// GetHtmlTextWriter
		/// </summary>
		/// <param name="control">WebControl</param>
		/// <returns>HtmlTextWriter</returns>
		public HtmlTextWriter GetHtmlTextWriter( WebControl control )
		{
			if( control == null )
				throw new System.Exception("SmartCallback.GetXmlWriter must have a WebControl reference to associate with it.");
			StringWriter sw = new StringWriter( CultureInfo.InvariantCulture );
			HtmlTextWriter writer = new HtmlTextWriter( sw );
			AddWriterToList( control, sw );
			return writer;
		}

		/// <summary>
		/// GetStringWriter
		/// </summary>
		/// <param name="control">WebControl</param>
		/// <returns>StringWriter</returns>
		public StringWriter GetStringWriter( WebControl control )
		{
			if( control == null )
				throw new System.Exception("SmartCallback.GetXmlWriter must have a WebControl reference to associate with it.");
			StringWriter sw = new StringWriter( CultureInfo.InvariantCulture );
			AddWriterToList( control, sw );
			return sw;
		}

		/// <summary>
		/// AddWriterToList
		/// </summary>
		/// <param name="control">WebControl</param>
		/// <param name="stringWriter">StringWriter</param>
		/// <returns>bool</returns>
		private bool AddWriterToList( WebControl control, StringWriter stringWriter )
		{
			foreach( Triplet t in RegisteredControls )
			{
				WebControl c = (WebControl)t.First;
				if( c == control )
				{
					// Asking again replaces the earlier writer, so only the last writer's text is
					// emitted. Only the first matching entry is updated.
					t.Third = stringWriter;
					return true;
				}
			}
			return false;
		}
	}
}
