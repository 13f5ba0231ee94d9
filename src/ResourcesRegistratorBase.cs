/*
 * Registers scripts and stylesheets on a page of type T through three injected helpers.
 * Third-party libraries, DevExtreme and, when requested, rich-edit resources are registered first,
 * and the dashboard's own bundle comes last. Subclasses supply only the scripts-checker resource,
 * which is registered at the end of the third-party step.
 */
using System;
namespace DevExpress.DashboardWeb.Native {
	public abstract class ResourcesRegistratorBase<T> {
		private readonly IResourceManager<T> resourceManager;
		private readonly IRegistrationUtils<T> registrationUtils;
		private readonly IThirdPartyRegistrationUtils<T> thirdPartyRegistrationUtils;
		public ResourcesRegistratorBase(IResourceManager<T> resourceManager, IRegistrationUtils<T> registrationUtils, IThirdPartyRegistrationUtils<T> thirdPartyRegistrationUtils) {
			this.resourceManager = resourceManager;
			this.registrationUtils = registrationUtils;
			this.thirdPartyRegistrationUtils = thirdPartyRegistrationUtils;
		}
		/// <summary>
		/// When rich edit is requested, JsZip goes in before DevExtreme and the rich-edit script
		/// goes in after it.
		/// </summary>
		public void RegisterScripts(T page, bool registerClientRichEdit) {
			RegisterThirdPartyFrameworksScripts(page);
			if(registerClientRichEdit) {
				thirdPartyRegistrationUtils.RegisterJsZipScript(page);
			}
			RegisterDevExtremeScripts(page);
			if(registerClientRichEdit) {
				registrationUtils.RegisterClientRichEditScript(page);
			}
			// This resource is located through the open base type, whereas the DevExtreme calls
			// pass the concrete GetType().
			resourceManager.RegisterScriptResource(page, typeof(ResourcesRegistratorBase<>), "DevExpress.DashboardWeb.ClientResources.js.dx-dashboard.min.js");
		}
		public void RegisterCss(T page, string colorScheme, bool registerClientRichEdit) {
			thirdPartyRegistrationUtils.RegisterJQueryUICss(page);
			RegisterDevExtremeCss(page, colorScheme);
			if(registerClientRichEdit) {
				registrationUtils.RegisterClientRichEditCss(page);
			}
			// The bundled stylesheet is registered only when no custom theme is registered, so
			// "light" would give dx-dashboard.light.min.css.
			if(!resourceManager.TryRegisterDashboardCustomTheme(page, colorScheme)) {
				resourceManager.RegisterCssResource(page, typeof(ResourcesRegistratorBase<>), $"DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.{colorScheme}.min.css");
			}
			RegisterWidgetsTheme(page, colorScheme);
			// Contains is case-sensitive, so "dark" passes false and "light.compact" passes true.
			registrationUtils.RegisterAceEditorTheme(page, colorScheme.Contains("light"));
		}
		public void RegisterWidgetsTheme(T page, string colorScheme) {
		}
		public string GetInitResourcesScript() {
			return "DevExpress.Dashboard.ResourceManager.embedBundledResources();";
		}
		public string GetSvgResourceString(Type type, string svgResourceName) {
			string svgResource = registrationUtils.GetHtmlResource(type, svgResourceName);
			// Wrapping the SVG in a hidden div puts it into the page without displaying it.
			return $"<div style=\"display: none\">{svgResource}</div>";
		}
		/// <summary>
		/// Called last in RegisterThirdPartyFrameworksScripts, after the Ace editor scripts.
		/// </summary>
		protected abstract void RegisterScriptsCheckerResource(T page);
		protected void RegisterThirdPartyFrameworksScripts(T page) {
			thirdPartyRegistrationUtils.RegisterJQueryScript(page);
			thirdPartyRegistrationUtils.RegisterJQueryUIScript(page);
			thirdPartyRegistrationUtils.RegisterKnockoutScript(page);
			registrationUtils.RegisterGlobalizeScript(page);
			registrationUtils.RegisterAceEditorScript(page);
			registrationUtils.RegisterAceEditorJsonWorker(page);
			RegisterScriptsCheckerResource(page);
		}
		protected void RegisterDevExtremeScripts(T page) {
			registrationUtils.RegisterDevExtremeBaseScript(page, GetType());
			registrationUtils.RegisterDevExtremeWebWidgetsScript(page, GetType());
			registrationUtils.RegisterDevExtremeVizWidgetsScript(page, GetType());
			registrationUtils.RegisterDxDesignerScripts(page);
			registrationUtils.RegisterDxQueryBuilderScripts(page);
		}
		protected void RegisterDevExtremeCss(T page, string colorScheme) {
			registrationUtils.RegisterDevExtremeCss(page, GetType(), colorScheme);
			registrationUtils.RegisterDxDesignerCss(page, colorScheme);
			registrationUtils.RegisterDxQueryBuilderCss(page, colorScheme);
		}
	}
}
