using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Xml;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	//  A common class for managing client state.
	// 
	internal class ClientStateXmlParser
	{
		#region ProcessXmlData
        
		// this function executes recursively and parses the xml data passed in
		// and populates the object accordingly.

		internal static void ProcessXmlData( XmlNode node , object obj )
		{
			// if the node or obj is null then we should simply return.
			if ( node == null || obj == null )
				return;

			// In Tabs, we no longer keep all the top level tabs in the collection. However
			// the client state is storing before.
			// 
			if ( obj is IList )
			{
				// Each child element of a list node addresses one item by the number after its
				// first digit. For example "Tab12" gives index 12; a name with no digit is
				// ignored.
				foreach ( XmlNode curNode in node.ChildNodes )
				{
					string nodeName = curNode.Name;
					int i = -1, len = null == nodeName ? 0 : nodeName.Length;
					while ( ++i < len )
						if ( Char.IsDigit( nodeName, i ) )
							break;

					if ( i < len )
					{
						try
						{
							i = Convert.ToInt32( nodeName.Substring( i ) );
						}
						catch ( ArgumentException )
						{
							// A suffix that cannot be parsed becomes -1, and the range check below
							// then skips the node.
							i = -1;
						}
						catch ( FormatException )
						{
							i = -1;
						}

						// In Tabs, we no longer keep all the top level tabs in the collection. However
						// the client state is storing before.
						// 
						if ( obj is Tabs )
							i = ((Tabs)obj).ConvertTabIndexToCollectionIndex( i );

						// Indices outside the list, including -1 from a failed conversion, are
						// skipped silently.
						if ( i >= 0 && i < ((IList)obj).Count )
							ProcessXmlData( curNode, ((IList)obj)[i] );
					}
				}

				return;
			}



			// If the object has the attribute grab it and set the value.
			if ( node.Attributes != null )
			{
				foreach ( XmlAttribute attrib in node.Attributes )
				{
					// find the property thats bound for this attribute and 
					// set the value for it
					PropertyDescriptor prop = TypeDescriptor.GetProperties(obj).Find(attrib.Name, false );

					if ( prop != null )
					{						
						// Attribute values arrive URL-encoded and are decoded before conversion.
						object val = HttpUtility.UrlDecode( attrib.Value );

						// A property typed object receives the decoded string as is. Any other
						// property without a string converter is left unchanged.
						if ( prop.Converter.CanConvertFrom( typeof( string ) ) )
							val = prop.Converter.ConvertFromString( (string)val );
						else if ( prop.PropertyType != typeof( object ) )
						{
							// In case Can convert from string returns false, we'll just skip instead of setting
							// a string value directly.
							continue;
						}

						prop.SetValue( obj, val );
					}
				}
			}

			// iterate over all the child nodes and find the corresponding property value
			// in the object and call ProcessXmlData on it
			if ( node.ChildNodes != null )
			{
				foreach ( XmlNode childNode in node.ChildNodes )
				{
					// find the property thats bound for this attribute and 
					// set the value for it
					PropertyDescriptor prop = TypeDescriptor.GetProperties(obj).Find(childNode.Name, false );
					if ( prop != null )
					{
						// Recurses into the property's current value, so a property whose value is
						// null is skipped by the null check at the top.
						ProcessXmlData( childNode, prop.GetValue( obj ) );
					}
				}
			}
		}
		#endregion //ProcessXmlData		
	}
}
