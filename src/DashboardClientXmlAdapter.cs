/*
 * Rewrites dashboard XML in place so that each data source connection string is protected before
 * it goes out and unprotected when it comes back. One loop serves both directions.
 */
using System;
using System.Xml.Linq;
using DevExpress.DashboardCommon.Native;
namespace DevExpress.DashboardWeb.Native {
	public static class DashboardClientXmlAdapter {
		public static XElement GetDashboardRootElement(XDocument dashboardDocument) {
			return dashboardDocument.Root;
		}
		/// <summary>
		/// Protects the connection strings of the data sources' connections, so the client never sees a raw one.
		/// </summary>
		public static void PatchDashboardXML(XElement dashboard, IDataProtectionService dataProtectionService) {
			ReplaceConnectionStrings(dashboard, dataProtectionService.Protect);
		}
		public static void UnpatchDashboardXML(XElement dashboard, IDataProtectionService dataProtectionService) {
			ReplaceConnectionStrings(dashboard, dataProtectionService.Unprotect);
		}
		static void ReplaceConnectionStrings(XElement dashboard, Func<string, string> replace) {
			// Descendants skips the element itself and matches only Connection elements with no
			// namespace. Connections without a ConnectionString attribute are passed over, and
			// patching twice protects twice.
			foreach(XAttribute connectionString in dashboard.Descendants("Connection").Attributes("ConnectionString")) {
				connectionString.Value = replace(connectionString.Value);
			}
		}
	}
}
