/*
 * Registers named scripts and styles on a page; the theme method reports whether it registered
 * anything.
 */
using System;
namespace DevExpress.DashboardWeb.Native {
	public interface IResourceManager<T> {
		void RegisterScriptResource(T page, Type type, string resourceName);
		void RegisterCssResource(T page, Type type, string resourceName);
		bool TryRegisterDashboardCustomTheme(T page, string colorScheme);
	}
}
