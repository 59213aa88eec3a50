// Stand-in for Unity's audio: clips hold samples, an AudioSource knows what it plays and for how long and
// prints what is heard, Microphone records what the start program says it hears, and GetSpectrumData is a
// real DFT of the newest samples.
using System;

namespace UnityEngine
{
	public enum FFTWindow { Rectangular, Triangle, Hamming, Hanning, Blackman, BlackmanHarris }

	public class AudioClip : Object
	{
		internal readonly float[] data;
		public int frequency { get; private set; }
		// Where the next recorded sample goes (microphone clips).
		internal int writePosition;

		public AudioClip(string name, int samples, int frequency)
		{
			this.name = name;
			this.frequency = frequency;
			data = new float[samples];
		}
		public int samples { get { return data.Length; } }
		public float length { get { return (float)data.Length / frequency; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		bool playing;
		float playStart, oneShotEnd;

		public bool isPlaying
		{
			get { return playing && clip != null && (loop || Time.time < playStart + clip.length) || Time.time < oneShotEnd; }
		}

		void Heard(AudioClip sound)
		{
			if (!mute && AudioListener.volume > 0)
				Engine.Log("[sound] " + sound.name);
		}

		public void Play()
		{
			playing = true;
			playStart = Time.time;
			if (clip != null)
				Heard(clip);
		}

		public void Stop()
		{
			playing = false;
			oneShotEnd = 0;
		}

		public void PlayOneShot(AudioClip sound)
		{
			if (sound == null)
			{
				Debug.Log("PlayOneShot was called with a null AudioClip.");
				return;
			}
			oneShotEnd = Math.Max(oneShotEnd, Time.time + sound.length);
			Heard(sound);
		}

		// Bin k of samples.Length bins covers k * rate / (2 * samples.Length) Hz and holds 2|X_k| / N, X being the
		// DFT of the N = 2 * samples.Length newest samples, rectangular window (a full-scale sine at a bin's centre reads 1).
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			Array.Clear(samples, 0, samples.Length);
			if (clip == null || !isPlaying)
				return;
			int n = samples.Length * 2;
			float[] x = new float[n];
			for (int i = 0; i < n; i++)
			{
				int at = ((clip.writePosition - n + i) % clip.samples + clip.samples) % clip.samples;
				x[i] = clip.data[at];
			}
			for (int k = 0; k < samples.Length; k++)
			{
				double re = 0, im = 0;
				for (int i = 0; i < n; i++)
				{
					double angle = 2 * Math.PI * k * i / n;
					re += x[i] * Math.Cos(angle);
					im -= x[i] * Math.Sin(angle);
				}
				samples[k] = (float)(2 * Math.Sqrt(re * re + im * im) / n);
			}
		}
	}

	public static class Microphone
	{
		// What the microphone hears: the sample at a time in seconds (silence when unset).
		public static Func<double, float> Hears;
		static AudioClip recording;
		static long recorded;

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			recording = new AudioClip("Microphone", lengthSec * frequency, frequency);
			recorded = 0;
			Record(Engine.FrameTime);
			return recording;
		}

		public static int GetPosition(string deviceName) { return recording == null ? 0 : recording.writePosition; }

		// Fills the recording with what was heard during the last deltaTime seconds.
		internal static void Record(float deltaTime)
		{
			if (recording == null)
				return;
			int count = (int)Math.Round(recording.frequency * deltaTime);
			for (int i = 0; i < count; i++, recorded++)
			{
				recording.data[recording.writePosition] = Hears == null ? 0 : Hears((double)recorded / recording.frequency);
				recording.writePosition = (recording.writePosition + 1) % recording.samples;
			}
		}
	}
}
