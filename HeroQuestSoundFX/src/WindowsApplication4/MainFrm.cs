using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Media;
using WMPLib;
namespace WindowsApplication4
{
	public partial class MainFrm : Form
	{
		/// <summary>
		/// One sound in a list. It is a struct, so list[n] returns a copy; changing a field means
		/// writing the whole entry back.
		/// </summary>
		private struct PlayListEntry
		{
		   public string  baseName;
		   public string  fullPath;
		   public int cntPlayed;
		  }	

		/// <summary>
		/// The prefix for the names of the play list buttons in the play list tool bar.
		/// </summary>
		private const string buttonNamePrefix = "listBtn";
		/// <summary>
		/// The name of the currently opened play list file.
		/// </summary>
		private string currentFile;
		/// <summary>
		/// The key of the currently selected play list.
		/// </summary>
		private string currentListKey;
		/// <summary>
		/// The list that holds all play lists.
		/// </summary>
		private SortedList playLists;
		/// <summary>
		/// The list that holds all play list descriptions.
		/// </summary>
		private SortedList descriptionList;

		/// <summary>
		/// The constructor.
		/// </summary>
		public MainFrm()
		{
		    this.InitializeComponent();
			
		}

		

		/// <summary>
		/// Empties the given list and returns a new list with the same items in random order.
		/// Callers must keep the returned list because the input is left empty. An empty input
		/// gives an empty result.
		/// </summary>
		public static List<T> randomizeList<T>(List<T>list)
		{
		    List<T> newList = new List<T>();
			Random random=new Random();
					        //randomize list
		    while (list.Count > 0)
		    {
		     
					int pos;
					pos = random.Next(0,list.Count); 
		        newList.Add(list[pos]);
		        list.RemoveAt(pos);
		    } 
			return newList;
		}
		/// <summary>
		/// Called if one of the play list buttons is clicked.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void songListClicked(object sender, EventArgs e)
		{
			// Taken before currentListKey is overwritten. It decides both whether the view is
			// rebuilt and whether play mode skips or restarts.
			string lastListKey = currentListKey;
			//make sure that only one button can be checked at the same time
			foreach (ToolStripItem btn in PlayListToolBar.Items)
			{
				if (btn.Equals(sender))
				{
					((ToolStripButton)btn).CheckState = CheckState.Checked;
				}
				else if (btn.GetType() == typeof(ToolStripButton))
				{
					ToolStripButton button = (ToolStripButton)btn;
					button.CheckState = CheckState.Unchecked;
				}
			}
			//set the new current list
			this.currentListKey = ((ToolStripButton)sender).Text;
			int n;
			n = 0;
			// Pressing the same key again leaves the view and description as they are.
			if (lastListKey != currentListKey)  //only update if there is a change in the list
			{
			FileListView.Items.Clear();
			// Every key shown on a button exists in playLists, because both use the same 36 keys
			// "0"-"9" and "a"-"z".
			for (n = 0; n < ((List<PlayListEntry>)playLists[currentListKey]).Count; n++)
			{
			    ListViewItem item = this.FileListView.Items.Add(((List<PlayListEntry>)playLists[currentListKey])[n].fullPath);
			    item.SubItems.Add(((List<PlayListEntry>)playLists[currentListKey])[n].baseName);
			    item.SubItems.Add(this.currentListKey); 
   			}

			//update the description
			this.TXTListDescription.Text = (string)descriptionList[this.currentListKey];
			this.LblListDescription.Text = "Beschreibung für Liste " + this.currentListKey;
			}
			// Index 0 is edit mode and index 1 is play mode.
			if (this.ProgramMode.SelectedIndex == 1  ) 
			{
				// A repeated key with a filled queue skips ahead. Otherwise the list is reshuffled
				// and the player queue is rebuilt from the start.
				if ((lastListKey == currentListKey) &&   (this.WindowsMediaPlayer.currentPlaylist.count > 0)  )
					// same list key pressed again, skip to the next entry
				{ 
					WindowsMediaPlayer.Ctlcontrols.next();
				}
				else // activity here, new list,reset play list so it will be played from the beginning
			{
			    //make sure we start music on the songList
			    this.WindowsMediaPlayer.currentPlaylist.clear();

			    //randomize list
			    playLists[this.currentListKey] =randomizeList<PlayListEntry>(((List<PlayListEntry>)playLists[currentListKey]));

			    for (n = 0; n < ((List<PlayListEntry>)playLists[this.currentListKey]).Count; n++)
			    {
			        WindowsMediaPlayer.currentPlaylist.appendItem(WindowsMediaPlayer.newMedia(((List<PlayListEntry>)playLists[this.currentListKey])[n].fullPath));
			    }
				
				if (WindowsMediaPlayer.currentPlaylist.count >= 1)
			    {WindowsMediaPlayer.Ctlcontrols.play();
								}

			}
			}
		}

		/// <summary>
		/// Clears the play lists and initializes them with blank play lists (zero to nine and a to z).
		/// </summary>
		private void clearPlayLists()
		{
			//creat new hash table
			playLists = new SortedList();
			descriptionList = new SortedList();

			//add the blank playlists
			int n = 0; 
			  // Keys "0"-"9" and then "a"-"z" (code points 97 to 122), 36 lists in all. saveFile
			  // and the toolbar use the same set.
			  for (n = 0; n <= 9; n++)
			  {
				  playLists.Add(n.ToString(), new List<PlayListEntry>());
				  descriptionList.Add(n.ToString(), "");
          }
			  for (n = Char.ConvertToUtf32("a",0); n <= Char.ConvertToUtf32("z",0);  n++)
			  {
				  playLists.Add(Char.ConvertFromUtf32(n), new List<PlayListEntry>());
				  descriptionList.Add(Char.ConvertFromUtf32(n), "");
			  }
		}

		/// <summary>
		/// Called on form load.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void Form1_Load(object sender, EventArgs e)
		{ 
			// An empty name marks a file that has never been saved. BtnSave_Click uses it to fall
			// through to Save As.
			currentFile = "";	//new file name
			SaveFileDialog.Filter = "HeroQuest Sound FX Dateien (*.hsf)|*.hsf|Alle Dateien (*.*)|*.*"; 
			OpenFileDialog.Filter = this.SaveFileDialog.Filter;

			//create buttons for the play list toolbar
			ToolStripButton button;

			int n = 0;
			  for (n = 0; n <= 9; n++)
			  {
    			    button = new ToolStripButton(n.ToString());
				button.CheckOnClick = true;
				// The name prefix is what Items.Find looks up below and in the New and Open
				// handlers.
				button.Name = buttonNamePrefix + button.Text;
				button.Click += new System.EventHandler(this.songListClicked);
				PlayListToolBar.Items.Add(button);
			  }
			   for(n = Char.ConvertToUtf32("a",0);  n <= Char.ConvertToUtf32("z",0)  ; n++)
			   {
					button = new ToolStripButton(Char.ConvertFromUtf32(n));

				//configure the button
				button.CheckOnClick = true;
				button.Name = buttonNamePrefix + button.Text;
				button.Click += new System.EventHandler(this.songListClicked);

				//add the button to the tool bar
				PlayListToolBar.Items.Add(button);
			}
			
		
			//create the play lists 
			clearPlayLists();

			//select first program mode of two possibilities
			this.ProgramMode.SelectedIndex = 0;

			button =  (ToolStripButton)this.PlayListToolBar.Items.Find(buttonNamePrefix + "0", false)[0];
			// currentListKey is still null, so this counts as a change and fills the view. Mode is
			// 0, so nothing plays.
			songListClicked(button, null); //select one play list
			button.CheckState = CheckState.Checked;

			//set the title of the form
			this.Text = Application.ProductName +" - Neue Datei";
		}

		private void FileListView_DragEnter(object sender, DragEventArgs e)
		{
			//only accept files and only in edit mode
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && this.ProgramMode.SelectedIndex == 0)
			{
				// Without an effect other than None, DragDrop is never raised.
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void FileListView_DragDrop(object sender, DragEventArgs e)
		{
			//only accept files and only in edit mode
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && this.ProgramMode.SelectedIndex == 0)
			{
				// FileDrop delivers full paths. Nothing is filtered or deduplicated, so the same
				// file can appear more than once.
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				foreach (string filePath in files)
				{
					System.IO.FileInfo file = new System.IO.FileInfo(filePath);
					ListViewItem item = this.FileListView.Items.Add(file.FullName);
					item.SubItems.Add(file.Name);
					item.SubItems.Add(this.currentListKey);
					PlayListEntry entry = new PlayListEntry();
					entry.fullPath= file.FullName;
					entry.baseName = file.Name;
					entry.cntPlayed =0;

					((List<PlayListEntry>)playLists[currentListKey]).Add(entry);
				}
			}
		}

		/// <summary>
		/// In edit mode, Delete removes the selected row and the first list entry with the same
		/// full path. The view and the list must stay in step.
		/// </summary>
		private void FileListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.ProgramMode.SelectedIndex == 0)
			{
				if ((e.KeyCode == Keys.Delete) && (((ListView)sender).SelectedItems.Count > 0))
			{
				//delete item from file list
				string itemText = ((ListView)sender).SelectedItems[0].Text;
				((ListView)sender).SelectedItems[0].Remove();

				//delete item from song list
					int n =0;
				for (n = 0; n < ((List<PlayListEntry>)playLists[currentListKey]).Count; n++)
				{
					if (((List<PlayListEntry>)playLists[currentListKey])[n].fullPath == itemText)
					{
						((List<PlayListEntry>)playLists[currentListKey]).Remove(((List<PlayListEntry>)playLists[currentListKey])[n]);
						// Only one entry goes per deleted row, so duplicate paths are removed one
						// at a time.
						break;
					}
				}
			}
		}
		}

		/// <summary>
		/// KeyPreview is set, so keys reach this handler before the focused control.
		/// </summary>
		private void MainFrm_KeyDown(object sender, KeyEventArgs e)
		{
			if (ProgramMode.SelectedIndex == 1)
			{
				if (e.KeyCode == Keys.Space)
				{
				
					if (this.WindowsMediaPlayer.playState == WMPPlayState.wmppsPlaying)
					    {
							WindowsMediaPlayer.Ctlcontrols.pause();
						}
					else
					    if (this.WindowsMediaPlayer.playState == WMPPlayState.wmppsPaused)
					    {
							WindowsMediaPlayer.Ctlcontrols.play();
						}
				}
				else
				{
					// Maps keys to list names: D5 gives "d5" and then "5", NumPad5 gives "5", and
					// A gives "a". F1 gives "f1" and Delete gives "delete"; these match no button
					// and are ignored.
					string keyName = e.KeyCode.ToString().ToLower().Replace("numpad","");
					if ((keyName.Length == 2) && keyName.StartsWith("d"))
					{
						keyName = keyName.Substring(1);
					}
					foreach (ToolStripItem item in this.PlayListToolBar.Items)
					{
				if ((item.GetType() == typeof(ToolStripButton)) &&
						(item.Text == keyName))
					{
					    songListClicked(item, null);
						break;
							}
					}
				}
			}
		}

		/// <summary>
		/// File buttons and description editing are only available in edit mode. Leaving play mode
		/// stops playback.
		/// </summary>
		private void ProgramMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			//in play mode the description is read only
			this.TXTListDescription.ReadOnly = ((ToolStripComboBox)sender).SelectedIndex == 1;
			this.BtnOpen.Enabled = ((ToolStripComboBox)sender).SelectedIndex == 0;
			this.BtnSave.Enabled = ((ToolStripComboBox)sender).SelectedIndex == 0;
			this.BtnSaveAs.Enabled = ((ToolStripComboBox)sender).SelectedIndex == 0;
			this.BtnNew.Enabled = ((ToolStripComboBox)sender).SelectedIndex == 0;
			if ( ((ToolStripComboBox)sender).SelectedIndex == 0)
			{
				if (WindowsMediaPlayer.playState != WMPPlayState.wmppsStopped)
				{
					WindowsMediaPlayer.Ctlcontrols.stop();
				}
						    	
			}
		}

		/// <summary>
		/// Saves the currently opened file to the specified file name.
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns>Returns true if the file was successfully saved, false otherwise.</returns>
		private bool saveFile(string fileName)
		{
			StreamWriter stream = null;
			int n, pos;
			string description;
			bool retValue = false;

			try
			{
				stream = new StreamWriter(fileName);
				// The format is a header "[k]description" followed by one full path per line, for
				// keys 0-9 and then a-z. Example: "[3]Tavern" followed by "C:\sfx\door.wav".
				for (n = 0; n <= 9; n++)
				  {
					description ="[" + n.ToString() +"]";
			        description += (string)descriptionList[n.ToString()];

					stream.WriteLine(description);
					for (pos = 0; pos < ((List<PlayListEntry>)playLists[n.ToString()]).Count; pos++)
					{
						stream.WriteLine(((List<PlayListEntry>)playLists[n.ToString()])[pos].fullPath);
					}
				  }
				  for (n = Char.ConvertToUtf32("a", 0); n <= Char.ConvertToUtf32("z", 0); n++)
				  {
					stream.WriteLine("[" + Char.ConvertFromUtf32(n) +"]" + descriptionList[Char.ConvertFromUtf32(n)]);
					for (pos = 0; pos < ((List<PlayListEntry>)playLists[Char.ConvertFromUtf32(n)]).Count; pos++)
					{
						stream.WriteLine(((List<PlayListEntry>)playLists[Char.ConvertFromUtf32(n)])[pos].fullPath);
					}
				  }
				  retValue = true;
			}
			catch (Exception exc)
			{
				MessageBox.Show("Datei kann nicht gespeichert werden: " + fileName + "\n" + exc.Message, "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Warning);  
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}
		    return retValue;
		}

		/// <summary>
		/// Loads a file.
		/// </summary>
		/// <param name="fileName">The file name of the file to open.</param>
		/// <returns>Returns true if the file was successfully opened, false otherwise.</returns>
		private bool loadFile(string fileName)
		{
			StreamReader stream = null;
			string currentKey = "";
			bool retValue = false;

			try
			{
			stream = new StreamReader(fileName, Encoding.UTF8);
			// The lists are replaced before reading, so on failure the catch resets to a blank
			// file instead of keeping partial data.
			clearPlayLists();

			while (!stream.EndOfStream)
			{
				string line = stream.ReadLine();

				if (line.StartsWith("["))
				{
					// "[3]Tavern" gives key "3" and description "Tavern". A header shorter than 3
					// characters throws and is caught below.
					currentKey = line.Substring(1,1);
					descriptionList[currentKey] = line.Substring(3 ,(line.Length - 3));
				}
				else  if ((line.Length > 1) && ( line.Substring(1,1) == ":" || Path.IsPathRooted(line)))
				{
					PlayListEntry entry = new PlayListEntry();
					
					entry.fullPath= line;
					System.IO.FileInfo file = new System.IO.FileInfo(line);
					if (file != null && file.Exists)
					{
						entry.baseName = file.Name;
					}
					else
					{
						 entry.baseName =  "Datei nicht gefunden";
					}
					entry.cntPlayed = 0;

					((List<PlayListEntry>)playLists[currentKey]).Add(entry);
				}
			}
			retValue = true;
			}
			catch (Exception exc)
			 {
				MessageBox.Show("Datei kann nicht geöffnet werden: " + fileName + "\n" + exc.Message, "Öffnen", MessageBoxButtons.OK, MessageBoxIcon.Warning);  
				this.BtnNew_Click(this.BtnNew, null);  //create a new file
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}
			return retValue;
		}

		private void BtnNew_Click(object sender, EventArgs e)
		{
			currentFile = "";
			this.FileListView.Items.Clear();
			clearPlayLists();
	
			// Any key other than "0" makes songListClicked see a change, so it refreshes the view
			// and the description.
			this.currentListKey = "1";
			ToolStripButton button;
			
			
			button =  (ToolStripButton)this.PlayListToolBar.Items.Find(buttonNamePrefix + "0", false)[0];
			songListClicked(button, null); //select first play list

			this.Text = Application.ProductName +" - Neue Datei";
		}

		private void BtnSaveAs_Click(object sender, EventArgs e)
		{
			if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (this.saveFile(SaveFileDialog.FileName))
				{
					System.IO.FileInfo file = new System.IO.FileInfo(SaveFileDialog.FileName);
					this.Text = Application.ProductName + " - " +  file.Name;
					this.currentFile = file.FullName;
				}
			}
		}

		private void BtnOpen_Click(object sender, EventArgs e)
		{
			if (this.OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (this.loadFile(OpenFileDialog.FileName))
				{
					System.IO.FileInfo file = new System.IO.FileInfo(OpenFileDialog.FileName);
					
					// Any key other than "0" forces songListClicked to reload the view and
					// description from the loaded data.
					this.currentListKey = "1";
					ToolStripButton button;
					
					button =  (ToolStripButton)this.PlayListToolBar.Items.Find(buttonNamePrefix + "0", false)[0];
					songListClicked(button, null); //select first play list
					this.Text = Application.ProductName + " - " +  file.Name;
					this.currentFile = file.FullName;
				}
			}
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			if (this.currentFile == "")
			{
				this.BtnSaveAs_Click(this.BtnSaveAs, e);
			}
			else
			{
				this.saveFile(this.currentFile);
			}
		}

		private void TXTListDescription_TextChanged(object sender, EventArgs e)
		{
			// TextChanged can fire before any list has been selected.
			if (currentListKey != null)
			{
				descriptionList[currentListKey] = ((TextBox)sender).Text;
			}
		}
       

    }
}
