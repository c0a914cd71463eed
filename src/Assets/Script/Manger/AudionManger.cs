/*
 * Plays music and effects through one object that is made on first use and kept across scenes:
 * inter builds it with a looping music source and an effect source. Play starts music only when
 * the clip name changes, and it plays an effect, optionally stopping the last one, unless soundOff
 * is set.
 */
using UnityEngine;

public class AudionManger : MonoBehaviour {

	private static AudionManger _inter;
	public static bool soundOff = false;
	public static bool musiceOff = false;
	private AudioSource music;
	private AudioSource sound;

	public static AudionManger inter
	{
		get{
			if(_inter==null)
			{
				GameObject obj = new GameObject("AudionManger");
				_inter = obj.AddComponent<AudionManger>();
				_inter.music = obj.AddComponent<AudioSource>();
				_inter.music.loop = true;
				_inter.sound = obj.AddComponent<AudioSource>();
				DontDestroyOnLoad(obj);
			}
			return _inter;
		}
	}

	void Update () {
		// musiceOff is applied on each Update, so a switch takes effect on the next frame.
		music.mute = musiceOff;
	}

	/// <summary>
	/// 播放
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="loop">背景音乐</param>
	/// <param name="stop">先停止正在播放的声音</param>
	public void Play(string name,bool loop = false,bool stop = false)
	{
		if(loop)
		{
			if(music.clip==null||music.clip.name!=name)
			{
				music.clip = Resources.Load<AudioClip>(name);
				music.Play();
			}
		}
		else if(!soundOff)
		{
			if(stop)
			{
				sound.Stop();
			}
			sound.PlayOneShot(Resources.Load<AudioClip>(name));
		}
	}
}
