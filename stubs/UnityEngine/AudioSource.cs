// Stand-ins for the Unity engine's AudioSource and AudioClip: no sound; a source keeps what it is
// told and counts as playing until its clip's length (over the pitch) has passed in game time.
using System;

namespace UnityEngine {
	public class AudioSource : Behaviour {
		private bool playing;
		private float startTime;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;

		public bool isPlaying {
			get {
				if (!playing || clip == null)
					return false;
				return loop || pitch == 0f || Time.time < startTime + clip.length / Math.Abs(pitch);
			}
		}

		public void Play() {
			PlayDelayed(0f);
		}

		/// <summary>Plays after delay seconds; a negative delay plays at once.</summary>
		public void PlayDelayed(float delay) {
			playing = true;
			startTime = Time.time + Math.Max(0f, delay);
		}

		public void Stop() {
			playing = false;
		}
	}

	/// <summary>A clip has a name and a length, no samples.</summary>
	public class AudioClip : Object {
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream) {
			return new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
		}
	}
}
