// Stand-in for Unity's UnityEngine, not Unity itself: sound. Clips are blank placeholders with a length; a clip that starts playing prints one line naming it.
using System;

namespace UnityEngine
{
	public class AudioClip
	{
		public string name;
		public float length { get; }

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Component
	{
		bool playing;
		float playedAt;

		public bool playOnAwake = true;
		public bool loop;
		public AudioClip clip;
		/// <summary>
		/// Ignores loop; Unity keeps looping clips playing.
		/// </summary>
		public bool isPlaying { get { return playing && Time.time < playedAt + clip.length; } }

		public void Play()
		{
			playing = true;
			playedAt = Time.time;
			Console.WriteLine("Play " + clip.name);
		}

		public void Stop()
		{
			playing = false;
		}
	}
}
