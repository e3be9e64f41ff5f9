extern alias v002;
using System;
using System.IO;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using Xunit;
using static WindowsApplication4.Tests.Helpers;
using MainFrm = v002::WindowsApplication4.MainFrm;

namespace WindowsApplication4.Tests
{
	/// <summary>The jobs of the earlier version, 002, through its MainFrm as its Program starts it.</summary>
	public class Tests002 : IDisposable
	{
		readonly MainFrm form = new MainFrm();

		public Tests002() { form.Show(); }

		public void Dispose() { form.Close(); form.Dispose(); }

		AxWindowsMediaPlayer Player { get { return Get<AxWindowsMediaPlayer>(form, "WindowsMediaPlayer"); } }

		void Mode(int index) { Get<ToolStripComboBox>(form, "ProgramMode").SelectedIndex = index; }

		void Describe(string listKey, string text)
		{
			Click(form, listKey);
			Get<TextBox>(form, "TXTListDescription").Text = text;
		}

		[Fact]
		public void StartOpensEditModeWithListZero()
		{
			Assert.Equal("Bearbeiten", Get<ToolStripComboBox>(form, "ProgramMode").Text);
			string keys = "";
			foreach (ToolStripItem item in Get<ToolStrip>(form, "PlayListToolBar").Items)
				keys += item.Text;
			Assert.Equal("0123456789abcdefghijklmnopqrstuvwxyz", keys);
			Assert.True(((ToolStripButton)Get<ToolStrip>(form, "PlayListToolBar").Items["listBtn0"]).Checked);
			Assert.EndsWith(" - Neue Datei", form.Text);
		}

		[Fact]
		public void SelectingAListShowsItsFilesAndDescription()
		{
			string door = Wav("door.wav");
			Describe("3", "Taverne");
			Drop(form, door);

			Click(form, "0");
			Assert.Empty(Column(form, 0));
			Assert.Equal("", Get<TextBox>(form, "TXTListDescription").Text);

			Click(form, "3");
			Assert.Equal(new[] { door }, Column(form, 0));
			Assert.Equal(new[] { "door.wav" }, Column(form, 1));
			Assert.Equal("Taverne", Get<TextBox>(form, "TXTListDescription").Text);
			Assert.Equal("Beschreibung für Liste 3", Get<Label>(form, "LblListDescription").Text);
		}

		[Fact]
		public void DropAddsFilesOnlyInEditMode()
		{
			string door = Wav("door.wav");
			Assert.Equal(DragDropEffects.Copy, Drop(form, door));
			Mode(1);
			Assert.Equal(DragDropEffects.None, Drop(form, Wav("wind.wav")));
			Assert.Equal(new[] { door }, Column(form, 0));
		}

		[Fact]
		public void DeleteRemovesTheSelectedFileOnlyInEditMode()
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
			Click(form, "1");
			Click(form, "0");
			Assert.Equal(new[] { wind }, Column(form, 0));
		}

		[Fact]
		public void NewEmptiesAllLists()
		{
			Describe("3", "Taverne");
			Drop(form, Wav("door.wav"));
			Get<ToolStripButton>(form, "BtnNew").PerformClick();

			Assert.Equal("Beschreibung für Liste 0", Get<Label>(form, "LblListDescription").Text);
			Click(form, "3");
			Assert.Empty(Column(form, 0));
			Assert.Equal("", Get<TextBox>(form, "TXTListDescription").Text);
		}

		[Fact]
		public void SaveWritesEachListHeaderAndItsPaths()
		{
			Assert.NotNull(CloseDialogs(() => Get<ToolStripButton>(form, "BtnSave").PerformClick()));

			string door = Wav("door.wav");
			Describe("3", "Taverne");
			Drop(form, door);
			string file = Path.GetTempFileName();
			Assert.True((bool)Call(form, "saveFile", file));

			string[] lines = File.ReadAllLines(file);
			Assert.Equal(37, lines.Length);
			Assert.Equal(new[] { "[2]", "[3]Taverne", door, "[4]" }, new[] { lines[2], lines[3], lines[4], lines[5] });
			Assert.Equal("[z]", lines[36]);
		}

		[Fact]
		public void OpenReadsDescriptionsAndOnlyPathLinesWithADriveLetter()
		{
			string file = Path.GetTempFileName();
			File.WriteAllLines(file, new[] { "[0]Intro", "[3]Taverne", @"C:\sfx\door.wav", "/sfx/wind.wav", "[z]" });
			Assert.True((bool)Call(form, "loadFile", file));

			Click(form, "3");
			Assert.Equal("Taverne", Get<TextBox>(form, "TXTListDescription").Text);
			Assert.Equal(new[] { @"C:\sfx\door.wav" }, Column(form, 0));
			Click(form, "0");
			Assert.Equal("Intro", Get<TextBox>(form, "TXTListDescription").Text);
		}

		[Theory]
		[InlineData("[3]Taverne\n[")]
		[InlineData("C:\\sfx\\door.wav\n[0]Intro")]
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
		public void PlayModeDisablesEditingAndEditModeStopsPlayback()
		{
			Drop(form, Wav("door.wav"));
			Mode(1);
			foreach (string name in new[] { "BtnNew", "BtnOpen", "BtnSave", "BtnSaveAs" })
				Assert.False(Get<ToolStripButton>(form, name).Enabled);
			Assert.True(Get<TextBox>(form, "TXTListDescription").ReadOnly);

			Key(form, Keys.D0);
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
			Mode(0);
			Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
			Assert.True(Get<ToolStripButton>(form, "BtnOpen").Enabled);
			Assert.False(Get<TextBox>(form, "TXTListDescription").ReadOnly);
		}

		[Fact]
		public void ListKeyPlaysAListOfOneAndTheSameKeyGoesToTheNextSound()
		{
			string single = Wav("single.wav"), door = Wav("door.wav"), wind = Wav("wind.wav");
			Click(form, "3");
			Drop(form, single);
			Click(form, "4");
			Drop(form, door, wind);
			Mode(1);

			Assert.Contains("play " + single, StdErr(() => Key(form, Keys.D3)));
			string err = StdErr(() => Key(form, Keys.D4));
			string first = err.Contains(door) ? door : wind;
			Assert.Contains("play " + first, err);
			Assert.Contains("play " + (first == door ? wind : door), StdErr(() => Key(form, Keys.D4)));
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
	}
}
