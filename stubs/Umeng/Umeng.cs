// Stand-in for the Umeng analytics SDK: there is no analytics service here; each call is written out as one line.
using System;

namespace Umeng {
	public class Analytics {
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { Write("Analytics.StartWithAppKeyAndChannelId(" + appKey + ", " + channelId + ")"); }
		public static void UpdateOnlineConfig() { Write("Analytics.UpdateOnlineConfig()"); }
		public static void SetLogEnabled(bool value) { Write("Analytics.SetLogEnabled(" + value + ")"); }
		protected static void Write(string call) { Console.WriteLine("umeng " + call); }
	}

	public class GA : Analytics {
		public static void StartLevel(string level) { Write("GA.StartLevel(" + level + ")"); }
		public static void FinishLevel(string level) { Write("GA.FinishLevel(" + level + ")"); }
	}
}
