/*
 * Runs a keyboard-driven sound board with two modes. In preparation mode ("Vorbereitung") the user
 * drops audio files onto 36 lists keyed "0"–"9" and "a"–"z", gives each list a description and an
 * effect flag, and saves or loads them as a text file. In performance mode ("Auftritt") hotkeys
 * pick lists. playLists, descriptionList and effectList share those keys and are rebuilt together
 * by clearPlayLists, while currentListKey chooses the list that the view and the drop, delete and
 * description handlers act on. A music key fades out the current track and loads its list,
 * shuffled, into the hidden player's queue; Alt or an effect list instead plays one random file in
 * a separate player over the music. Entering performance mode records and disables the screen
 * saver, and leaving that mode or closing the form turns it back on.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using WMPLib;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace WindowsApplication4
{
    public class MainFrm : Form
    {
        /// <summary>
        /// Chooses what fadeOut does once the volume has been lowered: Next advances the player's
        /// queue and Stop halts it.
        /// </summary>
        private enum FadeOutAction {Next, Stop};
        /// <summary>
        /// The values 0 and 1 follow the order of the items added to ProgramMode, so a cast
        /// compares directly with SelectedIndex.
        /// </summary>
        private enum Mode {Vorbereitung, Auftritt};

        /// <summary>
        /// Win32 SystemParametersInfo actions: 16 reads whether the screen saver is enabled into
        /// lpvParam, and 17 sets it from uParam.
        /// </summary>
        const int SPI_SETSCREENSAVEACTIVE = 17;
        const int SPI_GETSCREENSAVEACTIVE = 16;
        private const string buttonNamePrefix = "listBtn";
        private const string newFileDescription = "Neue Zusammenstellung";
        /// <summary>
        /// Marker placed after the key inside a saved header line, as in "[3-effect]", to store the
        /// effect flag.
        /// </summary>
        private const string effectIdentifier = "-effect";
        /// <summary>
        /// Screen saver state read when performance mode begins. It is false until then, so
        /// checkEnableScreenSaver does nothing before the first switch into that mode.
        /// </summary>
        private bool screenSaverActive;

        /// <summary>
        /// The returned bool is ignored at every call site in this form.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern bool SystemParametersInfo(
            int uAction,
            int  uParam,
            ref bool lpvParam,
            int fuWinIni);

        /// <summary>
        /// Full path of the file last opened or saved, or "" for a set that has never been saved.
        /// </summary>
        private string currentFile;
        /// <summary>
        /// Key of the list shown in the view. It stays null only until Form1_Load selects "0", and
        /// the TextChanged and CheckedChanged handlers test for that.
        /// </summary>
        private string currentListKey;

        // Playlisten
        SortedList playLists;
        /// <summary>
        /// Maps each key to its description text, which also becomes the tooltip of that key's
        /// button.
        /// </summary>
        SortedList descriptionList;
        /// <summary>
        /// Maps each key to a boxed bool. True makes the key play an overlay effect in performance
        /// mode instead of switching the music list.
        /// </summary>
        SortedList effectList;

        // Eintrag in Abspielliste
        private struct PlayListEntry
        {
            /// <summary>
            /// Entries are structs, so list[i] returns a copy and code that changes a field must
            /// write the entry back. baseName holds the file name shown in the view, or "Datei
            /// nicht gefunden" when loadFile finds no file at the path.
            /// </summary>
            public string baseName;
            /// <summary>
            /// Path written to saved files and handed to the players. It also fills the view's
            /// first column, which the Delete handler matches against.
            /// </summary>
            public string fullPath;
            public int cntPlayed;
        }

        public MainFrm()
        {
            // Creates the controls only; the buttons and lists are built later in Form1_Load.
            InitializeComponent();

        }

        /// <summary>
        /// Creates a new list of T with items in random order
        /// </summary>
        public static List<T> randomizeList<T> (List<T> list)
        {
            // Builds the result by repeatedly removing a random element from the input and
            // appending it, which leaves the input empty. Example: [A,B,C] with Next(0,3)=1 moves
            // B, then Next(0,2)=0 moves A, then C, giving [B,A,C].
            List<T> retList = new List<T>();
            // With zero or one item the input itself is returned, so the result and the argument
            // are then the same object.
            if (list.Count > 1)
            {
                Random rnd = new Random();
                while (list.Count > 0)
                {
                    // The upper bound of Next is exclusive, so cnt is always a valid index into
                    // the shrinking list.
                    int cnt = rnd.Next(0, list.Count);
                    retList.Add(list[cnt]);
                    list.RemoveAt(cnt);
                }
            }
            else
            {
                retList = list;
            }
            return retList;
        }

        private void playEffectOverlay(List<PlayListEntry> list)
        {
            // A new player object is created on every call, so several effects can overlap each
            // other and the music; it is only started when the list has at least one entry.
            WindowsMediaPlayer effectPlayer = new WindowsMediaPlayer();
            if (list.Count > 0)
            {
                // Zufällige Reihenfolge für benutzt
                list = randomizeList(list);

                // The overlay volume comes from the effect control and does not change the music
                // player's volume.
                effectPlayer.settings.volume = (int)UpDwnEffectVolume.Value;
                // Only the first entry of the shuffled list is played, which picks one effect at
                // random per key press.
                effectPlayer.URL = list[0].fullPath;
                effectPlayer.play();
            }
        }

        // Aktuelles Lied über 2 Sekunden ausblenden
        private void fadeOut(FadeOutAction action)
        {
                this.Cursor = Cursors.WaitCursor;
                // Without current media there is nothing to fade, and neither next nor stop is
                // issued.
                if (WindowsMediaPlayer.currentMedia != null)
                {
                    // Aktuelle Lautstärke merken und 0.1 Sekunden in Schritten reduzieren.
                    // Anschließend erst wechseln.
                    int oldVolume = WindowsMediaPlayer.settings.volume;
                    // Duration and position are in seconds; the difference is the time left in the
                    // track.
                    double dura = WindowsMediaPlayer.currentMedia.duration;
                    double curPos = WindowsMediaPlayer.Ctlcontrols.currentPosition;
                    double aussklingZeit = 0;
                    // Near the end of a track the fade is shortened to the time left, so it never
                    // runs past the track's end.
                    if (dura - curPos < 2)
                        aussklingZeit = dura - curPos;
                    else
                        aussklingZeit = 2;
                    // With no time left the fade loop is skipped, but the chosen action still
                    // runs.
                    if (aussklingZeit > 0)
                    {
                        double cnt = 0;
                        int diff = 0;
                        // A 2-second fade runs about 20 steps of 100 ms each.
                        for (cnt = aussklingZeit; cnt > 0; cnt = cnt - 0.1)
                        {
                            // Each step takes the remaining volume divided by the remaining
                            // seconds, times 0.1 s, so the volume falls roughly linearly to zero.
                            // Example: volume 50 over 2 s drops by 2 in the first step (50 / 2 *
                            // 0.1 = 2.5, truncated).
                            diff = (int)(WindowsMediaPlayer.settings.volume / cnt * 0.1);
                            WindowsMediaPlayer.settings.volume -= diff;
                            // The fade blocks the UI thread for up to about 2 seconds; the wait
                            // cursor set above signals this.
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    
                    switch (action)
                    {
                        case FadeOutAction.Next :
                            WindowsMediaPlayer.Ctlcontrols.next();
                            break;
                        case FadeOutAction.Stop :
                            WindowsMediaPlayer.Ctlcontrols.stop();
                            break;
                    }
                    // The saved volume is restored after next() or stop(), so the following track
                    // starts at full music volume.
                    WindowsMediaPlayer.settings.volume = oldVolume;
                }
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Makes the clicked button the only checked one and its text the current key, rebuilds the
        /// view when the key changed, and in performance mode either skips ahead or reloads the
        /// player. Buttons, hotkeys and the New and Open handlers call it, the last three with e
        /// set to null.
        /// </summary>
        private void songListClicked(object sender, EventArgs e)
        {
            // Read before currentListKey is overwritten; the comparison below depends on it.
            string oldListKey = currentListKey;
            foreach (ToolStripItem tsItem in PlayListToolBar.Items)
            {
                if (tsItem.Equals(sender))
                {
                    ((ToolStripButton)tsItem).CheckState = CheckState.Checked;
                }
                else
                    if (tsItem.GetType() == typeof(ToolStripButton))
                    {
                        ToolStripButton b = (ToolStripButton)tsItem;
                        b.CheckState = CheckState.Unchecked;
                    }
            }
            // The button text is the list key, so it indexes all three maps directly.
            currentListKey = ((ToolStripButton)sender).Text;
            // The view and description are rebuilt only when the key changes, so repeated clicks
            // on the same list keep the current view.
            if (oldListKey != currentListKey)
            {
                FileListView.Items.Clear();
                for (int i = 0; i < ((List<PlayListEntry>)playLists[currentListKey]).Count; i++)
                {
                    ListViewItem lvi = FileListView.Items.Add(((List<PlayListEntry>)playLists[currentListKey])[i].fullPath);
                    lvi.SubItems.Add(((List<PlayListEntry>)playLists[currentListKey])[i].baseName);
                    lvi.SubItems.Add(currentListKey);
                }
                // Setting the text raises TextChanged, which stores the same description back and
                // refreshes the button's tooltip.
                TXTListDescription.Text = (string)descriptionList[currentListKey];
                // The cast succeeds because clearPlayLists gives every key a bool entry.
                ChckBxEffect.Checked = (bool)effectList[currentListKey];
                LblListDescription.Text = "Beschreibung für Liste " + currentListKey;
            }
            if (ProgramMode.SelectedIndex == (int)Mode.Auftritt)
            {
                // Pressing the key of the list already playing skips to the next song with a fade;
                // any other key fades out, reshuffles the new list and loads it into the player.
                if (oldListKey == currentListKey && WindowsMediaPlayer.currentPlaylist.count > 0)
                    fadeOut(FadeOutAction.Next);
                else
                {
                    // The old track is faded and stopped before the queue is cleared and refilled.
                    fadeOut(FadeOutAction.Stop);

                    WindowsMediaPlayer.currentPlaylist.clear();
                    // The shuffled order is written back into playLists, so the view and a later
                    // save reflect the new order.
                    playLists[currentListKey] = randomizeList((List<PlayListEntry>)playLists[currentListKey]);
                    for (int i = 0; i < ((List<PlayListEntry>)playLists[currentListKey]).Count; i++)
                    {
                        WindowsMediaPlayer.currentPlaylist.appendItem(WindowsMediaPlayer.newMedia(((List<PlayListEntry>)playLists[currentListKey])[i].fullPath));
                    }
                    // play() is only called when the list has entries, so an empty list leaves the
                    // player stopped.
                    if (WindowsMediaPlayer.currentPlaylist.count >= 1)
                        WindowsMediaPlayer.Ctlcontrols.play();
                }
            }
        }

        /// <summary>
        /// Replaces all three maps with new empty ones, so callers that hold a reference to an old
        /// list do not see the new data.
        /// </summary>
        private void clearPlayLists()
        {

            // Keys "0"–"9" and "a"–"z" are always present after this, so lookups by a button's
            // text never miss. The same key set is built for buttons in Form1_Load and written by
            // saveFile.
            playLists = new System.Collections.SortedList();
            descriptionList = new System.Collections.SortedList();
            effectList = new System.Collections.SortedList();

            int i = 0;
            for (i = 0; i <= 9; i++)
            {
                playLists.Add(i.ToString(), new List<PlayListEntry>());
                descriptionList.Add(i.ToString(), "");
                // Every list starts as a music list with its effect flag false.
                effectList.Add(i.ToString(), false);
            }
            // ConvertToUtf32 gives 97 for "a" and 122 for "z", so this loop adds the 26 letter
            // keys.
            for (i = Char.ConvertToUtf32("a", 0); i <= Char.ConvertToUtf32("z", 0); i++)
            {
                playLists.Add(Char.ConvertFromUtf32(i), new List<PlayListEntry>());
                descriptionList.Add(Char.ConvertFromUtf32(i), "");
                effectList.Add(Char.ConvertFromUtf32(i), false);
            }
            // Tooltips are refreshed from the now empty descriptions, so buttons must already
            // exist before this is called.
            setAccessKeyToolTip();
        }

        /// <summary>
        /// The order matters: buttons must exist before clearPlayLists sets their tooltips, and the
        /// lists must exist before list "0" is selected.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            currentFile = "";
            // The same filter is set on both dialogs, with *.hqm first so it is the default
            // choice.
            SaveFileDialog.Filter = Application.ProductName + " (*.hqm)|*.hqm|Alle Dateien (*.*)|*.*";
            OpenFileDialog.Filter = Application.ProductName + " (*.hqm)|*.hqm|Alle Dateien (*.*)|*.*";

            LblVersion.Text = "V. " + Application.ProductVersion;

            // Lautstärken initialisieren
            UpDwnMusicVolume.Value = WindowsMediaPlayer.settings.volume;
            // The effect volume starts halfway between the music volume and the maximum. Example:
            // music 50, maximum 100 gives 50 + 25 = 75.
            UpDwnEffectVolume.Value = UpDwnMusicVolume.Value + (UpDwnEffectVolume.Maximum - UpDwnMusicVolume.Value) / 2;

            // Buttons für Listen anlegen
            ToolStripButton buttonI;
            for (int i = 0; i <= 9; i++)
            {
                buttonI = new ToolStripButton(i.ToString());
                buttonI.CheckOnClick = true;
                // The name prefix lets Items.Find locate a button by key here, in BtnNew_Click, in
                // BtnOpen_Click and in the description handler.
                buttonI.Name = buttonNamePrefix + buttonI.Text;
                // All 36 buttons share one handler; the sender tells which list was chosen.
                buttonI.Click += new System.EventHandler(songListClicked);
                PlayListToolBar.Items.Add(buttonI);
            }
            for (int i = Char.ConvertToUtf32("a",0); i <= Char.ConvertToUtf32("z", 0); i++)
            {
                buttonI = new ToolStripButton(Char.ConvertFromUtf32(i));
                buttonI.CheckOnClick = true;
                buttonI.Name = buttonNamePrefix + buttonI.Text;
                buttonI.Click += new System.EventHandler(songListClicked);
                PlayListToolBar.Items.Add(buttonI);
            }
            // Und die Listen
            clearPlayLists();
            // Setting the index raises SelectedIndexChanged, which enables the file buttons and
            // calls checkEnableScreenSaver; screenSaverActive is still false, so the screen saver
            // is left alone.
            ProgramMode.SelectedIndex = (int)Mode.Vorbereitung;
            // Selecting list "0" also fills the view and sets currentListKey, which the drop,
            // delete and description handlers depend on.
            ToolStripButton tsButton = (ToolStripButton)PlayListToolBar.Items.Find(buttonNamePrefix + "0", false)[0];
            songListClicked(tsButton, null);
            tsButton.CheckState = CheckState.Checked;
            this.Text = Application.ProductName + " - " +  newFileDescription;
        }

        private void FileListView_DragEnter(object sender, DragEventArgs e)
        {
            // Files can only be dropped in preparation mode; the drop handler checks the mode
            // again.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && ProgramMode.SelectedIndex == (int)Mode.Vorbereitung)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void FileListView_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && ProgramMode.SelectedIndex == (int)Mode.Vorbereitung)
            {
                string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                // One struct variable is reused for every file. Add stores a copy, so assigning
                // its fields on the next pass does not change entries already added.
                PlayListEntry ple;
                foreach (string fileName in fileList)
                {
                    FileInfo fi = new FileInfo(fileName);
                    // The view sorts rows ascending by path, so a new row may not appear at the
                    // end even though the entry is appended to the end of the list.
                    ListViewItem li = FileListView.Items.Add(fi.FullName);
                    li.SubItems.Add(fi.Name);
                    li.SubItems.Add(currentListKey);

                    ple.fullPath = fi.FullName;
                    ple.baseName = fi.Name;
                    ple.cntPlayed = 0;

                    ((List<PlayListEntry>)playLists[currentListKey]).Add(ple);
                }
            }
        }

        private void FileListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (ProgramMode.SelectedIndex == (int)Mode.Vorbereitung)
            {
                if (e.KeyCode == Keys.Delete && ((ListView)sender).SelectedItems.Count > 0)
                {
                    // MultiSelect is off, so index 0 is the only selected row; its Text is the
                    // full path column.
                    string fileNameToDelete = ((ListView)sender).SelectedItems[0].Text;
                    ((ListView)sender).SelectedItems[0].Remove();
                    // Rows are matched by path rather than by index, because the sorted view's
                    // order differs from the list's order.
                    for (int i = 0; i < ((List<PlayListEntry>)playLists[currentListKey]).Count; i++)
                        if (((List<PlayListEntry>)playLists[currentListKey])[i].fullPath == fileNameToDelete)
                        {
                            ((List<PlayListEntry>)playLists[currentListKey]).Remove(((List<PlayListEntry>)playLists[currentListKey])[i]);
                            break;
                        }
                }
            }
        }

        private void MainFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Hotkeys are ignored while preparing.
            if (ProgramMode.SelectedIndex == (int)Mode.Auftritt)
            {
                NumericUpDown upDwn;
                // Shift selects a fine step of 1 instead of the default step of 10.
                int stepDivisor = 1;
                
                if (e.Shift)
                    stepDivisor = 10;
                 
                // Alt routes the volume keys to the effect volume. Otherwise the music control
                // changes, and its ValueChanged handler updates the player.
                if (!e.Alt)
                {
                    upDwn = UpDwnMusicVolume;
                }
                else
                    upDwn = UpDwnEffectVolume;

                // Keys.Next is Page Down and Keys.Prior is Page Up. Example: value 5, minimum 0,
                // step 10 gives 5 < 10, so the value is set to 0.
                if (e.KeyCode == Keys.Next)
                {
                    // 10 / stepDivisor is integer division: 10 steps without Shift, 1 with Shift.
                    // The value is clamped to the control's minimum or maximum instead of
                    // overflowing.
                    if (upDwn.Value < upDwn.Minimum + 10 / stepDivisor)
                        upDwn.Value = upDwn.Minimum;
                    else
                        upDwn.Value -= 10 / stepDivisor;
                }
                else
                    if (e.KeyCode == Keys.Prior)
                    {
                        if (upDwn.Value > upDwn.Maximum - 10 / stepDivisor)
                            upDwn.Value = upDwn.Maximum;
                        else
                            upDwn.Value += 10 / stepDivisor;
                    }

                // Space only toggles between playing and paused; in any other state it does
                // nothing.
                if (e.KeyCode == Keys.Space)
                {
                    if (WindowsMediaPlayer.playState == WMPPlayState.wmppsPlaying)
                    {
                        WindowsMediaPlayer.Ctlcontrols.pause();
                        return;
                    }
                    if (WindowsMediaPlayer.playState == WMPPlayState.wmppsPaused)
                    {
                        WindowsMediaPlayer.Ctlcontrols.play();
                        return;
                    }
                }
                else
                {
                    // Key names such as "D5" or "NumPad5" are reduced to "5", and "A" to "a", so
                    // they match the button texts. The "d" is only stripped from names longer than
                    // one character, so the letter key D itself still maps to "d".
                    string k = e.KeyCode.ToString().ToLower().Replace("numpad", "");

                    if (k.Length > 1)
                        k = k.Replace("d", "");

                    // Only buttons are compared, and the first one whose text matches the key name
                    // is used.
                    foreach (ToolStripItem tsItem in PlayListToolBar.Items)
                    {
                        if (tsItem.GetType() == typeof(ToolStripButton)
                            && tsItem.Text == k)
                        {
                            // Alt, or a list marked as effect, plays one sound over the music
                            // instead of switching the music list.
                            if (e.Alt || (bool)effectList[tsItem.Text])
                            {
                                // A copy is passed because playEffectOverlay shuffles and thereby
                                // empties its argument; the stored list stays intact.
                                List<PlayListEntry> effectEntries = new List<PlayListEntry>();
                                for (int i = 0; i < ((List<PlayListEntry>)playLists[tsItem.Text]).Count; i++)
                                {
                                    effectEntries.Add(((List<PlayListEntry>)playLists[tsItem.Text])[i]);
                                }
                                playEffectOverlay(effectEntries);
                            }
                            else
                                songListClicked(tsItem, null);
                            break;
                        }
                    }
                }
            }
        }

        private void ProgramMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Description text, file buttons, volume controls and the effect box can only be
            // edited in preparation mode.
            TXTListDescription.ReadOnly = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Auftritt);
            BtnOpen.Enabled = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung);
            BtnSave.Enabled = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung);
            BtnSaveAs.Enabled = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung);
            BtnNew.Enabled = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung);
            UpDwnMusicVolume.Enabled = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung);
            UpDwnEffectVolume.Enabled = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung);
            ChckBxEffect.Enabled = (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung);
            
            // tmp exists only to fill the ref parameter. For the set action the new state comes
            // from uParam, which is 0 here and disables the saver.
            bool tmp=false;
            if (((ToolStripComboBox)sender).SelectedIndex == (int)Mode.Vorbereitung)
            {
                // Restores the saver before playback is stopped.
                checkEnableScreenSaver();
                if (WindowsMediaPlayer.playState != WMPPlayState.wmppsStopped)
                    WindowsMediaPlayer.Ctlcontrols.stop();
            }
            else
            {
                // The screen saver state is remembered before it is turned off, so leaving
                // performance mode or closing can restore it only if it was on.
                SystemParametersInfo(SPI_GETSCREENSAVEACTIVE, 0, ref screenSaverActive, 0);
                if (screenSaverActive == true)
                    SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 0, ref tmp, 0);
            }
            TXTListDescription.Focus();
            // Focus is moved away from the description so hotkeys are not typed into it.
            TXTHlp.Focus();
         }

        private void checkEnableScreenSaver()
        {
            // x only fills the ref parameter; uParam 1 is what enables the saver.
            // screenSaverActive is not reset, so each later call enables it again.
            bool x = false;
            // The saver is only re-enabled if it was active when performance mode began.
            if (screenSaverActive == true)
                SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 1, ref x, 0);
        }

        private bool saveFile(string fileName)
        {
            bool retValue = false;
            StreamWriter sw = null;
            try
            {
                // The writer replaces any existing file and writes UTF-8, which matches the
                // encoding loadFile reads with.
                sw = new StreamWriter(fileName);
                string output;
                int i, j;
                // File format: a line "[key]" or "[key-effect]" followed by the description, then
                // one full path per line until the next bracket line.
                for (i = 0; i <= 9; i++)
                {
                    output = "[" + i.ToString();
                    // Example: key "3" with its flag set and description "Tavern" gives the line
                    // "[3-effect]Tavern".
                    output += (bool)effectList[i.ToString()] ? effectIdentifier : "";
                    output += "]" ;
                    output += (string)descriptionList[i.ToString()];
                    sw.WriteLine(output);
                    for (j = 0; j < ((List<PlayListEntry>)playLists[i.ToString()]).Count; j++)
                    {
                        sw.WriteLine(((List<PlayListEntry>)playLists[i.ToString()])[j].fullPath);
                    }
                }
                // The loop bounds must match clearPlayLists, or lists would be lost on save.
                for (i = Char.ConvertToUtf32("a", 0); i <= Char.ConvertToUtf32("z", 0); i++)
                {
                    output = "[" + Char.ConvertFromUtf32(i);
                    output += (bool)effectList[Char.ConvertFromUtf32(i)] ? effectIdentifier : "";
                    output += "]";
                    output += (string)descriptionList[Char.ConvertFromUtf32(i)];
                    sw.WriteLine(output);
                    for (j = 0; j < ((List<PlayListEntry>)playLists[Char.ConvertFromUtf32(i)]).Count; j++)
                    {
                        sw.WriteLine(((List<PlayListEntry>)playLists[Char.ConvertFromUtf32(i)])[j].fullPath);
                    }
                }
                // Reached only after every line is written. An exception shows a message and
                // returns false, and finally closes the writer in both cases, which also flushes
                // the written text.
                retValue = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Datei kann nicht gespeichert werden: " + fileName + "\n" + err.Message,
                    "Speichern",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Sets each playlist button's tooltip to its list description. PlayListToolBar holds only
        /// the 36 buttons added in Form1_Load, so the cast and the lookup succeed for every item.
        /// </summary>
        private void setAccessKeyToolTip()
        {
            ToolStripButton tsButton;
            ToolStripItem tsItem;
            int i;
            for (i = 0; i < PlayListToolBar.Items.Count; i++)
            {
                tsItem = PlayListToolBar.Items[i];
                {
                    tsButton = (ToolStripButton)tsItem;
                    tsButton.ToolTipText = (string)descriptionList[tsButton.Text];
                }
            }
        }

        private bool loadFile(string fileName)
        {
            
            StreamReader sr = null;
            string tmpKey="";
            bool retValue = false;
            try
            {
                sr = new StreamReader(fileName, System.Text.Encoding.UTF8);
                string line;
                string lowerLine;
                FileInfo fi;

                // The old lists are replaced before the first line is read, so lines from the file
                // fill new, empty lists.
                clearPlayLists();

                while (!sr.EndOfStream)
                {
                    // The whole line is lowercased for the key, the effect marker and the paths;
                    // the description is taken from the line as read.
                    line = sr.ReadLine();
                    lowerLine = line.ToLower();
                    if (lowerLine.StartsWith("["))
                    {
                        // The key is the single character after "[", and the description starts at
                        // index 3, after "]" once "-effect" is removed.
                        tmpKey =  lowerLine.Substring(1, 1);
                        // The flag is set when the lowered header contains "-effect]"; otherwise
                        // it stays false from clearPlayLists.
                        effectList[tmpKey] = lowerLine.Contains(effectIdentifier + "]");
                        lowerLine = lowerLine.Replace(effectIdentifier + "]", "]");
                        // Removing the marker shortens lowerLine, and that difference moves the
                        // start index. Example: "[3-effect]Tavern" (16 chars) becomes "[3]tavern"
                        // (9 chars), so 16 - 9 + 3 = 10 and the description is "Tavern". Without a
                        // marker, "[3]Tavern" gives 9 - 9 + 3 = 3.
                        descriptionList[tmpKey] = line.Substring(line.Length - lowerLine.Length + 3);
                    }
                    else
                    {
                        // Path lines before the first bracket line use an empty key, which has no
                        // list.
                        if (lowerLine != "")
                        {
                            PlayListEntry ple;
                            // The stored path is the lowered line, so paths come back lowercase
                            // after a load and are saved that way.
                            fi = new FileInfo(lowerLine);
                            ple.fullPath = lowerLine;
                            // Missing files are kept with a placeholder name, so saving again
                            // keeps their paths.
                            if (fi != null && File.Exists(lowerLine))
                                ple.baseName = fi.Name;
                            else
                                ple.baseName = "Datei nicht gefunden";
                            ple.cntPlayed = 0;
                            ((List<PlayListEntry>)playLists[tmpKey]).Add(ple);
                        }
                    }
                }
                // Any exception before this point, such as a path line under a key that has no
                // list, skips to the catch and returns false.
                retValue = true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Datei kann nicht geöffnet werden: " + fileName + "\n" + err.Message,
                    "Öffnen",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                // A failed load resets to an empty set, since clearPlayLists has already discarded
                // the old lists.
                BtnNew_Click(BtnNew, null);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
                // Tooltips are refreshed even after a failed load.
                setAccessKeyToolTip();
            }
            
            return retValue;
        }

        /// <summary>
        /// Resets to an empty, unsaved set and shows list "0". loadFile also calls it after a
        /// failed load.
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            currentFile = "";
            FileListView.Items.Clear();
            clearPlayLists();
            // The key is set to "1" so that the following click on "0" counts as a change and
            // rebuilds the view.
            currentListKey = "1";
            ToolStripButton tsButton = (ToolStripButton)PlayListToolBar.Items.Find(buttonNamePrefix + "0", false)[0];
            songListClicked(tsButton, null);
            this.Text = Application.ProductName + " - " + newFileDescription;
        }

        private void BtnSaveAs_Click(object sender, EventArgs e)
        {
            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The title and currentFile change only after a successful save. Cancelling the
                // dialog or a failed save leaves them as they were.
                if (saveFile(SaveFileDialog.FileName))
                {
                    FileInfo fi = new FileInfo(SaveFileDialog.FileName);
                    this.Text = Application.ProductName + " - " + fi.Name;
                    currentFile = fi.FullName;
                }
            }
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // On failure loadFile has already reset the form through BtnNew_Click, so nothing
                // more is done here.
                if (loadFile(OpenFileDialog.FileName))
                {
                    
                    FileInfo fi = new FileInfo(OpenFileDialog.FileName);
                    // As in BtnNew_Click, "1" makes the selection of "0" count as a change, so the
                    // loaded list and description are shown.
                    currentListKey = "1";
                    ToolStripButton tsButton = (ToolStripButton)PlayListToolBar.Items.Find(buttonNamePrefix + "0", false)[0];
                    songListClicked(tsButton, null);
                    this.Text = Application.ProductName + " - " + fi.Name;
                    currentFile = fi.FullName;
                }
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (currentFile == "")
            {
                BtnSaveAs_Click(BtnSaveAs, e);
                return;
            }
            // Saves to the known path without touching the title; saveFile reports any failure
            // itself.
            saveFile(currentFile);
        }

        private void TXTListDescription_TextChanged(object sender, EventArgs e)
        {
            // TextChanged can fire during form setup before a list is selected.
            if (currentListKey != null)
            {
                descriptionList[currentListKey] = ((TextBox)sender).Text;
                // Looks up the button by name prefix plus key, so the tooltip follows the
                // description as it is typed.
                PlayListToolBar.Items.Find(buttonNamePrefix + currentListKey, false)[0].ToolTipText = ((TextBox)sender).Text;
            }
            
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The screen saver is restored on close, even when still in performance mode.
            checkEnableScreenSaver();
        }

        private void UpDwnMusicVolume_ValueChanged(object sender, EventArgs e)
        {
            // The control sets the player's volume directly. fadeOut changes the player's volume
            // without updating this control and restores it at the end.
            WindowsMediaPlayer.settings.volume = (int)((NumericUpDown)sender).Value;
        }

        private void BTNExplorer_Click(object sender, EventArgs e)
        {
            // Starts Windows Explorer as a separate process; the form does not track it.
            Process.Start("explorer");
        }

        private void ChckBxEffect_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when songListClicked loads the stored flag; writing it
            // back stores the same value.
            if (currentListKey != null)
            {
                effectList[currentListKey] = ((CheckBox)sender).Checked;
            }
        }

        /// <summary>
        /// Container for designer components, freed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView FileListView;
        private System.Windows.Forms.ToolStrip GeneralToolBar;
        private System.Windows.Forms.ColumnHeader BaseFileName;
        private System.Windows.Forms.ColumnHeader FullFileName;
        private System.Windows.Forms.ColumnHeader AccessKey;
        /// <summary>
        /// The music player. It is hidden (Visible is false) and is driven only from code.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer WindowsMediaPlayer;
        private System.Windows.Forms.ToolStrip PlayListToolBar;
        /// <summary>
        /// Mode selector. Its two items are added in Mode order, and it is a drop-down list, so
        /// only those two indexes can be chosen.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox ProgramMode;
        private System.Windows.Forms.ToolStripButton BtnOpen;
        private System.Windows.Forms.ToolStripButton BtnNew;
        private System.Windows.Forms.ToolStripButton BtnSave;
        private System.Windows.Forms.ToolStripButton BtnSaveAs;
        private System.Windows.Forms.ToolStripLabel LblMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.Label LblListDescription;
        private System.Windows.Forms.TextBox TXTListDescription;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.Label LblVolume;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox TXTHlp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton BTNExplorer;
        private System.Windows.Forms.NumericUpDown UpDwnEffectVolume;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown UpDwnMusicVolume;
        private System.Windows.Forms.CheckBox ChckBxEffect;
        private System.Windows.Forms.ToolStripLabel LblVersion;

        /// <summary>
        /// Frees the designer components when disposing, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. It sets KeyPreview so MainFrm_KeyDown sees keys before
        /// the focused control, sets AllowDrop and ascending sorting on the file view and turns off
        /// its multi-select, and wires the form, toolbar and view events to the handlers above. No
        /// buttons are added to PlayListToolBar here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.GeneralToolBar = new System.Windows.Forms.ToolStrip();
            this.LblMode = new System.Windows.Forms.ToolStripLabel();
            this.ProgramMode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnNew = new System.Windows.Forms.ToolStripButton();
            this.BtnOpen = new System.Windows.Forms.ToolStripButton();
            this.BtnSave = new System.Windows.Forms.ToolStripButton();
            this.BtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BTNExplorer = new System.Windows.Forms.ToolStripButton();
            this.LblVersion = new System.Windows.Forms.ToolStripLabel();
            this.WindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.PlayListToolBar = new System.Windows.Forms.ToolStrip();
            this.FileListView = new System.Windows.Forms.ListView();
            this.FullFileName = new System.Windows.Forms.ColumnHeader();
            this.BaseFileName = new System.Windows.Forms.ColumnHeader();
            this.AccessKey = new System.Windows.Forms.ColumnHeader();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.LblListDescription = new System.Windows.Forms.Label();
            this.TXTListDescription = new System.Windows.Forms.TextBox();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.LblVolume = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ChckBxEffect = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TXTHlp = new System.Windows.Forms.TextBox();
            this.UpDwnEffectVolume = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.UpDwnMusicVolume = new System.Windows.Forms.NumericUpDown();
            this.GeneralToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WindowsMediaPlayer)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDwnEffectVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDwnMusicVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // GeneralToolBar
            // 
            this.GeneralToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.GeneralToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LblMode,
            this.ProgramMode,
            this.toolStripSeparator1,
            this.BtnNew,
            this.BtnOpen,
            this.BtnSave,
            this.BtnSaveAs,
            this.toolStripSeparator2,
            this.BTNExplorer,
            this.LblVersion});
            this.GeneralToolBar.Location = new System.Drawing.Point(0, 0);
            this.GeneralToolBar.Name = "GeneralToolBar";
            this.GeneralToolBar.Size = new System.Drawing.Size(886, 25);
            this.GeneralToolBar.TabIndex = 1;
            this.GeneralToolBar.Text = "Allgemeines";
            // 
            // LblMode
            // 
            this.LblMode.Name = "LblMode";
            this.LblMode.Size = new System.Drawing.Size(38, 22);
            this.LblMode.Text = "Modus";
            // 
            // ProgramMode
            // 
            this.ProgramMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProgramMode.Items.AddRange(new object[] {
            "Vorbereitung",
            "Auftritt"});
            this.ProgramMode.Name = "ProgramMode";
            this.ProgramMode.Size = new System.Drawing.Size(121, 25);
            this.ProgramMode.SelectedIndexChanged += new System.EventHandler(this.ProgramMode_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnNew
            // 
            this.BtnNew.Image = ((System.Drawing.Image)(resources.GetObject("BtnNew.Image")));
            this.BtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(46, 22);
            this.BtnNew.Text = "Neu";
            this.BtnNew.Click += new System.EventHandler(this.BtnNew_Click);
            // 
            // BtnOpen
            // 
            this.BtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("BtnOpen.Image")));
            this.BtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(61, 22);
            this.BtnOpen.Text = "Öffnen";
            this.BtnOpen.Click += new System.EventHandler(this.BtnOpen_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Image = ((System.Drawing.Image)(resources.GetObject("BtnSave.Image")));
            this.BtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(74, 22);
            this.BtnSave.Text = "Speichern";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnSaveAs
            // 
            this.BtnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("BtnSaveAs.Image")));
            this.BtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSaveAs.Name = "BtnSaveAs";
            this.BtnSaveAs.Size = new System.Drawing.Size(103, 22);
            this.BtnSaveAs.Text = "Speichern unter";
            this.BtnSaveAs.Click += new System.EventHandler(this.BtnSaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // BTNExplorer
            // 
            this.BTNExplorer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BTNExplorer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTNExplorer.Name = "BTNExplorer";
            this.BTNExplorer.Size = new System.Drawing.Size(80, 22);
            this.BTNExplorer.Text = "Datei-Explorer";
            this.BTNExplorer.Click += new System.EventHandler(this.BTNExplorer_Click);
            // 
            // LblVersion
            // 
            this.LblVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(42, 22);
            this.LblVersion.Text = "Version";
            // 
            // WindowsMediaPlayer
            // 
            this.WindowsMediaPlayer.Enabled = true;
            this.WindowsMediaPlayer.Location = new System.Drawing.Point(0, 601);
            this.WindowsMediaPlayer.Name = "WindowsMediaPlayer";
            this.WindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WindowsMediaPlayer.OcxState")));
            this.WindowsMediaPlayer.Size = new System.Drawing.Size(686, 45);
            this.WindowsMediaPlayer.TabIndex = 2;
            this.WindowsMediaPlayer.Visible = false;
            // 
            // PlayListToolBar
            // 
            this.PlayListToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.PlayListToolBar.Location = new System.Drawing.Point(0, 25);
            this.PlayListToolBar.Name = "PlayListToolBar";
            this.PlayListToolBar.Size = new System.Drawing.Size(886, 25);
            this.PlayListToolBar.TabIndex = 3;
            this.PlayListToolBar.Text = "Abspiellisten";
            // 
            // FileListView
            // 
            this.FileListView.AllowDrop = true;
            this.FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileListView.BackColor = System.Drawing.SystemColors.Window;
            this.FileListView.BackgroundImageTiled = true;
            this.FileListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FullFileName,
            this.BaseFileName,
            this.AccessKey});
            this.FileListView.FullRowSelect = true;
            this.FileListView.GridLines = true;
            this.FileListView.Location = new System.Drawing.Point(2, 35);
            this.FileListView.MultiSelect = false;
            this.FileListView.Name = "FileListView";
            this.FileListView.Size = new System.Drawing.Size(859, 327);
            this.FileListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.FileListView.TabIndex = 0;
            this.FileListView.UseCompatibleStateImageBehavior = false;
            this.FileListView.View = System.Windows.Forms.View.Details;
            this.FileListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.FileListView_DragDrop);
            this.FileListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.FileListView_DragEnter);
            this.FileListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FileListView_KeyDown);
            // 
            // FullFileName
            // 
            this.FullFileName.Text = "Pfad";
            this.FullFileName.Width = 251;
            // 
            // BaseFileName
            // 
            this.BaseFileName.Text = "Datei";
            this.BaseFileName.Width = 356;
            // 
            // AccessKey
            // 
            this.AccessKey.Text = "Taste";
            this.AccessKey.Width = 53;
            // 
            // LblListDescription
            // 
            this.LblListDescription.AutoSize = true;
            this.LblListDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblListDescription.Location = new System.Drawing.Point(6, 13);
            this.LblListDescription.Name = "LblListDescription";
            this.LblListDescription.Size = new System.Drawing.Size(121, 13);
            this.LblListDescription.TabIndex = 4;
            this.LblListDescription.Text = "Beschreibung für Liste 0";
            // 
            // TXTListDescription
            // 
            this.TXTListDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXTListDescription.Location = new System.Drawing.Point(133, 9);
            this.TXTListDescription.Name = "TXTListDescription";
            this.TXTListDescription.Size = new System.Drawing.Size(656, 20);
            this.TXTListDescription.TabIndex = 5;
            this.TXTListDescription.TextChanged += new System.EventHandler(this.TXTListDescription_TextChanged);
            // 
            // LblVolume
            // 
            this.LblVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblVolume.AutoSize = true;
            this.LblVolume.BackColor = System.Drawing.Color.Transparent;
            this.LblVolume.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblVolume.Location = new System.Drawing.Point(693, 56);
            this.LblVolume.Name = "LblVolume";
            this.LblVolume.Size = new System.Drawing.Size(122, 13);
            this.LblVolume.TabIndex = 7;
            this.LblVolume.Text = "Allgemeine Lautstärke %";
            this.LblVolume.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(8, 56);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(872, 391);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ChckBxEffect);
            this.tabPage1.Controls.Add(this.FileListView);
            this.tabPage1.Controls.Add(this.LblListDescription);
            this.tabPage1.Controls.Add(this.TXTListDescription);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(864, 365);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dateiliste";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ChckBxEffect
            // 
            this.ChckBxEffect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChckBxEffect.AutoSize = true;
            this.ChckBxEffect.Location = new System.Drawing.Point(804, 11);
            this.ChckBxEffect.Name = "ChckBxEffect";
            this.ChckBxEffect.Size = new System.Drawing.Size(54, 17);
            this.ChckBxEffect.TabIndex = 6;
            this.ChckBxEffect.Text = "Effekt";
            this.ChckBxEffect.UseVisualStyleBackColor = true;
            this.ChckBxEffect.CheckedChanged += new System.EventHandler(this.ChckBxEffect_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TXTHlp);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(864, 365);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Kurzanleitung";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TXTHlp
            // 
            this.TXTHlp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXTHlp.BackColor = System.Drawing.SystemColors.Window;
            this.TXTHlp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTHlp.Location = new System.Drawing.Point(6, 6);
            this.TXTHlp.Multiline = true;
            this.TXTHlp.Name = "TXTHlp";
            this.TXTHlp.ReadOnly = true;
            this.TXTHlp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TXTHlp.Size = new System.Drawing.Size(852, 353);
            this.TXTHlp.TabIndex = 0;
            this.TXTHlp.Text = resources.GetString("TXTHlp.Text");
            // 
            // UpDwnEffectVolume
            // 
            this.UpDwnEffectVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpDwnEffectVolume.Location = new System.Drawing.Point(604, 54);
            this.UpDwnEffectVolume.Name = "UpDwnEffectVolume";
            this.UpDwnEffectVolume.Size = new System.Drawing.Size(59, 20);
            this.UpDwnEffectVolume.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(506, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Effektlautstärke %";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // UpDwnMusicVolume
            // 
            this.UpDwnMusicVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpDwnMusicVolume.Location = new System.Drawing.Point(821, 54);
            this.UpDwnMusicVolume.Name = "UpDwnMusicVolume";
            this.UpDwnMusicVolume.Size = new System.Drawing.Size(59, 20);
            this.UpDwnMusicVolume.TabIndex = 11;
            this.UpDwnMusicVolume.ValueChanged += new System.EventHandler(this.UpDwnMusicVolume_ValueChanged);
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(886, 453);
            this.Controls.Add(this.UpDwnMusicVolume);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UpDwnEffectVolume);
            this.Controls.Add(this.LblVolume);
            this.Controls.Add(this.PlayListToolBar);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.WindowsMediaPlayer);
            this.Controls.Add(this.GeneralToolBar);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MainFrm";
            this.Text = "HeroQuest Minstrel";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFrm_KeyDown);
            this.GeneralToolBar.ResumeLayout(false);
            this.GeneralToolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WindowsMediaPlayer)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDwnEffectVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDwnMusicVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
