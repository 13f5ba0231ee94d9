/*
 * Checks page resource registration by reading the lines PageRegistration writes. The tests cover
 * script order with and without rich edit, the choice between a custom theme and the built-in
 * stylesheet, and the hidden wrapper around SVG. They also cover the localization resource sets
 * and the placeholder connection strings provider.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using DevExpress.DashboardWeb.Native;
using Example;
using Xunit;
namespace Dashboard.Tests {
	public class ResourcesTests {
		const string bundle = "DevExpress.DashboardWeb.ClientResources.js.dx-dashboard.min.js";
		static string[] Register(Action<PageResourcesRegistrator, StringBuilder> register, params string[] customThemes) {
			var page = new StringBuilder();
			register(new PageResourcesRegistrator(new PageRegistration(customThemes)), page);
			// AppendLine ends each entry with Environment.NewLine, so splitting on it and removing
			// empty entries gives one string per registration.
			return page.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		}
		[Fact]
		public void RegisterScriptsInDependencyOrder() {
			string[] frameworks = { "jquery", "jquery-ui", "knockout", "globalize", "ace", "ace json worker", "scripts checker" };
			string[] widgets = { "widgets base (PageResourcesRegistrator)", "web widgets (PageResourcesRegistrator)", "viz widgets (PageResourcesRegistrator)", "designer", "query builder" };
			// The bundle is registered against the generic base type, whose Name includes the
			// arity suffix.
			string bundleLine = $"script {bundle} (ResourcesRegistratorBase`1)";
			Assert.Equal(frameworks.Concat(widgets).Append(bundleLine), Register((registrator, page) => registrator.RegisterScripts(page, false)));
			// Passing true adds jszip right after the scripts checker and rich edit just before
			// the bundle.
			Assert.Equal(frameworks.Append("jszip").Concat(widgets).Append("rich edit").Append(bundleLine), Register((registrator, page) => registrator.RegisterScripts(page, true)));
			Assert.NotNull(typeof(ResourcesRegistratorBase<>).Assembly.GetManifestResourceStream(bundle));
		}
		[Fact]
		public void RegisterCssPrefersCustomThemeAndPicksEditorTheme() {
			// With no custom themes, the built-in dark stylesheet follows the rich edit css line,
			// and ace gets its dark theme.
			Assert.Equal(new[] { "jquery-ui css", "widgets css dark (PageResourcesRegistrator)", "designer css dark", "query builder css dark", "rich edit css", "css DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.dark.min.css (ResourcesRegistratorBase`1)", "ace dark theme" },
				Register((registrator, page) => registrator.RegisterCss(page, "dark", true)));
			// When the scheme is a registered custom theme, its line replaces the built-in
			// stylesheet; passing false means no rich edit css line is written.
			Assert.Equal(new[] { "jquery-ui css", "widgets css corporate.light (PageResourcesRegistrator)", "designer css corporate.light", "query builder css corporate.light", "custom theme corporate.light", "ace light theme" },
				Register((registrator, page) => registrator.RegisterCss(page, "corporate.light", false), "corporate.light"));
			Assert.NotNull(typeof(ResourcesRegistratorBase<>).Assembly.GetManifestResourceStream("DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.light.min.css"));
		}
		[Fact]
		public void SvgResourceIsWrappedInHiddenDiv() {
			var registration = new PageRegistration();
			string svg = registration.GetHtmlResource(typeof(PageRegistration), "Example.icons.svg");
			// The SVG text is the embedded resource read through GetHtmlResource, wrapped in a
			// hidden div.
			Assert.Equal($"<div style=\"display: none\">{svg}</div>", new PageResourcesRegistrator(registration).GetSvgResourceString(typeof(PageRegistration), "Example.icons.svg"));
		}
		[Fact]
		public void LocalizationResourcesOpen() {
			var resources = LocalizationInitializerHelper.GetLocalizationResources();
			Assert.Equal(new[] { "DevExpress.DashboardCommon.LocalizationRes", "DevExpress.DashboardCommon.PropertyNamesRes", "DevExpress.DashboardWeb.ResFiles.WebDashboardDesigner" }, resources.Keys);
			foreach(var resource in resources) {
				Assert.NotNull(new ResourceManager(resource.Key, resource.Value).GetResourceSet(CultureInfo.InvariantCulture, true, false));
			}
		}
		[Fact]
		public void PlaceholderConnectionStringsProvider() {
			var provider = new ExceptionConnectionStringsProvider();
			// GetConnectionDescriptions throws a plain Exception, while
			// GetDataConnectionParameters returns null.
			Assert.StartsWith("A connection string provider is not configured.", Assert.Throws<Exception>(() => provider.GetConnectionDescriptions()).Message);
			Assert.Null(provider.GetDataConnectionParameters("salesConnection"));
		}
	}
}
