/*
 * Checks the JSON converter round trip on a small dashboard. The raw connection string must be
 * absent from the JSON, the protected value must unprotect to it, the input must stay unchanged,
 * and converting back must give the original XML.
 */
using System.Xml.Linq;
using DevExpress.DashboardWeb.Native;
using Example;
using Xunit;
namespace Dashboard.Tests {
	public class DashboardJsonConverterTests {
		[Fact]
		public void XmlToJsonProtectsConnectionStringsAndJsonToXmlRestoresThem() {
			const string connectionString = "Data Source=localhost;Initial Catalog=Sales";
			var dashboard = XDocument.Parse($"<Dashboard><Title Text=\"Sales\" /><DataSources><SqlDataSource Name=\"Sales\"><Connection Name=\"sales\" ConnectionString=\"{connectionString}\" /></SqlDataSource></DataSources><Items><Grid Name=\"Orders\" /><Chart Name=\"Revenue\" /></Items></Dashboard>");
			// A deep copy taken before conversion, kept to compare against later.
			var original = new XDocument(dashboard);
			var dataProtection = new DataProtectionAdapter();
			string json = DashboardJsonConverterInternal.XmlToJson(dashboard, dataProtection);
			Assert.DoesNotContain(connectionString, json);
			// The root element is left out of the path, and the attribute carries the @ prefix
			// that SerializeXNode uses.
			string protectedValue = Newtonsoft.Json.Linq.JObject.Parse(json).SelectToken("DataSources.SqlDataSource.Connection.@ConnectionString").ToString();
			Assert.Equal(connectionString, dataProtection.Unprotect(protectedValue));
			Assert.True(XNode.DeepEquals(original, dashboard));
			Assert.True(XNode.DeepEquals(original, DashboardJsonConverterInternal.JsonToXml(json, dataProtection)));
		}
	}
}
