using System.Xml.Linq;
namespace DevExpress.DashboardCommon.Native {
	public static class DashboardStorageService {
		/// <summary>
		/// The stored XML is the one representation this library reads, so the document is returned as it is.
		/// </summary>
		public static XDocument ExternalToInternalRepresentation(XDocument dashboardDocument) {
			return dashboardDocument;
		}
	}
}
