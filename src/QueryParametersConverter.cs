using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Utils {
	public static class QueryParametersConverter {
		public static List<object> ParseValuesList(ArrayList values) {
			return values?.Cast<object>().Select(ParseValue).ToList();
		}
		/// <summary>
		/// A nested ArrayList becomes a List&lt;object&gt;; any other value, null included, comes back as it is.
		/// </summary>
		public static object ParseValue(object value) {
			ArrayList values = value as ArrayList;
			return values != null ? ParseValuesList(values) : value;
		}
	}
}
