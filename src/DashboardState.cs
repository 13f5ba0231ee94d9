/*
 * Holds a dashboard's interactive state as plain mutable objects: parameter values by name and,
 * for each item, master filter and drill-down values, a range filter, the selected layer and the
 * tab page. The lists start empty unless a setter replaces them.
 */
using System.Collections.Generic;
namespace DevExpress.DashboardCommon {
	public class DashboardState {
		public List<DashboardParameterState> Parameters { get; set; } = new List<DashboardParameterState>();
		public List<DashboardItemState> Items { get; set; } = new List<DashboardItemState>();
	}
	public class DashboardParameterState {
		public string Name { get; set; }
		public object Value { get; set; }
	}
	public class DashboardItemState {
		public DashboardItemState(string itemName) {
			ItemName = itemName;
		}
		public string ItemName { get; }
		public List<object[]> MasterFilterValues { get; set; } = new List<object[]>();
		public List<object> DrillDownValues { get; set; } = new List<object>();
		public RangeFilterState RangeFilterState { get; set; }
		public int SelectedLayerIndex { get; set; }
		public string TabPageName { get; set; }
	}
	public class RangeFilterState {
		public string PeriodName { get; set; }
		public RangeFilterSelection Selection { get; set; }
		/// <summary>
		/// Empty means no period name and no bounds; a state whose only bound is Minimum = 5 is not
		/// empty.
		/// </summary>
		public bool IsEmpty { get { return string.IsNullOrEmpty(PeriodName) && (Selection == null || Selection.IsEmpty); } }
	}
	/// <summary>
	/// One bound alone is a selection; only a selection without both bounds is empty.
	/// </summary>
	public class RangeFilterSelection {
		public object Minimum { get; set; }
		public object Maximum { get; set; }
		public bool IsEmpty { get { return Minimum == null && Maximum == null; } }
	}
}
