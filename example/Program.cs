/*
 * Runs the library's native helpers end to end and prints each result. A dashboard file is
 * converted to JSON and back, and a dashboard state is turned into a dictionary and restored from
 * a Hashtable. The localization resource sets are opened, page resources are registered, and the
 * placeholder connection strings provider is called.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Xml.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DashboardWeb.Native;
using Example;
using Newtonsoft.Json;

// Dashboard XML to the client's JSON, with connection strings protected, and back.
var dataProtection = new DataProtectionAdapter();
// Reads the dashboard path from the first argument; with no argument, args[0] throws
// IndexOutOfRangeException.
string json = DashboardJsonConverterInternal.XmlToJson(XDocument.Load(args[0]), dataProtection);
Console.WriteLine(json);
// The same adapter must undo the protection, because its ephemeral provider keeps its keys in
// memory for this process only.
Console.WriteLine(DashboardJsonConverterInternal.JsonToXml(json, dataProtection));

// A dashboard state to a dictionary, and a state restored from a Hashtable of that shape.
var helper = new DashboardStateExtensionsHelper();
var state = new DashboardState();
state.Parameters.Add(new DashboardParameterState() { Name = "Year", Value = 2024 });
var item = new DashboardItemState("chartDashboardItem1") { SelectedLayerIndex = 1, TabPageName = "Page 1" };
item.MasterFilterValues.Add(new object[] { "Beverages", 2024 });
item.DrillDownValues.Add("Beverages");
item.RangeFilterState = new RangeFilterState() { Selection = new RangeFilterSelection() { Minimum = 10, Maximum = 20 } };
state.Items.Add(item);
Console.WriteLine(JsonConvert.SerializeObject(helper.ConvertDashboardStateToDictionary(state)));
// Numbers are longs here, in the shape a JSON deserializer produces. The tests show
// SelectedLayerIndex 2L coming back as an int, while parameter and filter values keep their long
// type.
var serialized = new Hashtable() {
	{ "Parameters", new Hashtable() { { "Year", 2025L } } },
	{ "Items", new Hashtable() { { "gridDashboardItem1", new Hashtable() {
		{ "MasterFilterValues", new ArrayList() { new ArrayList() { "Seafood", 2025L } } },
		{ "DrillDownValues", new ArrayList() { "Seafood" } },
		{ "RangeFilterState", new Hashtable() { { "PeriodName", "Last Year" }, { "Selection", new Hashtable() { { "Minimum", 5L } } } } },
		{ "SelectedLayerIndex", 2L },
		{ "TabPageName", "Page 2" }
	} } } }
};
var restored = new DashboardState();
// Restore appends to the state it is given, which is why a fresh state is used.
helper.RestoreDashboardState(restored, serialized);
Console.WriteLine(JsonConvert.SerializeObject(helper.ConvertDashboardStateToDictionary(restored)));

// The localization resources, each opened through a ResourceManager.
foreach(var resource in LocalizationInitializerHelper.GetLocalizationResources()) {
	var resourceSet = new ResourceManager(resource.Key, resource.Value).GetResourceSet(CultureInfo.InvariantCulture, true, false);
	Console.WriteLine($"{resource.Key} in {resource.Value.GetName().Name}: {(resourceSet != null ? "opened" : "missing")}");
}

// Scripts and styles registered on a page, in dependency order.
var registrator = new PageResourcesRegistrator(new PageRegistration());
var page = new StringBuilder();
registrator.RegisterScripts(page, true);
// No custom themes were registered, so the tests show the library's own stylesheet for the scheme
// being written instead of a custom theme line.
registrator.RegisterCss(page, "light", true);
Console.Write(page);
Console.WriteLine(registrator.GetInitResourcesScript());
Console.WriteLine(registrator.GetSvgResourceString(typeof(PageRegistration), "Example.icons.svg"));

// The placeholder connection strings provider.
try {
	// The printed message begins with "A connection string provider is not configured."
	new ExceptionConnectionStringsProvider().GetConnectionDescriptions();
} catch(Exception e) {
	Console.WriteLine(e.Message);
}
