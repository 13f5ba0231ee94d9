using System.Xml.Linq;
using Newtonsoft.Json;
namespace DevExpress.DashboardWeb.Native {
	public static class JsonHelper {
		/// <summary>
		/// The JSON root object stands for the element itself: its properties are the element's attributes and children.
		/// </summary>
		public static string XmlToJson(XElement element) {
			return JsonConvert.SerializeXNode(element, Formatting.None, true);
		}
		public static XElement JsonToXml(string json) {
			return JsonConvert.DeserializeXNode(json, "Dashboard").Root;
		}
	}
}
