/*
 * Registers resources for the dashboard's own client parts, generic over the page type. These
 * cover globalize, the ace editor with its JSON worker and light or dark theme, widget scripts and
 * styles, the designer, the query builder and rich edit. GetHtmlResource returns text instead of
 * writing to a page.
 */
using System;
namespace DevExpress.DashboardWeb.Native {
	public interface IRegistrationUtils<T> {
		void RegisterGlobalizeScript(T page);
		void RegisterAceEditorScript(T page);
		void RegisterAceEditorJsonWorker(T page);
		void RegisterAceEditorTheme(T page, bool isLightTheme);
		void RegisterDevExtremeBaseScript(T page, Type type);
		void RegisterDevExtremeWebWidgetsScript(T page, Type type);
		void RegisterDevExtremeVizWidgetsScript(T page, Type type);
		void RegisterDevExtremeCss(T page, Type type, string colorScheme);
		void RegisterDxDesignerScripts(T page);
		void RegisterDxDesignerCss(T page, string colorScheme);
		void RegisterDxQueryBuilderScripts(T page);
		void RegisterDxQueryBuilderCss(T page, string colorScheme);
		void RegisterClientRichEditScript(T page);
		void RegisterClientRichEditCss(T page);
		string GetHtmlResource(Type type, string resourceName);
	}
}
