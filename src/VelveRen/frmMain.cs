/*
 * Ties a hidden media player control to a library list view and an info panel. On first activation
 * it loads the library, offering an import when it is empty, and fills the list. The list shows
 * either the full library or a playlist read from a .PL file and resolved to tracks through serial
 * IDs. It is sorted by the list's chosen column and direction. Play-state events refresh the
 * panel, correct stored durations, honour the one-shot stop or close flags and auto-advance to the
 * next track. The playlist load and delete menus are rebuilt from the playlist directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using VelveRen.Classes;

namespace VelveRen
{
    public partial class frmMain : Form
    {
        public Random rnd = new Random();


        /// <summary>
        /// Holds the library. CurrentPlaylist reads it, RunInit loads it, and the add and import
        /// paths extend it.
        /// </summary>
        public MediaInfo _MediaInfo = new MediaInfo();
        /// <summary>
        /// An empty value means the full library. SetCurrentPlaylist resets it to empty and only
        /// sets a name once that playlist's file exists.
        /// </summary>
        protected String _CurrentPlaylistName = "";

        /// <summary>
        /// Set when a track ends and the next one has been selected. Later play-state events keep
        /// trying to start playback until it moves or _AutoStartMax passes.
        /// </summary>
        bool _NeedAnAutoStart = false;
        /// <summary>
        /// Deadline for the auto-start retries, set to ten seconds after the media-ended event.
        /// </summary>
        DateTime _AutoStartMax = DateTime.Now;


        /// <summary>
        /// Serial IDs of the loaded playlist in file order, cleared and refilled by
        /// SetCurrentPlaylist and read by CurrentPlaylist.
        /// </summary>
        public List<int> _CurrentPlaylistSerials = new List<int>();
        /// <summary>
        /// Lets RunInit do its one-time load on the first Activated event only.
        /// </summary>
        protected bool bInit = true;

        public void SaveState()
        {
        }
        protected void LoadState()
        {
        }
        /// <summary>
        /// Reads CustomFuncKeys.DAT from the current working directory and returns the trimmed rest
        /// of the first line starting with the key and a colon. For example, the line "FINDDUPES: 1
        /// " with key FINDDUPES gives "1". A missing file or no matching line gives "". The match
        /// is case-sensitive.
        /// </summary>
        protected String ReadCustomFuncKey(String pKey)
        {
            if (File.Exists("CustomFuncKeys.DAT"))
            {
                String[] lines = File.ReadAllLines("CustomFuncKeys.DAT");
                foreach (String line in lines)
                {
                    if (line.StartsWith(pKey + ":"))
                    {
                        return line.Replace(pKey + ":", "").Trim();
                    }
                }
            }
            return "";
        }

        public frmMain()
        {
            InitializeComponent();
            // The Find Duplicates item is visible only when the key's value is exactly "1".
            miFindDupes.Visible = ReadCustomFuncKey("FINDDUPES") == "1";
            // These go through the properties rather than the fields so the link label texts and
            // positions are set as well.
            CloseAfterTrack = false;
            StopAfterTrack = false;
            StatusDisp = "";
            RightStatusDisp = "";

            // Playback is stopped before the panel is handed the player control, and the volume is
            // set after it.
            MIP.StopMedia();
            MIP.WiMP = this.WiMP;
            MIP.VolumeSetting = 50;
            // Makes sure the playlist directory exists, so enumerating it in
            // LoadPlaylistDropdownMenu and building paths under it have a real folder.
            System.IO.Directory.CreateDirectory(Playlist.PlaylistDir());


        }
        public AxWMPLib.AxWindowsMediaPlayer ExposeWiMP
        {
            get { return this.WiMP; }
        }
        public Widgets.UC_LibraryLoad LibraryLoadPanel
        {
            get { return this.uC_LibraryLoad1; }
        }
        public bool ValidFileName
        {
            get
            {
                return MIP.ValidFileName;
            }
        }
        /// <summary>
        /// With no panel, the getter gives "" and the setter does nothing.
        /// </summary>
        public string FileName
        {
            get
            {
                if (MIP != null)
                    return MIP.TrackFileName;
                else
                    return "";
            }
            set
            {
                if (MIP != null)
                    MIP.TrackFileName = value;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FileName = @"D:\Trax\AFI\Crash Love (Deluxe Edition)\03 - End Transmission.mp3";
        }
        protected void UpdateTrackListHeader()
        {
            if (this._CurrentPlaylistName == "")
            {
                lblCurrentTrackLibHeader.Text = "Full Library";
            }
            else
            {
                lblCurrentTrackLibHeader.Text = "Playlist: " + this._CurrentPlaylistName;
            }
        }

        /// <summary>
        /// The setter loads through SetCurrentPlaylist, then ticks menu items against the name
        /// actually loaded. If the file was missing the name is empty, so only Full Library ends up
        /// checked. Tags are compared trimmed and case-insensitively.
        /// </summary>
        public String CurrentPlaylistName
        {
            get
            {
                return this._CurrentPlaylistName;
            }
            set
            {
                SetCurrentPlaylist(value);
                this.miLoadListFullLibrary.Checked = (this._CurrentPlaylistName.Trim() == "");
                foreach (ToolStripMenuItem X in this.miLoadPlaylist.DropDownItems)
                {
                    if ((X != this.miLoadListFullLibrary) && (X.Tag != null))
                    {
                        X.Checked = (X.Tag.ToString().Trim().ToLower() == this._CurrentPlaylistName.Trim().ToLower());
                    }
                }
                UpdateTrackListHeader();
            }
        }
        /// <summary>
        /// A blank name returns the library list itself; otherwise the tracks are looked up by the
        /// stored serial IDs.
        /// </summary>
        public List<MediaListing> CurrentPlaylist
        {
            get
            {
                if (this._CurrentPlaylistName.Trim() == "")
                {
                    return this._MediaInfo.Library;
                }
                else
                {
                    return this._MediaInfo.TracksBySerialIDs(this._CurrentPlaylistSerials);
                }
            }
        }

        /// <summary>
        /// Stops playback and blanks the panel before switching. Name and serials are reset first,
        /// so a name with no file falls back to the full library. For example, "Road" is looked up
        /// as Road.PL in the playlist directory.
        /// </summary>
        public void SetCurrentPlaylist(String pNewPlaylistName)
        {
            MIP.StopMedia();
            MIP.BlankDisplay();
            this._CurrentPlaylistName = "";
            this._CurrentPlaylistSerials.Clear();

            String filename = Path.Combine(Playlist.PlaylistDir(), pNewPlaylistName + ".PL");

            if (File.Exists(filename))
            {
                String[] strs = File.ReadAllLines(filename);
                Playlist X = new Playlist(strs);
                this._CurrentPlaylistName = pNewPlaylistName;
                // A playlist with a null serial list loads as an empty playlist.
                foreach (int I in X.SerialList ?? new List<int>())
                {
                    this._CurrentPlaylistSerials.Add(I);
                }
            }
            this.LoadCurrentMediaList();
            // Filtering is on only when a playlist was actually loaded, whatever the caller asked
            // for.
            this.uC_LibraryLoad1.FilterMode = this.CurrentPlaylistName != "";
        }

        /// <summary>
        /// Refills the list view from CurrentPlaylist. With pResetPosition it selects the first row
        /// and stops the player; otherwise it tries to reselect the track that was current before
        /// the reload.
        /// </summary>
        public void LoadCurrentMediaList(bool pResetPosition = true)
        {
            // Captured before LoadListView replaces the rows, so the selection can be restored
            // afterwards.
            String FileName = this.uC_LibraryLoad1.CurrentTrackFileName;
            String sortColumn = this.uC_LibraryLoad1.SortColumn.ToLower();
            char sortDir = this.uC_LibraryLoad1.SortDir;
            // A blank direction means unsorted. Clearing the column makes every branch below fall
            // through to the unsorted load.
            if (sortDir == ' ')
            {
                sortColumn = "";
            }

            // Column names are compared in lower case. Only 'D' sorts descending; any other
            // non-blank direction sorts ascending.
            if (sortColumn == "title")
            {
                if (sortDir == 'D')
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderByDescending(x => x.Title).ToList<MediaListing>());
                }
                else
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderBy(x => x.Title).ToList<MediaListing>());
                }
            }
            else if (sortColumn == "duration")
            {
                if (sortDir == 'D')
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderByDescending(x => x.Duration).ToList<MediaListing>());
                }
                else
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderBy(x => x.Duration).ToList<MediaListing>());
                }
            }
            else if (sortColumn == "genre")
            {
                if (sortDir == 'D')
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderByDescending(x => x.Genre).ToList<MediaListing>());
                }
                else
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderBy(x => x.Genre).ToList<MediaListing>());
                }
            }
            else if (sortColumn == "rating")
            {
                if (sortDir == 'D')
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderByDescending(x => x.UserRating).ToList<MediaListing>());
                }
                else
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderBy(x => x.UserRating).ToList<MediaListing>());
                }
            }
            else if (sortColumn == "album")
            {
                if (sortDir == 'D')
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderByDescending(x => x.Album).ToList<MediaListing>());
                }
                else
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderBy(x => x.Album).ToList<MediaListing>());
                }
            }
            else if (sortColumn == "artist")
            {
                if (sortDir == 'D')
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderByDescending(x => x.Artist).ToList<MediaListing>());
                }
                else
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderBy(x => x.Artist).ToList<MediaListing>());
                }
            }
            else if (sortColumn == "filepath")
            {
                if (sortDir == 'D')
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderByDescending(x => x.FileName).ToList<MediaListing>());
                }
                else
                {
                    this.uC_LibraryLoad1.LoadListView(CurrentPlaylist.OrderBy(x => x.FileName).ToList<MediaListing>());
                }
            }
            else
            {
                // Unsorted order is library order, or the playlist's own serial order.
                this.uC_LibraryLoad1.LoadListView(CurrentPlaylist);
            }

            if (pResetPosition)
            {
                this.uC_LibraryLoad1.SelectFirst();
                WiMP.Ctlcontrols.stop();
            }
            else
            {
                try
                {
                    // DoNotNav is raised around the restore and always lowered afterwards, because
                    // the catch swallows any failure of the assignment.
                    this.uC_LibraryLoad1.DoNotNav = true;
                    this.uC_LibraryLoad1.CurrentTrackFileName = FileName;
                }
                catch { }
                this.uC_LibraryLoad1.DoNotNav = false;
            }
            UpdateTrackListHeader();

        }


        /// <summary>
        /// Drives playback on every player state change: timer and link visibility, panel refresh,
        /// duration correction, end-of-track handling and auto-start retries, in that order.
        /// </summary>
        private void WiMP_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (MIP != null)
            {
                // Position polling (750 ms timer) and the after-track links are active only while
                // the panel reports motion.
                tmr.Enabled = MIP.IsMoving;
                this.lbCloseAfterSong.Visible = MIP.IsMoving;
                this.lbStopAfterTrack.Visible = MIP.IsMoving;

                // Lets pending window messages run before the new media details are read. Other
                // handlers can run at this point.
                Application.DoEvents();
                MIP.UpdateGUIForNewMedia();
                if (WiMP.currentMedia != null)
                {
                    // Captured before reading the player's duration, so the check below confirms
                    // the selected row did not change in between.
                    int SerialID = this.uC_LibraryLoad1.CurrentItemMediaListing.SerialID;
                    double Dur = WiMP.currentMedia.duration;
                    double tb = this.uC_LibraryLoad1.CurrentItemMediaListing.Duration;
                    // Only a duration longer than the stored one by more than a whole second is
                    // saved. Stored 200.4 and player 202.7 give 202 > 201, so it is saved; player
                    // 201.9 gives 201 > 201, so it is not.
                    if ((Math.Truncate(Dur) > Math.Truncate(tb) + 1) && (SerialID == this.uC_LibraryLoad1.CurrentItemMediaListing.SerialID))
                    {
                        //This is the track - even when it has changed in between events
                        if (this.WiMP.URL.ToLower().Trim() == this.uC_LibraryLoad1.CurrentItemMediaListing.FileName.Trim().ToLower())
                        {
                            // Saves the corrected duration and redraws the selected row with it.
                            _MediaInfo.UpdateDuration(SerialID, Dur);
                            this.uC_LibraryLoad1.UpdateSelectedItem();
                        }
                    }
                }
                // At the end of a track the stop and close flags act once and are cleared before
                // acting. With neither flag set, the next track is selected and auto-start begins.
                if (e.newState == Convert.ToInt32(WMPLib.WMPPlayState.wmppsMediaEnded))
                {
                    if (StopAfterTrack)
                    {
                        this.StopAfterTrack = false;
                        WiMP.Ctlcontrols.stop();
                        _NeedAnAutoStart = false;
                    }
                    else if (CloseAfterTrack)
                    {
                        this.CloseAfterTrack = false;
                        WiMP.Ctlcontrols.stop();
                        _NeedAnAutoStart = false;
                        // Closes the window after the player has been stopped and auto-start
                        // cancelled.
                        this.Close();
                    }
                    else
                    {
                        //AUTO START
                        this.SelectNext();
                        // Only the selection moves here; the play call is made in the block below,
                        // on this event or on later ones, since the player may still be changing
                        // state.
                        _AutoStartMax = DateTime.Now.AddSeconds(10);
                        _NeedAnAutoStart = true;
                    }
                }
                // Once the deadline has passed the flag is cleared, but this event still makes one
                // last attempt below.
                if (_NeedAnAutoStart)
                {
                    //stop after ten seconds
                    if (DateTime.Now >= _AutoStartMax)
                        _NeedAnAutoStart = false;
                    // Play is not requested while the player is transitioning. Exceptions from
                    // play are ignored, so the next state change simply retries.
                    if (!(MIP.IsMoving) && (WiMP.playState != WMPLib.WMPPlayState.wmppsTransitioning))
                    {
                        try
                        {
                            WiMP.Ctlcontrols.play();
                            if (MIP.IsMoving)
                            {
                                _NeedAnAutoStart = false;
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        private void WiMP_MediaChange(object sender, AxWMPLib._WMPOCXEvents_MediaChangeEvent e)
        {
            // Refreshes the panel whenever the player reports changed media details.
            MIP.UpdateGUIForNewMedia();
        }

        private void tmr_Tick(object sender, EventArgs e)
        {
            // Copies the player position to the panel on each timer tick while playing.
            MIP.Position = WiMP.Ctlcontrols.currentPosition;
        }


        private void stMain_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The playlist header label is shown only while the status text is empty. DoEvents
        /// repaints at once, so messages appear during long library operations.
        /// </summary>
        public String StatusDisp
        {
            get
            {
                return this.lblStatus.Text;
            }
            set
            {
                this.lblStatus.Text = value;
                lblCurrentTrackLibHeader.Visible = value == "";
                Application.DoEvents();
            }
        }
        public String RightStatusDisp
        {
            get
            {
                return this.lblStatusRight.Text;
            }
            set
            {
                this.lblStatusRight.Text = value;
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Hides the info panel during long library work in RunInit, AddDirToLibrary and
        /// ImportWiMPLibrary.
        /// </summary>
        public Boolean PlayerIsDisplayed
        {
            get
            {
                return MIP.Visible;
            }
            set
            {
                MIP.Visible = value;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Navigation is delegated to the list control, which owns the selection.
        /// </summary>
        public void SelectPrevious()
        {
            this.uC_LibraryLoad1.SelectPrevious();
        }
        public void SelectNext()
        {
            this.uC_LibraryLoad1.SelectNext();
        }
        public void SelectFirst(bool pForceFirst = false)
        {
            this.uC_LibraryLoad1.SelectFirst(pForceFirst);
        }



        /// <summary>
        /// Order: hide the panel, load the library, offer an import when it is empty, then fill the
        /// list. Load errors are shown in a message box. The playlist menu and the panel are
        /// restored either way.
        /// </summary>
        protected void RunInit()
        {
            if (bInit)
            {
                bInit = false;
                try
                {
                    PlayerIsDisplayed = false;
                    _MediaInfo.LoadLibraryInfo();
                    if (_MediaInfo.Library.Count == 0)
                    {
                        //| Auto-import if empty
                        if (MessageBox.Show("Your media library is currently empty.\nWould you like to import Windows Media Player library? If you do not wish to do this now, you can always import later using the Library Management / Import Windows Media Player Library menu item."
                                        , "Import Windows Media Library?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ImportWiMPLibrary();
                        }
                    }
                    LoadCurrentMediaList();
                    // At startup no playlist is loaded, so filtering starts off.
                    this.uC_LibraryLoad1.FilterMode = this.CurrentPlaylistName != "";
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error loading the library.\n" + ex.Message);
                }
                LoadPlaylistDropdownMenu();
                PlayerIsDisplayed = true;
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }


        public bool RandomMode
        {
            get
            {
                return MIP.RandomMode;
            }
            set
            {
                MIP.RandomMode = value;
            }
        }

        /// <summary>
        /// Hides the panel and disables the list while scanning the folder for the listed
        /// extensions, then reloads the list, saves the library, forces selection to the first row
        /// and stops the player. The list and panel are re-enabled even if any step throws.
        /// </summary>
        public void AddDirToLibrary(String pFileName)
        {
            try
            {
                PlayerIsDisplayed = false;
                uC_LibraryLoad1.Enabled = false;
                _MediaInfo.AddFolderToLibrary(pFileName, ".MP3,.MP4,.WAV,.MID,.MIDI");
                LoadCurrentMediaList();
                _MediaInfo.SaveNewLibraryInfo();
                SelectFirst(true);
                WiMP.Ctlcontrols.stop();
                StatusDisp = "";

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error adding " + pFileName + " to the library.\n" + ex.Message);
            }
            uC_LibraryLoad1.Enabled = true;
            PlayerIsDisplayed = true;

        }

        private void miAddDirToLib_Click(object sender, EventArgs e)
        {
            // The folder dialog is run by the info panel, not by this form.
            MIP.CallAddDirDialog();
        }

        /// <summary>
        /// Copies the player's library into _MediaInfo and reloads the list, with the panel hidden
        /// during the copy and shown again even on error.
        /// </summary>
        private void ImportWiMPLibrary()
        {
            try
            {
                PlayerIsDisplayed = false;
                _MediaInfo.CopyWiMPLibrary();
                LoadCurrentMediaList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error importing the Windows Media Player library.\n" + ex.Message);
            }
            PlayerIsDisplayed = true;
        }
        private void miImportWiMPLibrary_Click(object sender, EventArgs e)
        {
            ImportWiMPLibrary();
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
            // Activated fires on every focus change; the bInit flag makes only the first one do
            // the load.
            RunInit();
        }

        public void LoadTrakPik()
        {
        }

        /// <summary>
        /// Both menu item types are accepted. The Full Library item has no Tag, so Dest stays ""
        /// and the full library loads. SetCurrentPlaylist later overrides FilterMode with the
        /// actual result.
        /// </summary>
        private void miLoadPlaylistItem_Click(object sender, EventArgs e)
        {
            String Dest = "";
            if (sender is ToolStripMenuItem)
            {
                if ((sender as ToolStripMenuItem).Tag != null)
                    Dest = (sender as ToolStripMenuItem).Tag.ToString();
            }
            else if (sender is MenuItem)
            {
                if ((sender as MenuItem).Tag != null)
                    Dest = (sender as MenuItem).Tag.ToString();
            }
            this.uC_LibraryLoad1.FilterMode = (Dest != "");
            this.CurrentPlaylistName = Dest;
        }

        /// <summary>
        /// Rebuilds the load and delete playlist menus from the .PL files in the playlist
        /// directory. Items are removed from the end so the remaining indices stay valid.
        /// </summary>
        public void LoadPlaylistDropdownMenu()
        {
            //Remove all but the very first one
            for (int i = this.miLoadPlaylist.DropDownItems.Count - 1; i >= 0; i--)
            {
                if (this.miLoadPlaylist.DropDownItems[i] != this.miLoadListFullLibrary)
                {
                    this.miLoadPlaylist.DropDownItems.RemoveAt(i);
                }
            }
            for (int i = this.miDeletePlaylistRoot.DropDownItems.Count - 1; i >= 0; i--)
            {
                this.miDeletePlaylistRoot.DropDownItems.RemoveAt(i);
            }
            //Cycle files and create load items
            String PLName;
            ToolStripMenuItem ndi;
            ToolStripMenuItem dpi;
            foreach (String Fil in System.IO.Directory.EnumerateFiles(Playlist.PlaylistDir(), "*.PL"))
            {
                PLName = System.IO.Path.GetFileNameWithoutExtension(Fil);
                // The case-insensitive check keeps only files whose extension is exactly .PL.
                if (System.IO.Path.GetExtension(Fil).ToUpper() == ".PL")
                {
                    // Each playlist gets a load item and a delete item, both tagged with its name.
                    // The load item's tag is what the CurrentPlaylistName setter compares against
                    // to set check marks.
                    ndi = new ToolStripMenuItem(PLName);
                    ndi.Tag = PLName;
                    ndi.Click += new EventHandler(miLoadPlaylistItem_Click);
                    this.miLoadPlaylist.DropDownItems.Add(ndi);

                    dpi = new ToolStripMenuItem(PLName);
                    dpi.Tag = PLName;
                    dpi.Click += new EventHandler(miDeletePlaylist_Click);
                    this.miDeletePlaylistRoot.DropDownItems.Add(dpi);
                }
            }
        }
        private void addPlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Editors.PlaylistEditor PLE = new Editors.PlaylistEditor();
            PLE.InitForAdd();
            PLE.ShowDialog();
            PLE.Dispose();
        }
        private void editPlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty return means no playlist was chosen, so nothing is opened.
            String PLName = GenericForms.PlaylistSelector.SelectPlaylist();
            if (PLName != "")
            {
                Editors.PlaylistEditor PLE = new Editors.PlaylistEditor();
                PLE.LoadPlaylist(PLName);
                PLE.ShowDialog();
                PLE.Dispose();
            }

        }
        protected bool _CloseAfterTrack = false;
        /// <summary>
        /// Close and stop are mutually exclusive: setting either true clears the other. Clearing
        /// passes false, so the two setters do not loop. Both links are then right-aligned. With
        /// client width 888 and close width 89, the close link goes to 789; with stop width 85, the
        /// stop link goes to 888 - (85 + 89 + 20) = 694.
        /// </summary>
        public bool CloseAfterTrack
        {
            get
            {
                return _CloseAfterTrack;
            }
            set
            {
                _CloseAfterTrack = value;
                if (value)
                {
                    this.StopAfterTrack = false;
                }
                if (_CloseAfterTrack)
                {
                    this.lbCloseAfterSong.Text = "Do not close after track";
                }
                else
                {
                    this.lbCloseAfterSong.Text = "Close after track";
                }
                lbCloseAfterSong.Left = this.ClientSize.Width - (lbCloseAfterSong.Width + 10);
                lbStopAfterTrack.Left = this.ClientSize.Width - (lbStopAfterTrack.Width + lbCloseAfterSong.Width + 20);
            }
        }

        protected bool _StopAfterTrack = false;
        /// <summary>
        /// Mirror of CloseAfterTrack. Setting true clears the close flag, and the link text shows
        /// the action the next click performs.
        /// </summary>
        public bool StopAfterTrack
        {
            get
            {
                return _StopAfterTrack;
            }
            set
            {
                _StopAfterTrack = value;
                if (value)
                {
                    this.CloseAfterTrack = false;
                }
                if (_StopAfterTrack)
                {
                    this.lbStopAfterTrack.Text = "Do not stop after track";
                }
                else
                {
                    this.lbStopAfterTrack.Text = "Stop after track";
                }
                lbCloseAfterSong.Left = this.ClientSize.Width - (lbCloseAfterSong.Width + 10);
                lbStopAfterTrack.Left = this.ClientSize.Width - (lbStopAfterTrack.Width + lbCloseAfterSong.Width + 20);

            }
        }

        private void lbCloseAfterSong_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each click toggles the flag and updates the link text.
            this.CloseAfterTrack = !(this.CloseAfterTrack);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 AB = new AboutBox1();
            AB.ShowDialog();
            AB.Dispose();
        }
        private void fileSelectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the item selector over the whole library from the hidden Debug menu.
            GenericForms.LibraryItemSelector LIS = new GenericForms.LibraryItemSelector();
            LIS.LoadFullLibrary();
            LIS.ShowDialog();
            LIS.Dispose();

        }

        /// <summary>
        /// Asks for confirmation, deletes the playlist's .PL file if it exists and rebuilds both
        /// menus. A playlist that is currently loaded stays in use until another one is chosen.
        /// Delete errors are reported, not thrown.
        /// </summary>
        private void miDeletePlaylist_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                if ((sender as ToolStripMenuItem).Tag != null)
                {
                    String PLName = (sender as ToolStripMenuItem).Tag.ToString();
                    if (MessageBox.Show("Do you wish to delete playlist " + PLName + "?", "Playlist Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        String fName = Path.Combine(Playlist.PlaylistDir(), PLName + ".PL");
                        if (File.Exists(fName))
                        {
                            try
                            {
                                File.Delete(fName);
                                this.LoadPlaylistDropdownMenu();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error deleting playlist " + PLName + ".\n" + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        private void lbStopAfterTrack_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.StopAfterTrack = !(this.StopAfterTrack);
        }

        /// <summary>
        /// Uses the same name-plus-.PL path rule as SetCurrentPlaylist and the delete handler.
        /// </summary>
        public String GetPlaylistFileName(String pPlaylistName)
        {
            return Path.Combine(Playlist.PlaylistDir(), pPlaylistName + ".PL");
        }

        /// <summary>
        /// Keeps letters A-Z in either case, digits, underscore and space, in their original case,
        /// and turns every other character into an underscore. For example, "Rock/Pop!" gives
        /// "Rock_Pop_". Accented letters are also replaced, because their upper case is not in the
        /// allowed set.
        /// </summary>
        public String RemoveNonFileNameChars(String pFilename)
        {
            String S = "";
            String V = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890_ ";
            char Cx;
            foreach (char C in pFilename)
            {
                Cx = Char.ToUpper(C);
                if (V.IndexOf(Cx) < 0)
                {
                    S += "_";
                }
                else
                {
                    S += C;
                }
            }
            return S;
        }

        private void miDeletePlaylistRoot_Click(object sender, EventArgs e)
        {

        }

        private void findDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes.
            using (Calteto.Management.frmFindDupes frm = new Calteto.Management.frmFindDupes())
            {
                frm.ShowDialog();
            }
        }
    }
}
