/*
 * Declares an empty class with no members or state.
 */
namespace DevExpress.DashboardCommon {
	public class ResFinder {
	}
}
