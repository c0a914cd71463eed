// Stand-in for the Unity engine's web request and Android bridge (UnityEngine).
// WWW is a real HTTP GET. There is no JVM: each Java call is written out as one line, runOnUiThread runs its runnable at once,
// and a call that returns a value returns the type's default.
using System;
using System.Net.Http;

namespace UnityEngine {
	public class WWW {
		private static HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string text;
		public string error;

		public WWW(string url)
		{
			try
			{
				// This blocks for up to five seconds; Unity's WWW downloads in the background.
				HttpResponseMessage response = http.GetAsync(url).Result;
				text = response.Content.ReadAsStringAsync().Result;
				if(!response.IsSuccessStatusCode) error = response.StatusCode.ToString();
			}
			catch(Exception e)
			{
				error = e.Message;
			}
		}
	}

	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject {
		private string javaName;

		public AndroidJavaObject(string javaName) { this.javaName = javaName; }

		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(javaName + "." + fieldName) : default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			Write(methodName, args);
			foreach(object arg in args) (arg as AndroidJavaRunnable)?.Invoke();
		}

		public void CallStatic(string methodName, params object[] args) { Write(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { Write(methodName, args); return default(T); }
		public override string ToString() { return javaName; }

		private void Write(string methodName, object[] args)
		{
			Console.WriteLine("java " + javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
