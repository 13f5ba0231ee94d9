/*
 * Registers the third-party script libraries and the jQuery UI styles on a page of any type.
 */
namespace DevExpress.DashboardWeb.Native {
	public interface IThirdPartyRegistrationUtils<T> {
		void RegisterJQueryScript(T page);
		void RegisterJQueryUIScript(T page);
		void RegisterJQueryUICss(T page);
		void RegisterKnockoutScript(T page);
		void RegisterJsZipScript(T page);
	}
}
