using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication4.Tests
{
	/// <summary>Reaches the forms' private members, makes sound files and reads standard error.</summary>
	static class Helpers
	{
		public static T Get<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		public static object Call(object form, string name, params object[] args)
		{
			return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
		}

		public static void Key(Form form, Keys keys)
		{
			Call(form, "MainFrm_KeyDown", form, new KeyEventArgs(keys));
		}

		/// <summary>Drops the files on the file list: DragEnter, then DragDrop, whose own check
		/// refuses the files outside the edit mode; returns the effect DragEnter chose.</summary>
		public static DragDropEffects Drop(Form form, params string[] files)
		{
			ListView view = Get<ListView>(form, "FileListView");
			DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
			Call(form, "FileListView_DragEnter", view, e);
			Call(form, "FileListView_DragDrop", view, e);
			return e.Effect;
		}

		public static void Click(Form form, string listKey)
		{
			Get<ToolStrip>(form, "PlayListToolBar").Items["listBtn" + listKey].PerformClick();
		}

		public static string[] Column(Form form, int column)
		{
			ListView view = Get<ListView>(form, "FileListView");
			string[] texts = new string[view.Items.Count];
			for (int i = 0; i < texts.Length; i++)
				texts[i] = view.Items[i].SubItems[column].Text;
			return texts;
		}

		/// <summary>A silent WAV file of the given length in a new temporary folder.</summary>
		public static string Wav(string name, double seconds = 0.3)
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(8000, 8, 1)))
				writer.Write(new byte[(int)(8000 * seconds)], 0, (int)(8000 * seconds));
			return path;
		}

		/// <summary>Runs the action while closing each modal window (message box or file dialog)
		/// that it opens; returns the title of the last one, or null.</summary>
		public static string CloseDialogs(Action action)
		{
			string seen = null;
			using (Timer timer = new Timer())
			{
				timer.Interval = 300;
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open.Modal)
						{
							seen = open.Text;
							open.Close();
							break;
						}
				};
				timer.Start();
				action();
			}
			return seen;
		}

		[DllImport("libc")] static extern int dup(int fd);
		[DllImport("libc")] static extern int dup2(int fd, int fd2);
		[DllImport("libc")] static extern int open(string path, int flags);
		[DllImport("libc")] static extern int close(int fd);

		/// <summary>What the action writes to standard error, from this process (managed and
		/// native) and from the programs it starts; waits up to 5 s for the text waitFor.</summary>
		public static string StdErr(Action action, string waitFor = "")
		{
			string file = Path.GetTempFileName();
			StringWriter managed = new StringWriter();
			TextWriter oldError = Console.Error;
			int saved = dup(2);
			int fd = open(file, 1);
			dup2(fd, 2);
			close(fd);
			Console.SetError(managed);
			try
			{
				action();
				DateTime end = DateTime.Now.AddSeconds(5);
				while (!File.ReadAllText(file).Contains(waitFor) && !managed.ToString().Contains(waitFor) && DateTime.Now < end)
					System.Threading.Thread.Sleep(50);
			}
			finally
			{
				Console.SetError(oldError);
				dup2(saved, 2);
				close(saved);
			}
			return File.ReadAllText(file) + managed;
		}
	}
}
