// Stand-in for the MiniJSON parser (ANMiniJSON): a JSON object comes back as a Dictionary<string,object>, parsed by System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

namespace ANMiniJSON {
	public static class Json {
		/// <summary>
		/// Values come back as JsonElement, not the strings, lists and dictionaries MiniJSON gives.
		/// </summary>
		public static object Deserialize(string json) { return JsonSerializer.Deserialize<Dictionary<string, object>>(json); }
	}
}
