/*
 * Runs the shared FormTests against the MainFrm of the v002 alias with its own mode and title
 * texts, and adds checks of its save and load formats and of how a list key steps through a list's
 * files.
 */
extern alias v002;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static WindowsApplication4.Tests.Helpers;
using MainFrm = v002::WindowsApplication4.MainFrm;

namespace WindowsApplication4.Tests
{
	/// <summary>The jobs of the earlier version, 002, beside those in FormTests.</summary>
	public class Tests002 : FormTests<MainFrm>
	{
		protected override string EditMode { get { return "Bearbeiten"; } }
		protected override string NewTitle { get { return "HeroQuestSoundFX - Neue Datei"; } }

		[Fact]
		public void SaveWritesEachListHeaderAndItsPaths()
		{
			string door = Wav("door.wav");
			Click(form, "3");
			Description = "Taverne";
			Drop(form, door);
			string file = Path.GetTempFileName();
			Assert.True((bool)Call(form, "saveFile", file));

			string[] lines = File.ReadAllLines(file);
			// 36 headers plus the one path under list 3 give 37 lines, with list z's header last
			// at 36.
			Assert.Equal(37, lines.Length);
			Assert.Equal(new[] { "[2]", "[3]Taverne", door, "[4]" }, new[] { lines[2], lines[3], lines[4], lines[5] });
			Assert.Equal("[z]", lines[36]);
		}

		[Fact]
		public void OpenReadsDescriptionsAndOnlyFullPathLines()
		{
			string file = Path.GetTempFileName();
			// Only sfx/rain.wav has no root, so it must be dropped, while both the drive path and
			// the slash path are kept.
			File.WriteAllLines(file, new[] { "[0]Intro", "[3]Taverne", @"C:\sfx\door.wav", "/sfx/wind.wav", "sfx/rain.wav", "[z]" });
			Assert.True((bool)Call(form, "loadFile", file));

			Click(form, "3");
			Assert.Equal("Taverne", Description);
			Assert.Equal(new[] { "/sfx/wind.wav", @"C:\sfx\door.wav" }, Column(form, 0));
			Click(form, "0");
			Assert.Equal("Intro", Description);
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

			// A list of one file plays it at once; for list 4 the first press may start either
			// file, and the second must start the other.
			Assert.Contains("play " + single, StdErr(() => Key(form, Keys.D3)));
			string err = StdErr(() => Key(form, Keys.D4));
			string first = err.Contains(door) ? door : wind;
			Assert.Contains("play " + first, err);
			Assert.Contains("play " + (first == door ? wind : door), StdErr(() => Key(form, Keys.D4)));
		}
	}
}
