/*
 * Runs the shared FormTests against the MainFrm of the v001 alias and adds checks for what only
 * that form has: a per-list effect flag, separate music and effect volume boxes, and play-mode
 * behaviour seen through the player's state and lines written to standard error. Most tests build
 * lists by clicking a list button, setting its description and flag and dropping WAV files, then
 * switch mode or send keys and compare controls, the saved file or the captured output with
 * expected values.
 */
extern alias v001;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WMPLib;
using Xunit;
using static WindowsApplication4.Tests.Helpers;
using MainFrm = v001::WindowsApplication4.MainFrm;

namespace WindowsApplication4.Tests
{
	/// <summary>The jobs of the later version, 001, beside those in FormTests.</summary>
	public class Tests001 : FormTests<MainFrm>
	{
		protected override string EditMode { get { return "Vorbereitung"; } }
		protected override string NewTitle { get { return "WindowsApplication4 - Neue Zusammenstellung"; } }

		NumericUpDown Music { get { return Get<NumericUpDown>(form, "UpDwnMusicVolume"); } }
		NumericUpDown Effect { get { return Get<NumericUpDown>(form, "UpDwnEffectVolume"); } }
		CheckBox EffectBox { get { return Get<CheckBox>(form, "ChckBxEffect"); } }

		/// <summary>
		/// The list is clicked first because the description box and effect check box edit only the
		/// selected list.
		/// </summary>
		void Describe(string listKey, string text, bool effect = false)
		{
			Click(form, listKey);
			Description = text;
			EffectBox.Checked = effect;
		}

		[Fact]
		public void StartShowsTheVersionAndTakesTheMusicVolumeFromThePlayer()
		{
			Assert.Equal("V. 2.0.0", Get<ToolStripLabel>(form, "LblVersion").Text);
			// The music box starts from the player's volume, 50 by default, while the effect box
			// starts at 75.
			Assert.Equal(Player.settings.volume, (int)Music.Value);
			Assert.Equal(75, (int)Effect.Value);
		}

		[Fact]
		public void EffectFlagAndTooltipBelongToTheirList()
		{
			Describe("3", "Taverne", true);
			Click(form, "0");
			Assert.False(EffectBox.Checked);
			Click(form, "3");
			Assert.True(EffectBox.Checked);
			// A list's description also becomes its button's tooltip.
			Assert.Equal("Taverne", Get<ToolStrip>(form, "PlayListToolBar").Items["listBtn3"].ToolTipText);
		}

		[Fact]
		public void SaveWritesEachListHeaderWithEffectMarkerAndItsPaths()
		{
			string door = Wav("door.wav"), wind = Wav("wind.wav");
			Describe("0", "Intro");
			Describe("3", "Taverne", true);
			Drop(form, door);
			Click(form, "z");
			Drop(form, wind);
			string file = Path.GetTempFileName();
			Assert.True((bool)Call(form, "saveFile", file));

			string[] lines = File.ReadAllLines(file);
			Assert.Equal(38, lines.Length);
			Assert.Equal("[0]Intro", lines[0]);
			Assert.Equal(new[] { "[3-effect]Taverne", door, "[4]" }, new[] { lines[3], lines[4], lines[5] });
			Assert.Equal(new[] { "[z]", wind }, new[] { lines[36], lines[37] });
		}

		[Fact]
		public void OpenRestoresListsWithLowercasedPathsAndEffectFlagsAndMarksMissingFiles()
		{
			string door = Wav("door.wav");
			string file = Path.GetTempFileName();
			// The header is in upper case, the missing path in mixed case, and the blank line must
			// add nothing to list 3.
			File.WriteAllLines(file, new[] { "[0]Intro", "[3-EFFECT]Taverne", door, "/nowhere/Gone.wav", "", "[z]Ende" });
			Assert.True((bool)Call(form, "loadFile", file));

			Click(form, "3");
			Assert.Equal("Taverne", Description);
			Assert.True(EffectBox.Checked);
			Assert.Equal(new[] { "/nowhere/gone.wav", door }, Column(form, 0));
			// A missing file shows a not-found text in place of its name.
			Assert.Equal(new[] { "Datei nicht gefunden", "door.wav" }, Column(form, 1));
			Click(form, "0");
			Assert.Equal("Intro", Description);
			Assert.Equal("Ende", Get<ToolStrip>(form, "PlayListToolBar").Items["listBtnz"].ToolTipText);
		}

		[Fact]
		public void PerformanceTurnsOffTheScreenSaverAndLocksVolumesAndEffectFlag()
		{
			// StdErr catches text from this process and from programs it starts, so the check
			// holds wherever the screen saver line comes from.
			Assert.Contains("screen saver: off", StdErr(() => Mode(1)));
			Assert.False(Music.Enabled);
			Assert.False(Effect.Enabled);
			Assert.False(EffectBox.Enabled);
			Assert.Contains("screen saver: on", StdErr(() => Mode(0)));
			Assert.True(EffectBox.Enabled);
		}

		[Fact]
		public void ListKeyPlaysTheListAndTheSameKeyFadesToTheNextSound()
		{
			string door = Wav("door.wav", 1), wind = Wav("wind.wav", 1);
			Click(form, "3");
			Drop(form, door, wind);
			Mode(1);

			string err = StdErr(() => Key(form, Keys.D3));
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
			// Either file may start first, so the test reads which one did from the output.
			string first = err.Contains(door) ? door : wind;
			Assert.Contains("play " + first, err);

			err = StdErr(() => Key(form, Keys.D3));
			// The first volume number in the output must be below 50, showing the volume was
			// lowered before the switch; afterwards the player is back at 50.
			Assert.InRange(int.Parse(Regex.Match(err, @"volume (\d+)").Groups[1].Value), 0, 49);
			Assert.Contains("play " + (first == door ? wind : door), err);
			Assert.Equal(50, Player.settings.volume);
		}

		[Fact]
		public void PageKeysChangeTheMusicVolumeByTenOrOneAndWithAltTheEffectVolume()
		{
			Mode(1);
			// PageDown takes the music from 50 to 40, Shift+PageUp adds 1 to reach 41, and
			// Alt+PageUp takes the effect volume from 75 to 85 while the music stays at 41.
			Assert.Contains("volume 40", StdErr(() => Key(form, Keys.PageDown)));
			Assert.Equal(40, Player.settings.volume);
			Key(form, Keys.PageUp | Keys.Shift);
			Assert.Equal(41, (int)Music.Value);
			Key(form, Keys.PageUp | Keys.Alt);
			Assert.Equal(85, (int)Effect.Value);
			Assert.Equal(41, Player.settings.volume);
		}

		[Fact]
		public void VolumeKeysClampAtZeroAndHundred()
		{
			Mode(1);
			Music.Value = 95;
			// From 95 a step of 10 would give 105, so the value must stop at 100; from 5 a step
			// down stops at 0 and the player follows.
			Key(form, Keys.PageUp);
			Assert.Equal(100, (int)Music.Value);
			Music.Value = 5;
			Key(form, Keys.PageDown);
			Assert.Equal(0, (int)Music.Value);
			Assert.Equal(0, Player.settings.volume);
		}

		[Fact]
		public void AltOrAnEffectListPlaysOneSoundOverTheMusic()
		{
			string music = Wav("music.wav"), thunder = Wav("thunder.wav"), door = Wav("door.wav");
			Click(form, "3");
			Drop(form, music);
			Describe("4", "Donner", true);
			Drop(form, thunder);
			Click(form, "5");
			Drop(form, door);
			Mode(1);
			Key(form, Keys.D3);

			// List 4 is an effect list, so it plays at the effect volume 75; Alt makes plain list
			// 5 do the same.
			Assert.Contains("play " + thunder + " at volume 75", StdErr(() => Key(form, Keys.D4)));
			Assert.Contains("play " + door + " at volume 75", StdErr(() => Key(form, Keys.D5 | Keys.Alt)));
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
			// The view shows list 3's music, so these keys did not switch the shown list.
			Assert.Equal(music, Column(form, 0)[0]);
		}

		[Fact]
		public void ExplorerButtonStartsTheFileExplorer()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walking up from the output folder finds the first one holding stubs, which goes
			// first on the colon-separated PATH so the button's explorer program is found there.
			while (!Directory.Exists(Path.Combine(dir, "stubs")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));

			// StdErr waits up to 5 s for the text explorer, since a started program writes later
			// than the click returns.
			string err = StdErr(() => Get<ToolStripButton>(form, "BTNExplorer").PerformClick(), "explorer");
			Assert.Contains("explorer: started in", err);
		}

		[Fact]
		public void HelpTabShowsTheShortGuide()
		{
			TabControl tabs = Get<TabControl>(form, "tabControl1");
			tabs.SelectedTab = Get<TabPage>(form, "tabPage2");
			Assert.Equal("Kurzanleitung", tabs.SelectedTab.Text);
			Assert.Contains("Auftritt", Get<TextBox>(form, "TXTHlp").Text);
		}

		[Fact]
		public void ClosingRestoresTheScreenSaver()
		{
			// Play mode turned the screen saver off; closing without going back to edit mode must
			// still turn it on.
			Mode(1);
			Assert.Contains("screen saver: on", StdErr(() => form.Close()));
		}
	}
}
