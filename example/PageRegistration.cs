/*
 * Records resource registration as text: every registration method appends one line naming a
 * script, stylesheet or theme to a StringBuilder that stands for the page, so the order of
 * registrations can be read back. PageRegistration implements all three registration interfaces.
 * PageResourcesRegistrator hands that one instance to the library base class, which chooses which
 * methods run and in what order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.DashboardWeb.Native;
namespace Example {
	/// <summary>
	/// The caller's side of registration for a page that is a StringBuilder: each registration adds a line naming it.
	/// </summary>
	public class PageRegistration : IResourceManager<StringBuilder>, IRegistrationUtils<StringBuilder>, IThirdPartyRegistrationUtils<StringBuilder> {
		/// <summary>
		/// Color schemes accepted as custom themes; the array is empty when the constructor gets no
		/// arguments, and then no scheme counts as custom.
		/// </summary>
		readonly string[] customThemes;
		public PageRegistration(params string[] customThemes) {
			this.customThemes = customThemes;
		}
		/// <summary>
		/// type.Name is the short name without namespace; for a generic type definition it carries
		/// the arity, as in ResourcesRegistratorBase`1.
		/// </summary>
		public void RegisterScriptResource(StringBuilder page, Type type, string resourceName) { page.AppendLine($"script {resourceName} ({type.Name})"); }
		public void RegisterCssResource(StringBuilder page, Type type, string resourceName) { page.AppendLine($"css {resourceName} ({type.Name})"); }
		public bool TryRegisterDashboardCustomTheme(StringBuilder page, string colorScheme) {
			// The match is exact and case-sensitive: with themes { "corporate.light" },
			// "corporate.light" writes a line and returns true, while "Corporate.Light" writes
			// nothing and returns false.
			if(!customThemes.Contains(colorScheme)) {
				return false;
			}
			page.AppendLine($"custom theme {colorScheme}");
			return true;
		}
		public void RegisterJQueryScript(StringBuilder page) { page.AppendLine("jquery"); }
		public void RegisterJQueryUIScript(StringBuilder page) { page.AppendLine("jquery-ui"); }
		public void RegisterJQueryUICss(StringBuilder page) { page.AppendLine("jquery-ui css"); }
		public void RegisterKnockoutScript(StringBuilder page) { page.AppendLine("knockout"); }
		public void RegisterJsZipScript(StringBuilder page) { page.AppendLine("jszip"); }
		public void RegisterGlobalizeScript(StringBuilder page) { page.AppendLine("globalize"); }
		public void RegisterAceEditorScript(StringBuilder page) { page.AppendLine("ace"); }
		public void RegisterAceEditorJsonWorker(StringBuilder page) { page.AppendLine("ace json worker"); }
		public void RegisterAceEditorTheme(StringBuilder page, bool isLightTheme) { page.AppendLine(isLightTheme ? "ace light theme" : "ace dark theme"); }
		public void RegisterDevExtremeBaseScript(StringBuilder page, Type type) { page.AppendLine($"widgets base ({type.Name})"); }
		public void RegisterDevExtremeWebWidgetsScript(StringBuilder page, Type type) { page.AppendLine($"web widgets ({type.Name})"); }
		public void RegisterDevExtremeVizWidgetsScript(StringBuilder page, Type type) { page.AppendLine($"viz widgets ({type.Name})"); }
		public void RegisterDevExtremeCss(StringBuilder page, Type type, string colorScheme) { page.AppendLine($"widgets css {colorScheme} ({type.Name})"); }
		public void RegisterDxDesignerScripts(StringBuilder page) { page.AppendLine("designer"); }
		public void RegisterDxDesignerCss(StringBuilder page, string colorScheme) { page.AppendLine($"designer css {colorScheme}"); }
		public void RegisterDxQueryBuilderScripts(StringBuilder page) { page.AppendLine("query builder"); }
		public void RegisterDxQueryBuilderCss(StringBuilder page, string colorScheme) { page.AppendLine($"query builder css {colorScheme}"); }
		public void RegisterClientRichEditScript(StringBuilder page) { page.AppendLine("rich edit"); }
		public void RegisterClientRichEditCss(StringBuilder page) { page.AppendLine("rich edit css"); }
		public string GetHtmlResource(Type type, string resourceName) {
			// Reads an embedded resource from the type's assembly to the end, and disposing the
			// reader also closes the stream. A name not found there gives a null stream, which the
			// StreamReader constructor rejects with an ArgumentNullException.
			using(var reader = new StreamReader(type.Assembly.GetManifestResourceStream(resourceName))) {
				return reader.ReadToEnd();
			}
		}
	}
	public class PageResourcesRegistrator : ResourcesRegistratorBase<StringBuilder> {
		/// <summary>
		/// The same PageRegistration fills all three interface roles the base constructor asks for,
		/// so every line lands in one StringBuilder.
		/// </summary>
		public PageResourcesRegistrator(PageRegistration registration) : base(registration, registration, registration) {
		}
		/// <summary>
		/// The tests show this line after the ace json worker line and before the widget scripts.
		/// </summary>
		protected override void RegisterScriptsCheckerResource(StringBuilder page) { page.AppendLine("scripts checker"); }
	}
}
