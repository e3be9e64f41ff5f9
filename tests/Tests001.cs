extern alias v001;
using System;
using System.IO;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using Xunit;
using static WindowsApplication4.Tests.Helpers;
using MainFrm = v001::WindowsApplication4.MainFrm;

namespace WindowsApplication4.Tests
{
	/// <summary>The jobs of the later version, 001, through its MainFrm as Program starts it.</summary>
	public class Tests001 : IDisposable
	{
		readonly MainFrm form = new MainFrm();

		public Tests001() { form.Show(); }

		public void Dispose()
		{
			if (!form.IsDisposed)
				form.Close();
			form.Dispose();
		}

		AxWindowsMediaPlayer Player { get { return Get<AxWindowsMediaPlayer>(form, "WindowsMediaPlayer"); } }
		NumericUpDown Music { get { return Get<NumericUpDown>(form, "UpDwnMusicVolume"); } }
		NumericUpDown Effect { get { return Get<NumericUpDown>(form, "UpDwnEffectVolume"); } }

		void Mode(int index) { Get<ToolStripComboBox>(form, "ProgramMode").SelectedIndex = index; }

		string Describe(string listKey, string text, bool effect = false)
		{
			Click(form, listKey);
			Get<TextBox>(form, "TXTListDescription").Text = text;
			Get<CheckBox>(form, "ChckBxEffect").Checked = effect;
			return text;
		}

		[Fact]
		public void StartOpensPreparationWithListZeroTitleVersionAndVolumes()
		{
			Assert.Equal("Vorbereitung", Get<ToolStripComboBox>(form, "ProgramMode").Text);
			string keys = "";
			foreach (ToolStripItem item in Get<ToolStrip>(form, "PlayListToolBar").Items)
				keys += item.Text;
			Assert.Equal("0123456789abcdefghijklmnopqrstuvwxyz", keys);
			Assert.True(((ToolStripButton)Get<ToolStrip>(form, "PlayListToolBar").Items["listBtn0"]).Checked);
			Assert.Equal("WindowsApplication4 - Neue Zusammenstellung", form.Text);
			Assert.Equal("V. 2.0.0", Get<ToolStripLabel>(form, "LblVersion").Text);
			Assert.Equal(Player.settings.volume, (int)Music.Value);
			Assert.Equal(75, (int)Effect.Value);
		}

		[Fact]
		public void SelectingAListShowsItsFilesDescriptionEffectFlagAndTooltip()
		{
			string door = Wav("door.wav");
			Describe("3", "Taverne", true);
			Drop(form, door);

			Click(form, "0");
			Assert.Empty(Column(form, 0));
			Assert.Equal("", Get<TextBox>(form, "TXTListDescription").Text);
			Assert.False(Get<CheckBox>(form, "ChckBxEffect").Checked);

			Click(form, "3");
			Assert.Equal(new[] { door }, Column(form, 0));
			Assert.Equal(new[] { "door.wav" }, Column(form, 1));
			Assert.Equal("Taverne", Get<TextBox>(form, "TXTListDescription").Text);
			Assert.True(Get<CheckBox>(form, "ChckBxEffect").Checked);
			Assert.Equal("Beschreibung für Liste 3", Get<Label>(form, "LblListDescription").Text);
			Assert.Equal("Taverne", Get<ToolStrip>(form, "PlayListToolBar").Items["listBtn3"].ToolTipText);
		}

		[Fact]
		public void DropAddsFilesOnlyInPreparation()
		{
			string door = Wav("door.wav");
			Assert.Equal(DragDropEffects.Copy, Drop(form, door));
			Assert.Equal(new[] { "0" }, Column(form, 2));

			Mode(1);
			Assert.Equal(DragDropEffects.None, Drop(form, Wav("wind.wav")));
			Assert.Equal(new[] { door }, Column(form, 0));
		}

		[Fact]
		public void DeleteRemovesTheSelectedFileOnlyInPreparation()
		{
			string door = Wav("door.wav"), wind = Wav("wind.wav");
			Drop(form, door, wind);
			ListView view = Get<ListView>(form, "FileListView");
			foreach (ListViewItem item in view.Items)
				item.Selected = item.Text == door;

			Mode(1);
			Call(form, "FileListView_KeyDown", view, new KeyEventArgs(Keys.Delete));
			Assert.Equal(2, view.Items.Count);

			Mode(0);
			Call(form, "FileListView_KeyDown", view, new KeyEventArgs(Keys.Delete));
			Assert.Equal(new[] { wind }, Column(form, 0));
			Click(form, "1");
			Click(form, "0");
			Assert.Equal(new[] { wind }, Column(form, 0));
		}

		[Fact]
		public void NewEmptiesAllListsAndSelectsListZero()
		{
			Describe("3", "Taverne", true);
			Drop(form, Wav("door.wav"));
			Get<ToolStripButton>(form, "BtnNew").PerformClick();

			Assert.Equal("Beschreibung für Liste 0", Get<Label>(form, "LblListDescription").Text);
			Assert.Equal("WindowsApplication4 - Neue Zusammenstellung", form.Text);
			Click(form, "3");
			Assert.Empty(Column(form, 0));
			Assert.Equal("", Get<TextBox>(form, "TXTListDescription").Text);
			Assert.False(Get<CheckBox>(form, "ChckBxEffect").Checked);
		}

		[Fact]
		public void SaveWritesEachListHeaderWithEffectMarkerAndItsPaths()
		{
			Assert.NotNull(CloseDialogs(() => Get<ToolStripButton>(form, "BtnSave").PerformClick()));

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
		public void OpenRestoresListsLowercasedWithEffectFlagsAndMarksMissingFiles()
		{
			string door = Wav("door.wav");
			string file = Path.GetTempFileName();
			File.WriteAllLines(file, new[] { "[0]Intro", "[3-EFFECT]Taverne", door, "/nowhere/Gone.wav", "", "[z]Ende" });
			Assert.True((bool)Call(form, "loadFile", file));

			Click(form, "3");
			Assert.Equal("taverne", Get<TextBox>(form, "TXTListDescription").Text);
			Assert.True(Get<CheckBox>(form, "ChckBxEffect").Checked);
			Assert.Equal(new[] { "/nowhere/gone.wav", door }, Column(form, 0));
			Assert.Equal(new[] { "Datei nicht gefunden", "door.wav" }, Column(form, 1));
			Click(form, "0");
			Assert.Equal("intro", Get<TextBox>(form, "TXTListDescription").Text);
			Assert.Equal("ende", Get<ToolStrip>(form, "PlayListToolBar").Items["listBtnz"].ToolTipText);
		}

		[Theory]
		[InlineData("[3]Taverne\n[1")]
		[InlineData("/sfx/door.wav\n[0]Intro")]
		public void MalformedFileWarnsAndGivesANewEmptySet(string content)
		{
			Drop(form, Wav("door.wav"));
			string file = Path.GetTempFileName();
			File.WriteAllText(file, content);
			bool loaded = true;

			Assert.Equal("Öffnen", CloseDialogs(() => loaded = (bool)Call(form, "loadFile", file)));
			Assert.False(loaded);
			Click(form, "3");
			Assert.Equal("", Get<TextBox>(form, "TXTListDescription").Text);
			Click(form, "0");
			Assert.Empty(Column(form, 0));
		}

		[Fact]
		public void PerformanceDisablesEditingAndTheScreenSaverPreparationStopsAndRestoresIt()
		{
			Drop(form, Wav("door.wav"));
			string err = StdErr(() => Mode(1));
			Assert.Contains("screen saver: off", err);
			foreach (string name in new[] { "BtnNew", "BtnOpen", "BtnSave", "BtnSaveAs" })
				Assert.False(Get<ToolStripButton>(form, name).Enabled);
			Assert.False(Music.Enabled);
			Assert.False(Effect.Enabled);
			Assert.False(Get<CheckBox>(form, "ChckBxEffect").Enabled);
			Assert.True(Get<TextBox>(form, "TXTListDescription").ReadOnly);

			Key(form, Keys.D0);
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
			err = StdErr(() => Mode(0));
			Assert.Contains("screen saver: on", err);
			Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
			Assert.True(Get<ToolStripButton>(form, "BtnOpen").Enabled);
			Assert.False(Get<TextBox>(form, "TXTListDescription").ReadOnly);
		}

		[Fact]
		public void ListKeyPlaysTheListAndTheSameKeyFadesToTheNextSound()
		{
			string door = Wav("door.wav", 0.5), wind = Wav("wind.wav", 0.5);
			Click(form, "3");
			Drop(form, door, wind);
			Mode(1);

			string err = StdErr(() => Key(form, Keys.D3));
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
			string first = err.Contains(door) ? door : wind;
			Assert.Contains("play " + first, err);

			err = StdErr(() => Key(form, Keys.D3));
			Assert.Contains("volume 40", err);
			Assert.Contains("play " + (first == door ? wind : door), err);
			Assert.Equal(50, Player.settings.volume);
		}

		[Theory]
		[InlineData(Keys.D5, "5")]
		[InlineData(Keys.NumPad5, "5")]
		[InlineData(Keys.D, "d")]
		public void KeyNamesReachTheirList(Keys key, string listKey)
		{
			string sound = Wav("sound.wav");
			Click(form, listKey);
			Drop(form, sound);
			Mode(1);
			Assert.Contains("play " + sound, StdErr(() => Key(form, key)));
		}

		[Fact]
		public void SpacePausesAndResumes()
		{
			Drop(form, Wav("door.wav"));
			Mode(1);
			Key(form, Keys.D0);
			Key(form, Keys.Space);
			Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
			Key(form, Keys.Space);
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
		}

		[Fact]
		public void PageKeysChangeTheMusicVolumeByTenOrOneAndWithAltTheEffectVolume()
		{
			Mode(1);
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

			Assert.Contains("play " + thunder + " at volume 75", StdErr(() => Key(form, Keys.D4)));
			Assert.Contains("play " + door + " at volume 75", StdErr(() => Key(form, Keys.D5 | Keys.Alt)));
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
			Assert.Equal(music, Column(form, 0)[0]);
		}

		[Fact]
		public void ExplorerButtonStartsTheFileExplorer()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));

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
			Mode(1);
			Assert.Contains("screen saver: on", StdErr(() => form.Close()));
		}
	}
}
