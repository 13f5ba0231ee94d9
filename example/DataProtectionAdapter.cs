using DevExpress.DashboardCommon.Native;
using Microsoft.AspNetCore.DataProtection;
namespace Example {
	/// <summary>
	/// The caller's data protection service: one protector for both directions.
	/// </summary>
	public class DataProtectionAdapter : IDataProtectionService {
		readonly IDataProtector protector = new EphemeralDataProtectionProvider().CreateProtector("Dashboard.ConnectionStrings");
		public string Protect(string value) { return protector.Protect(value); }
		public string Unprotect(string value) { return protector.Unprotect(value); }
	}
}
