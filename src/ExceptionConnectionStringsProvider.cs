/*
 * Placeholder connection string provider that throws when descriptions are requested and resolves
 * every name to no parameters.
 */
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Web;
using System;
using System.Collections.Generic;
namespace DevExpress.DashboardWeb.Native {
	public class ExceptionConnectionStringsProvider : IDataSourceWizardConnectionStringsProvider {
		public Dictionary<string, string> GetConnectionDescriptions() {
			throw new Exception("A connection string provider is not configured. See https://docs.vendor.example/Dashboard/118651 to allow end users use predefined connection strings.");
		}
		/// <summary>
		/// Returns null for any name.
		/// </summary>
		public DataConnectionParametersBase GetDataConnectionParameters(string name) {
			return null;
		}
	}
}
