using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace YEngine
{
	/// <summary>
	/// The game's sound: the XACT project Content/Audio/{name} (.xgs settings with the Default and
	/// Music categories, .xwb wave bank, .xsb sound bank) for effects, and a song for the
	/// background music.
	/// </summary>
	public class Sound : Component
	{
		public AudioEngine audioEngine;
		public WaveBank waveBank;
		public SoundBank soundBank;
		public AudioCategory musicCategory;
		public AudioCategory defaultCategory;

		/// <summary>
		/// The cue last played.
		/// </summary>
		public Cue cue;

		/// <summary>
		/// The cue PlaySound plays next.
		/// </summary>
		public string SoundName;

		/// <summary>
		/// When false, playing a sound stops the one still playing.
		/// </summary>
		public bool PlaySimultaniously;

		public bool PlayBackgroundInLoop;
		public Song mBackgroundMusic;

		private float volume = 1f;

		public Sound(string name, GameScreen parent)
			: base(parent)
		{
			audioEngine = new AudioEngine("Content/Audio/" + name + ".xgs");
			waveBank = new WaveBank(audioEngine, "Content/Audio/" + name + ".xwb");
			soundBank = new SoundBank(audioEngine, "Content/Audio/" + name + ".xsb");
			musicCategory = audioEngine.GetCategory("Music");
			defaultCategory = audioEngine.GetCategory("Default");
		}

		/// <summary>
		/// The background song; it repeats when PlayBackgroundInLoop is set.
		/// </summary>
		public Song BackGroundSound
		{
			get { return mBackgroundMusic; }
			set
			{
				mBackgroundMusic = value;
				MediaPlayer.IsRepeating = PlayBackgroundInLoop;
			}
		}

		/// <summary>
		/// Volume of the sound effects, from 0 to 1.
		/// </summary>
		public float Volume
		{
			get { return volume; }
			set
			{
				volume = value;
				defaultCategory.SetVolume(value);
			}
		}

		public void PlaySound()
		{
			if (!PlaySimultaniously && cue != null && cue.IsPlaying)
				cue.Stop(AudioStopOptions.Immediate);
			cue = soundBank.GetCue(SoundName);
			cue.Play();
		}

		public void PauseSound()
		{
			defaultCategory.Pause();
		}

		public void ResumeSound()
		{
			defaultCategory.Resume();
		}

		public override void Update()
		{
			audioEngine.Update();
		}
	}
}
