// Stand-in for the Windows Media Player: its ActiveX control (AxWMPLib) and its COM library
// (WMPLib), which this machine does not have. It keeps the queue, the current item, the play
// state and the volume, plays no sound, and writes to standard error what would have been heard.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using NAudio.Wave;

namespace WMPLib
{
	public enum WMPPlayState { wmppsUndefined, wmppsStopped, wmppsPaused, wmppsPlaying };

	public class IWMPMedia
	{
		internal string path;

		/// <summary>The length of a WAV file in seconds; 0 where the file can't be read.</summary>
		public double duration
		{
			get
			{
				try
				{
					using (WaveFileReader reader = new WaveFileReader(path))
						return reader.TotalTime.TotalSeconds;
				}
				catch (Exception)
				{
					return 0;
				}
			}
		}
	}

	public class IWMPSettings
	{
		private int vol = 50;

		public int volume
		{
			get { return vol; }
			set
			{
				int newVolume = Math.Max(0, Math.Min(100, value));
				if (newVolume != vol)
					Console.Error.WriteLine("media player: volume " + newVolume);
				vol = newVolume;
			}
		}
	}

	public class IWMPPlaylist
	{
		internal List<IWMPMedia> items = new List<IWMPMedia>();

		public int count { get { return items.Count; } }

		public void appendItem(IWMPMedia media) { items.Add(media); }

		public void clear() { owner.clearQueue(); }

		internal WindowsMediaPlayer owner;
	}

	public class IWMPControls
	{
		internal WindowsMediaPlayer owner;

		public void play() { owner.play(); }
		public void pause() { owner.pause(); }
		public void stop() { owner.stop(); }
		public void next() { owner.next(); }

		/// <summary>How long the current item has played, in seconds.</summary>
		public double currentPosition { get { return owner.clock.Elapsed.TotalSeconds; } }
	}

	public class WindowsMediaPlayer
	{
		public IWMPSettings settings = new IWMPSettings();
		internal IWMPPlaylist currentPlaylist = new IWMPPlaylist();
		internal IWMPControls Ctlcontrols = new IWMPControls();
		internal WMPPlayState playState = WMPPlayState.wmppsStopped;
		internal Stopwatch clock = new Stopwatch();
		private int current = -1;

		public WindowsMediaPlayer()
		{
			currentPlaylist.owner = this;
			Ctlcontrols.owner = this;
		}

		internal IWMPMedia currentMedia
		{
			get { return current < 0 ? null : currentPlaylist.items[current]; }
		}

		internal IWMPMedia newMedia(string path)
		{
			IWMPMedia media = new IWMPMedia();
			media.path = path;
			return media;
		}

		/// <summary>Setting the URL makes it the only item of the queue.</summary>
		public string URL
		{
			set
			{
				clearQueue();
				currentPlaylist.appendItem(newMedia(value));
			}
		}

		public void play()
		{
			if (playState == WMPPlayState.wmppsPlaying || currentPlaylist.count == 0)
				return;
			if (current < 0)
				current = 0;
			playState = WMPPlayState.wmppsPlaying;
			clock.Start();
			Console.Error.WriteLine("media player: play " + currentMedia.path + " at volume " + settings.volume);
		}

		internal void pause()
		{
			if (playState != WMPPlayState.wmppsPlaying)
				return;
			playState = WMPPlayState.wmppsPaused;
			clock.Stop();
			Console.Error.WriteLine("media player: pause " + currentMedia.path);
		}

		internal void stop()
		{
			if (playState != WMPPlayState.wmppsStopped)
				Console.Error.WriteLine("media player: stop");
			playState = WMPPlayState.wmppsStopped;
			clock.Reset();
		}

		internal void next()
		{
			if (currentPlaylist.count == 0)
				return;
			bool playing = playState == WMPPlayState.wmppsPlaying;
			current = (current + 1) % currentPlaylist.count;
			clock.Reset();
			if (playing)
			{
				playState = WMPPlayState.wmppsStopped;
				play();
			}
		}

		internal void clearQueue()
		{
			stop();
			currentPlaylist.items.Clear();
			current = -1;
		}
	}
}

namespace AxWMPLib
{
	/// <summary>The control on the form; it hands every call to one WMPLib.WindowsMediaPlayer.</summary>
	public class AxWindowsMediaPlayer : Control, ISupportInitialize
	{
		private WMPLib.WindowsMediaPlayer player = new WMPLib.WindowsMediaPlayer();

		public AxHost.State OcxState { get; set; }

		public WMPLib.IWMPControls Ctlcontrols { get { return player.Ctlcontrols; } }
		public WMPLib.IWMPPlaylist currentPlaylist { get { return player.currentPlaylist; } }
		public WMPLib.IWMPSettings settings { get { return player.settings; } }
		public WMPLib.WMPPlayState playState { get { return player.playState; } }
		public WMPLib.IWMPMedia currentMedia { get { return player.currentMedia; } }

		public WMPLib.IWMPMedia newMedia(string path) { return player.newMedia(path); }

		public void BeginInit() { }
		public void EndInit() { }
	}
}
