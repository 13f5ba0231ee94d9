/*
 * Pins down how DashboardStateExtensionsHelper maps state to and from dictionaries. The tests
 * cover which fields are written or left out, the key order, what is shared by reference, and how
 * values read from Hashtables are typed and appended.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DashboardWeb.Native;
using Xunit;
namespace Dashboard.Tests {
	public class DashboardStateTests {
		readonly DashboardStateExtensionsHelper helper = new DashboardStateExtensionsHelper();
		[Fact]
		public void ConvertWritesSetFieldsAndLeavesOutEmptyOnes() {
			// An empty state gives an empty dictionary, so Parameters and Items are both left out
			// when their lists are empty.
			Assert.Empty(helper.ConvertDashboardStateToDictionary(new DashboardState()));
			var state = new DashboardState();
			state.Parameters.Add(new DashboardParameterState() { Name = "Year", Value = 2024 });
			var selection = new RangeFilterSelection() { Minimum = 1 };
			var full = new DashboardItemState("grid") { SelectedLayerIndex = 2, TabPageName = "Page 1", RangeFilterState = new RangeFilterState() { PeriodName = "Last Year", Selection = selection } };
			full.MasterFilterValues.Add(new object[] { "Beverages", 1 });
			full.DrillDownValues.Add("Beverages");
			state.Items.Add(full);
			// The chart has an empty range filter, layer 0, no tab page and no drill-down. Of its
			// fields only MasterFilterValues is written, even though that list is empty too.
			state.Items.Add(new DashboardItemState("chart") { RangeFilterState = new RangeFilterState() { Selection = new RangeFilterSelection() } });
			var result = helper.ConvertDashboardStateToDictionary(state);
			Assert.Equal(new Dictionary<string, object>() { { "Year", 2024 } }, (Dictionary<string, object>)result["Parameters"]);
			var items = (Dictionary<string, Dictionary<string, object>>)result["Items"];
			Assert.Equal(new[] { "MasterFilterValues", "DrillDownValues", "RangeFilterState", "SelectedLayerIndex", "TabPageName" }, items["grid"].Keys);
			// The lists are placed in the dictionary by reference, not copied.
			Assert.Same(full.MasterFilterValues, items["grid"]["MasterFilterValues"]);
			Assert.Same(full.DrillDownValues, items["grid"]["DrillDownValues"]);
			// Selection goes in as the object itself, not as a nested dictionary.
			Assert.Equal(new Dictionary<string, object>() { { "PeriodName", "Last Year" }, { "Selection", selection } }, (Dictionary<string, object>)items["grid"]["RangeFilterState"]);
			Assert.Equal(2, items["grid"]["SelectedLayerIndex"]);
			Assert.Equal("Page 1", items["grid"]["TabPageName"]);
			Assert.Equal(new[] { "MasterFilterValues" }, items["chart"].Keys);
		}
		[Fact]
		public void RestoreAppendsEveryFieldFromHashtable() {
			var state = new DashboardState();
			// Existing parameters and items stay; restored ones are appended after them.
			state.Parameters.Add(new DashboardParameterState() { Name = "Region" });
			state.Items.Add(new DashboardItemState("pivot"));
			helper.RestoreDashboardState(state, new Hashtable() {
				{ "Parameters", new Hashtable() { { "Year", 2025L } } },
				{ "Items", new Hashtable() {
					{ "grid", new Hashtable() {
						{ "MasterFilterValues", new ArrayList() { new ArrayList() { "Seafood", 1L } } },
						{ "DrillDownValues", new ArrayList() { "Seafood" } },
						{ "RangeFilterState", new Hashtable() { { "PeriodName", "Last Year" }, { "Selection", new Hashtable() { { "Minimum", 5L } } } } },
						{ "SelectedLayerIndex", 2L },
						{ "TabPageName", "Page 2" } } },
					{ "chart", new Hashtable() } } }
			});
			Assert.Equal(new[] { "Region", "Year" }, state.Parameters.Select(parameter => parameter.Name));
			Assert.Equal(2025L, state.Parameters[1].Value);
			Assert.Equal(3, state.Items.Count);
			var grid = state.Items.Single(item => item.ItemName == "grid");
			// A nested ArrayList becomes an object[], and the 1L inside stays a long.
			Assert.Equal(new object[] { "Seafood", 1L }, Assert.Single(grid.MasterFilterValues));
			Assert.Equal(new object[] { "Seafood" }, grid.DrillDownValues);
			Assert.Equal("Last Year", grid.RangeFilterState.PeriodName);
			Assert.Equal(5L, grid.RangeFilterState.Selection.Minimum);
			Assert.Null(grid.RangeFilterState.Selection.Maximum);
			// SelectedLayerIndex 2L becomes the int 2, unlike the other numbers.
			Assert.Equal(2, grid.SelectedLayerIndex);
			Assert.Equal("Page 2", grid.TabPageName);
			// An item Hashtable without MasterFilterValues leaves that list null rather than
			// empty.
			Assert.Null(state.Items.Single(item => item.ItemName == "chart").MasterFilterValues);
		}
	}
}
