/*
 * Runs one set of xUnit checks against any MainFrm type, reaching its private fields and handlers
 * by reflection through Helpers. Each test gets its own form, created and shown before the test
 * and closed and disposed after it, and the subclasses supply the mode and title texts that
 * differ. Tests act as a user would, clicking list buttons, dropping WAV files, switching
 * ProgramMode and sending keys, and then read the list view columns, the description box and the
 * player's state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using Xunit;
using static WindowsApplication4.Tests.Helpers;

namespace WindowsApplication4.Tests
{
	/// <summary>The jobs that both versions offer in the same way, run once for each MainFrm;
	/// the form is created and shown as Program does it.</summary>
	public abstract class FormTests<TForm> : IDisposable where TForm : Form, new()
	{
		protected readonly TForm form = new TForm();

		/// <summary>
		/// Showing the form raises Load as program start does, so whatever the form sets up there
		/// is in place before a test runs.
		/// </summary>
		protected FormTests() { form.Show(); }

		public void Dispose()
		{
			// A test may already have closed the form, which disposes a shown modeless form, so
			// Close is skipped then.
			if (!form.IsDisposed)
				form.Close();
			form.Dispose();
		}

		/// <summary>The name of the edit mode and the title of a new set.</summary>
		protected abstract string EditMode { get; }
		protected abstract string NewTitle { get; }

		/// <summary>
		/// The player's playState is how tests tell playing, paused and stopped apart.
		/// </summary>
		protected AxWindowsMediaPlayer Player { get { return Get<AxWindowsMediaPlayer>(form, "WindowsMediaPlayer"); } }

		/// <summary>
		/// Index 0 is the edit mode and 1 the play mode; setting SelectedIndex raises the change
		/// event as a user's choice would.
		/// </summary>
		protected void Mode(int index) { Get<ToolStripComboBox>(form, "ProgramMode").SelectedIndex = index; }

		protected string Description
		{
			get { return Get<TextBox>(form, "TXTListDescription").Text; }
			set { Get<TextBox>(form, "TXTListDescription").Text = value; }
		}

		[Fact]
		public void StartOpensEditModeWithAllListButtonsAndListZero()
		{
			Assert.Equal(EditMode, Get<ToolStripComboBox>(form, "ProgramMode").Text);
			string keys = "";
			foreach (ToolStripItem item in Get<ToolStrip>(form, "PlayListToolBar").Items)
				keys += item.Text;
			// Concatenating every item's text proves the 36 list buttons come in this order,
			// digits then letters, with no other text between them.
			Assert.Equal("0123456789abcdefghijklmnopqrstuvwxyz", keys);
			Assert.True(((ToolStripButton)Get<ToolStrip>(form, "PlayListToolBar").Items["listBtn0"]).Checked);
			Assert.Equal(NewTitle, form.Text);
		}

		[Fact]
		public void SelectingAListShowsItsFilesAndDescription()
		{
			// Wav puts each file in its own new temporary folder, so column 0 (full path) differs
			// from column 1 (bare name).
			string door = Wav("door.wav");
			Click(form, "3");
			Description = "Taverne";
			Drop(form, door);

			// An empty view and description on list 0 prove that each list keeps its own files and
			// text and reloads them on selection.
			Click(form, "0");
			Assert.Empty(Column(form, 0));
			Assert.Equal("", Description);

			Click(form, "3");
			Assert.Equal(new[] { door }, Column(form, 0));
			Assert.Equal(new[] { "door.wav" }, Column(form, 1));
			// Column 2 holds the key of the list the file belongs to.
			Assert.Equal(new[] { "3" }, Column(form, 2));
			Assert.Equal("Taverne", Description);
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
			// Switching away and back reloads list 0 from the stored lists, so the check sees what
			// was kept, not only what the view showed.
			Click(form, "1");
			Click(form, "0");
			Assert.Equal(new[] { wind }, Column(form, 0));
		}

		[Fact]
		public void NewEmptiesAllListsAndSelectsListZero()
		{
			Click(form, "3");
			Description = "Taverne";
			Drop(form, Wav("door.wav"));
			Get<ToolStripButton>(form, "BtnNew").PerformClick();

			Assert.Equal("Beschreibung für Liste 0", Get<Label>(form, "LblListDescription").Text);
			Assert.Equal(NewTitle, form.Text);
			Click(form, "3");
			Assert.Empty(Column(form, 0));
			Assert.Equal("", Description);
		}

		[Fact]
		public void SaveWithoutAFileNameAsksForOne()
		{
			// No file name is set yet, so Save must open a dialog; a non-null title proves one
			// appeared, and the title bar stays the same because nothing was saved.
			Assert.NotNull(CloseDialogs(() => Get<ToolStripButton>(form, "BtnSave").PerformClick()));
			Assert.Equal(NewTitle, form.Text);
		}

		[Fact]
		public void SaveToAFolderThatIsGoneWarns()
		{
			// The GUID folder is never created, so writing must fail.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "set");
			// Starting from true shows that saveFile itself returned false.
			bool saved = true;
			Assert.Equal("Speichern", CloseDialogs(() => saved = (bool)Call(form, "saveFile", file)));
			Assert.False(saved);
		}

		/// <summary>null: the file is gone before it is read.</summary>
		[Theory]
		[InlineData("[3]Taverne\n[1")]
		[InlineData("C:\\sfx\\door.wav\n[0]Intro")]
		[InlineData(null)]
		public void MalformedOrUnreadableFileWarnsAndGivesANewEmptySet(string content)
		{
			// A file in list 0 before loading shows that a failed load also empties lists the file
			// never touched.
			Drop(form, Wav("door.wav"));
			// GetTempFileName creates the file; deleting it leaves a name that no longer exists.
			string file = Path.GetTempFileName();
			if (content == null)
				File.Delete(file);
			else
				File.WriteAllText(file, content);
			bool loaded = true;

			Assert.Equal("Öffnen", CloseDialogs(() => loaded = (bool)Call(form, "loadFile", file)));
			Assert.False(loaded);
			// No description on list 3 and no file on list 0 mean the set is new and empty rather
			// than partly loaded.
			Click(form, "3");
			Assert.Equal("", Description);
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

			// D0 plays list 0's file, and going back to edit mode must stop it and unlock the
			// buttons and description.
			Key(form, Keys.D0);
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
			Mode(0);
			Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
			Assert.True(Get<ToolStripButton>(form, "BtnOpen").Enabled);
			Assert.False(Get<TextBox>(form, "TXTListDescription").ReadOnly);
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
			// The player writes a play line with the file's path to standard error, which proves
			// the key reached the right list.
			Assert.Contains("play " + sound, StdErr(() => Key(form, key)));
		}

		[Fact]
		public void SpacePausesAndResumes()
		{
			Drop(form, Wav("door.wav"));
			Mode(1);
			// Space has nothing to pause until D0 starts a sound.
			Key(form, Keys.D0);
			Key(form, Keys.Space);
			Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
			Key(form, Keys.Space);
			Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
		}
	}
}
