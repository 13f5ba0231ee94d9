/*
 * Lists the embedded resource bundles for localization, keyed by resource base name, each mapped
 * to the assembly that holds it.
 */
using DevExpress.DashboardCommon;
using System.Collections.Generic;
using System.Reflection;
namespace DevExpress.DashboardWeb.Native {
	public static class LocalizationInitializerHelper {
		public static Dictionary<string, Assembly> GetLocalizationResources() {
			var resources = new Dictionary<string, Assembly>();
			var type = typeof(DevExpress.DashboardCommon.ResFinder);
			// Both names take the namespace of the common library's ResFinder type as their
			// prefix.
			resources.Add(type.Namespace + ".LocalizationRes", type.Assembly);
			resources.Add(type.Namespace + ".PropertyNamesRes", type.Assembly);
			var widgetsType = typeof(DevExpress.DashboardWeb.ResFinder);
			resources.Add(widgetsType.Namespace + ".ResFiles.WebDashboardDesigner", widgetsType.Assembly);
			return resources;
		}
	}
}
