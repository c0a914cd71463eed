// Stand-in for the Unity engine's sound (UnityEngine): nothing is heard; each clip that starts playing, and each mute, is written out as one line.
// There are no assets: a clip that Resources.Load asks for is a blank placeholder of that name.
using System;

namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		private bool muted;
		public bool mute
		{
			get { return muted; }
			set { if(value != muted && clip != null) Console.WriteLine((value ? "mute " : "unmute ") + clip.name); muted = value; }
		}

		public void Play() { Console.WriteLine("play " + clip.name + (loop ? " (loop)" : "")); }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("play " + clip.name); }
		public void Stop() { Console.WriteLine("stop"); }
	}

	public static class Resources {
		/// <summary>
		/// Never null, unlike Unity for a missing asset.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
	}
}
