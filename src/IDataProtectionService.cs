/*
 * Pairs Protect with Unprotect, which callers use to reverse it.
 */
namespace DevExpress.DashboardCommon.Native {
	public interface IDataProtectionService {
		string Protect(string value);
		string Unprotect(string value);
	}
}
