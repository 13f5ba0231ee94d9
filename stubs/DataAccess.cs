// Stand-in for the outside data access library whose connection strings provider interface the
// placeholder provider implements: only the members the provider uses.
using DevExpress.DataAccess.ConnectionParameters;
using System.Collections.Generic;
namespace DevExpress.DataAccess.ConnectionParameters {
	public abstract class DataConnectionParametersBase {
	}
}
namespace DevExpress.DataAccess.Web {
	public interface IDataSourceWizardConnectionStringsProvider {
		Dictionary<string, string> GetConnectionDescriptions();
		DataConnectionParametersBase GetDataConnectionParameters(string name);
	}
}
