// A stand-in for the licensing library, written from the wrapper's calls: the reading of server
// results and settings files, both XML elements with one child per property.
namespace QlmLicenseLib {
	using System;
	using System.Globalization;
	using System.Reflection;
	using System.Xml;
	using System.Xml.Linq;

	static class XmlProperties {
		/// <summary>
		/// Sets each public settable property of target that a child element of root names; other
		/// elements are skipped.
		/// </summary>
		public static void Fill(object target, XElement root) {
			foreach (XElement element in root.Elements()) {
				PropertyInfo property = target.GetType().GetProperty(element.Name.LocalName);
				if (property == null || property.GetSetMethod() == null) continue;
				Type type = property.PropertyType;
				property.SetValue(target, type.IsEnum ? Enum.Parse(type, element.Value) : Convert.ChangeType(element.Value, type, CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Fills target from the XML text results. Returns false, with the parse error in message,
		/// when results is not XML.
		/// </summary>
		public static bool Parse(object target, string results, ref string message) {
			try {
				Fill(target, XElement.Parse(results));
				return true;
			} catch (XmlException e) {
				message = e.Message;
				return false;
			}
		}
	}
}
