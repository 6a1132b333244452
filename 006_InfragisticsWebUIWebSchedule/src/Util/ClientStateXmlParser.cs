using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace Infragistics.WebUI.WebSchedule.Util
{
	/// <summary>
	/// Applies the client state a control posted: each attribute of the node sets the property of
	/// that name on the object from its text, and each child node applies to the object that the
	/// property of its name holds.
	/// </summary>
	internal static class ClientStateXmlParser
	{
		internal static void ProcessXmlData(Control control, XmlNode node, object obj, bool children = true)
		{
			if (node == null || obj == null)
				return;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
			foreach (XmlAttribute attribute in node.Attributes)
			{
				PropertyDescriptor property = properties.Find(attribute.Name, true);
				if (property != null && !property.IsReadOnly && property.Converter.CanConvertFrom(typeof(string)))
					property.SetValue(obj, property.Converter.ConvertFromString(null, CultureInfo.InvariantCulture, HttpUtility.UrlDecode(attribute.Value)));
			}
			if (!children)
				return;
			foreach (XmlNode child in node.ChildNodes)
			{
				PropertyDescriptor property = properties.Find(child.Name, true);
				if (property != null)
					ProcessXmlData(control, child, property.GetValue(obj));
			}
		}
	}
}
