/*
 * Turns a DashboardState into nested dictionaries and rebuilds one from nested Hashtables.
 * Serializing leaves out empty or default parts, so a state with nothing set yields an empty
 * dictionary. Restoring uses the same key names and casts each level to Hashtable and each value
 * list to ArrayList.
 */
using DevExpress.DashboardCommon;
using DevExpress.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.DashboardWeb.Native {
	public class DashboardStateExtensionsHelper {
		const string jsonParameters = "Parameters",
			jsonItems = "Items";
		public Dictionary<string, object> ConvertDashboardStateToDictionary(DashboardState dashboardState) {
			var result = new Dictionary<string, object>();
			if(dashboardState.Parameters != null) {
				// ToDictionary throws on duplicate parameter names, and likewise below on
				// duplicate item names.
				var parameters = dashboardState.Parameters.ToDictionary(parameter => parameter.Name, parameter => parameter.Value);
				if(parameters.Count() > 0) {
					result[jsonParameters] = parameters;
				}
			}
			if(dashboardState.Items != null) {
				var items = dashboardState.Items.ToDictionary(itemState => itemState.ItemName, itemState => {
					var itemDictionary = new Dictionary<string, object>();
					if(itemState.MasterFilterValues != null) {
						itemDictionary.Add("MasterFilterValues", itemState.MasterFilterValues);
					}
					// An empty master filter list is still written, unlike an empty drill-down
					// list, so it survives a round trip.
					if(itemState.DrillDownValues != null && itemState.DrillDownValues.Count() > 0) {
						itemDictionary.Add("DrillDownValues", itemState.DrillDownValues);
					}
					if(itemState.RangeFilterState != null && !itemState.RangeFilterState.IsEmpty) {
						Dictionary<string, object> rangeFilterDictionary = new Dictionary<string, object>();
						if(!string.IsNullOrEmpty(itemState.RangeFilterState.PeriodName)) {
							rangeFilterDictionary.Add("PeriodName", itemState.RangeFilterState.PeriodName);
						}
						if(itemState.RangeFilterState.Selection != null && !itemState.RangeFilterState.Selection.IsEmpty) {
							rangeFilterDictionary.Add("Selection", itemState.RangeFilterState.Selection);
						}
						itemDictionary.Add("RangeFilterState", rangeFilterDictionary);
					}
					// Zero counts as the default and is omitted, and restoring leaves the index
					// untouched when the key is absent.
					if(itemState.SelectedLayerIndex != 0) {
						itemDictionary.Add("SelectedLayerIndex", itemState.SelectedLayerIndex);
					}
					if(!string.IsNullOrEmpty(itemState.TabPageName)) {
						itemDictionary.Add("TabPageName", itemState.TabPageName);
					}
					return itemDictionary;
				});
				if(items.Count() > 0) {
					result[jsonItems] = items;
				}
			}
			return result;
		}
		/// <summary>
		/// Entries are appended to the existing Parameters and Items collections, so both must be
		/// non-null, and existing entries are kept.
		/// </summary>
		public void RestoreDashboardState(DashboardState dashboardState, Hashtable serializedState) {
			if(serializedState.ContainsKey(jsonParameters)) {
				Hashtable parameters = (Hashtable)serializedState[jsonParameters];
				foreach(object key in parameters.Keys) {
					dashboardState.Parameters.Add(new DashboardParameterState() { Name = key.ToString(), Value = parameters[key] });
				}
			}
			if(serializedState.ContainsKey(jsonItems)) {
				Hashtable items = (Hashtable)serializedState[jsonItems];
				foreach(object item in items.Keys) {
					DashboardItemState dashboardItemState = new DashboardItemState(item.ToString());
					Hashtable itemState = (Hashtable)items[item];
					if(itemState.ContainsKey("MasterFilterValues")) {
						// A missing key sets MasterFilterValues to null, while an empty list is
						// restored as empty. The ?. keeps null when ParseValuesList returns null.
						dashboardItemState.MasterFilterValues = QueryParametersConverter.ParseValuesList((ArrayList)itemState["MasterFilterValues"])?
							.Select(list => ((List<object>)list).ToArray())
							.ToList();
					} else {
						dashboardItemState.MasterFilterValues = null;
					}
					if(itemState.ContainsKey("DrillDownValues")) {
						dashboardItemState.DrillDownValues = QueryParametersConverter.ParseValuesList((ArrayList)itemState["DrillDownValues"]);
					}
					if(itemState.ContainsKey("TabPageName")) {
						dashboardItemState.TabPageName = (string)itemState["TabPageName"];
					}
					if(itemState.ContainsKey("RangeFilterState")) {
						Hashtable rangeFilterState = (Hashtable)itemState["RangeFilterState"];
						RangeFilterState rangeFilter = new RangeFilterState();
						if(rangeFilterState.ContainsKey("PeriodName")) {
							rangeFilter.PeriodName = (string)rangeFilterState["PeriodName"];
						}
						if(rangeFilterState.ContainsKey("Selection")) {
							Hashtable selection = (Hashtable)rangeFilterState["Selection"];
							// The Hashtable indexer returns null for a missing Minimum or Maximum
							// key, so that null is what ParseValue receives.
							rangeFilter.Selection = new RangeFilterSelection() { Minimum = QueryParametersConverter.ParseValue(selection["Minimum"]), Maximum = QueryParametersConverter.ParseValue(selection["Maximum"]) };
						}
						dashboardItemState.RangeFilterState = rangeFilter;
					}
					if(itemState.ContainsKey("SelectedLayerIndex")) {
						// Convert.ToInt32 accepts any boxed numeric type the deserializer
						// produced, such as long or double.
						dashboardItemState.SelectedLayerIndex = Convert.ToInt32(itemState["SelectedLayerIndex"]);
					}
					dashboardState.Items.Add(dashboardItemState);
				}
			}
		}
	}
}
