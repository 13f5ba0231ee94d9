/*
 * Declares an empty class with no members or state, in DashboardWeb.
 */
namespace DevExpress.DashboardWeb {
	public class ResFinder {
	}
}
