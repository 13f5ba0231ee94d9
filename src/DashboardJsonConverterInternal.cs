/*
 * Converts dashboard definitions between XML and JSON. Going to JSON, the XML is first mapped to
 * its internal form, copied and patched through the data protection service, then serialized.
 * Coming back, the parsed JSON may be narrowed to a named child element, is unpatched, and its
 * root is renamed to "Dashboard".
 */
using System.Xml.Linq;
using DevExpress.DashboardCommon.Native;
namespace DevExpress.DashboardWeb.Native
{
	public static class DashboardJsonConverterInternal
	{
		public static string XmlToJson(XDocument dashboardDocument, IDataProtectionService dataProtectionService)
		{
			return XmlToJsonDirect(DashboardStorageService.ExternalToInternalRepresentation(dashboardDocument), dataProtectionService);
		}
		public static XDocument JsonToXml(string json, IDataProtectionService dataProtectionService)
		{
			return JsonToXml(json, null, dataProtectionService);
		}
		internal static string XmlToJsonDirect(XDocument dashboardDocument, IDataProtectionService dataProtectionService)
		{
			// The XDocument copy constructor deep-copies, so patching never alters the caller's
			// document.
			XElement element = DashboardClientXmlAdapter.GetDashboardRootElement(new XDocument(dashboardDocument));
			DashboardClientXmlAdapter.PatchDashboardXML(element, dataProtectionService);
			return JsonHelper.XmlToJson(element);
		}
		internal static XDocument JsonToXml(string json, string dashboardElementName, IDataProtectionService dataProtectionService)
		{
			XElement result = JsonHelper.JsonToXml(json);
			if(dashboardElementName != null)
				result = result.Element(dashboardElementName);
			DashboardClientXmlAdapter.UnpatchDashboardXML(result, dataProtectionService);
			// Whatever root name the JSON produced, the result's root is always "Dashboard".
			result.Name = "Dashboard";
			return new XDocument(result);
		}
	}
}
