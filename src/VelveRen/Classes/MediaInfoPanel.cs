/*
 * Shows the current track's library metadata, position and play state, and passes transport, mute,
 * rating and volume-tweak choices to a Windows Media Player control held in WiMP and to the shared
 * library in PlayerLibUtils. Setting TrackFileName drives a load: the display is blanked, metadata
 * is copied from the matching library entry, and the file is handed to the player. Setters that
 * write to the rating and volume-tweak dropdowns raise _UpdatingDisplay around the write. This
 * lets the dropdown handlers, which save user choices back to the library, skip changes made by
 * code. The volume sent to the player is recomputed from VolumeSetting and VolumeTweak together.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;

namespace VelveRen.Classes
{
    public partial class MediaInfoPanel : UserControl
    {
        /// <summary>
        /// True while code itself sets a dropdown selection; the SelectedIndexChanged handlers
        /// check it so that a programmatic change is not saved to the library as a user edit.
        /// </summary>
        protected bool _UpdatingDisplay;
        protected string _TrackFileName = "";
        protected double _Duration;
        protected double _Position;
        protected int _VolumeSetting = 50;
        protected RMVolumeTweak _VolumeTweak = RMVolumeTweak.vtNormal;
        protected RMRatingStars _UserRating = RMRatingStars.urNotRated;
        /// <summary>
        /// Used as the play state only while no player is attached; see PlayState.
        /// </summary>
        protected WMPPlayState _PlayState = WMPPlayState.wmppsUndefined;

        public MediaInfoPanel()
        {
            InitializeComponent();
            // The tweak list is filled before BlankDisplay runs, because BlankDisplay selects the
            // normal tweak by its string and needs a matching entry to exist.
            foreach (RMVolumeTweak vt in Enum.GetValues(typeof(RMVolumeTweak)))
            {
                ddlVolumeTweak.Items.Add(PlayerLibUtils.VolumeTweakToString(vt));
            }
            BlankDisplay();
        }

        /// <summary>
        /// May be null; every member here that reads WiMP checks it first and otherwise only
        /// updates the panel.
        /// </summary>
        public AxWindowsMediaPlayer WiMP { get; set; }

        #region Display
        public string TrackName
        {
            get { return lblTrackName.Text; }
            set { lblTrackName.Text = value; }
        }

        public string Artist
        {
            get { return lblArtist.Text; }
            set { lblArtist.Text = value; }
        }

        public string Album
        {
            get { return lblAlbum.Text; }
            set { lblAlbum.Text = value; }
        }

        public string Genre
        {
            get { return lblGenre.Text; }
            set { lblGenre.Text = value; }
        }

        /// <summary>
        /// Setting either Duration or Position rewrites the shared position label, so the two parts
        /// stay in step.
        /// </summary>
        public double Duration
        {
            get { return _Duration; }
            set
            {
                _Duration = value;
                ShowPosition();
            }
        }

        public double Position
        {
            get { return _Position; }
            set
            {
                _Position = value;
                ShowPosition();
            }
        }

        protected void ShowPosition()
        {
            lblPosition.Text = PlayerLibUtils.DoubleToTimeString(_Position) + " / " + PlayerLibUtils.DoubleToTimeString(_Duration);
        }

        public RMRatingStars UserRating
        {
            get { return _UserRating; }
            set
            {
                _UserRating = value;
                _UpdatingDisplay = true;
                // The cast requires the enum's values to match the six dropdown items in order,
                // with Not Rated at index 0 through 5 Stars at index 5.
                ddlRating.SelectedIndex = (int)value;
                _UpdatingDisplay = false;
            }
        }

        public void BlankDisplay()
        {
            TrackName = "";
            Artist = "";
            Album = "";
            Genre = "";
            // Zeroing clears the position label; resetting the tweak also pushes a recomputed
            // volume to the player if one is attached.
            Position = 0;
            Duration = 0;
            UserRating = RMRatingStars.urNotRated;
            VolumeTweak = RMVolumeTweak.vtNormal;
        }

        public void UpdateGUIForNewMedia()
        {
            if (WiMP != null)
            {
                // A zero or missing duration from the player does not overwrite the library
                // duration set when the track was loaded.
                if ((WiMP.currentMedia != null) && (WiMP.currentMedia.duration > 0))
                {
                    Duration = WiMP.currentMedia.duration;
                }
                Position = WiMP.Ctlcontrols.currentPosition;
                // Drops the five-character enum prefix, so wmppsPlaying shows as Playing.
                lblPlayState.Text = PlayState.ToString().Substring("wmpps".Length);
                // The button offers Pause only while playing; paused, stopped and every other
                // state show Play.
                btnPlayPause.Text = IsMoving ? "Pause" : "Play";
            }
        }
        #endregion

        #region Player
        public string TrackFileName
        {
            get { return _TrackFileName; }
            set
            {
                // The display is blanked before the lookup, so a file that is missing or not in
                // the library leaves no metadata from the previous track.
                _TrackFileName = value;
                BlankDisplay();
                if (ValidFileName)
                {
                    MediaListing ml = CurrentMediaListing;
                    if (ml != null)
                    {
                        TrackName = ml.Title;
                        Artist = ml.Artist;
                        Album = ml.Album;
                        Genre = ml.Genre;
                        Duration = ml.Duration;
                        UserRating = ml.UserRating;
                        VolumeTweak = ml.VolumeTweak;
                    }
                    // The player gets a URL only for a file that exists on disk; otherwise it
                    // keeps whatever it had.
                    if (WiMP != null)
                    {
                        WiMP.URL = value;
                    }
                }
            }
        }

        public bool ValidFileName
        {
            get { return File.Exists(_TrackFileName); }
        }

        protected MediaListing CurrentMediaListing
        {
            get
            {
                // Returns null when the library has not been loaded; callers treat null as an
                // unknown track and skip library updates.
                if (PlayerLibUtils.MediaList == null)
                {
                    return null;
                }
                return PlayerLibUtils.MediaList.GetMediaListingByFilePath(_TrackFileName);
            }
        }

        public WMPPlayState PlayState
        {
            // With no player attached this returns the stored value, and the setter only affects
            // that fallback.
            get { return (WiMP == null) ? _PlayState : WiMP.playState; }
            set { _PlayState = value; }
        }

        public bool IsMoving
        {
            get { return PlayState == WMPPlayState.wmppsPlaying; }
        }

        public void StopMedia()
        {
            if (WiMP != null)
            {
                WiMP.Ctlcontrols.stop();
            }
        }

        public bool RandomMode
        {
            get { return cbRandom.Checked; }
            set { cbRandom.Checked = value; }
        }

        public bool IsMute
        {
            get { return cbMute.Checked; }
            set { cbMute.Checked = value; }
        }

        public int VolumeSetting
        {
            get { return _VolumeSetting; }
            set
            {
                _VolumeSetting = value;
                ApplyVolume();
            }
        }

        public RMVolumeTweak VolumeTweak
        {
            get { return _VolumeTweak; }
            set
            {
                _VolumeTweak = value;
                _UpdatingDisplay = true;
                ddlVolumeTweak.SelectedItem = PlayerLibUtils.VolumeTweakToString(value);
                _UpdatingDisplay = false;
                ApplyVolume();
            }
        }

        /// <summary>
        /// Feeds both VolumeSetting and VolumeTweak to TweakVolume, so changing either one
        /// recomputes the player volume from the pair; without a player the values are only stored.
        /// </summary>
        protected void ApplyVolume()
        {
            if (WiMP != null)
            {
                WiMP.settings.volume = PlayerLibUtils.TweakVolume(VolumeSetting, VolumeTweak);
            }
        }

        public void CallAddDirDialog()
        {
            using (FolderBrowserDialog tmpDialog = new FolderBrowserDialog())
            {
                if (tmpDialog.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result passes the chosen folder to the main form; the using block
                    // disposes the dialog either way.
                    PlayerLibUtils.MainForm.AddDirToLibrary(tmpDialog.SelectedPath);
                }
            }
        }
        #endregion

        #region Control Events
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            PlayerLibUtils.MainForm.SelectPrevious();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            PlayerLibUtils.MainForm.SelectNext();
        }

        /// <summary>
        /// Chooses pause or play from the current play state, and sends the command through the
        /// shared controls in PlayerLibUtils.
        /// </summary>
        private void btnPlayPause_Click(object sender, EventArgs e)
        {
            if (IsMoving)
            {
                PlayerLibUtils.WiMPControls.pause();
            }
            else
            {
                PlayerLibUtils.WiMPControls.play();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            PlayerLibUtils.WiMPControls.stop();
        }

        /// <summary>
        /// Mute goes straight to the player's mute setting and does not pass through ApplyVolume.
        /// </summary>
        private void cbMute_CheckedChanged(object sender, EventArgs e)
        {
            if (WiMP != null)
            {
                WiMP.settings.mute = cbMute.Checked;
            }
        }

        private void ddlRating_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only user selections get past this check. The rating is saved under the track's
            // SerialID and the library list's selected row is refreshed. A track not in the
            // library keeps the rating only in this panel.
            if (!_UpdatingDisplay)
            {
                _UserRating = (RMRatingStars)ddlRating.SelectedIndex;
                MediaListing ml = CurrentMediaListing;
                if (ml != null)
                {
                    PlayerLibUtils.MediaList.SetRating(ml.SerialID, _UserRating);
                    PlayerLibUtils.LibraryLoadPanel().UpdateSelectedItem();
                }
            }
        }

        private void ddlVolumeTweak_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_UpdatingDisplay)
            {
                // Goes through the VolumeTweak property so the new volume reaches the player at
                // once; the text is mapped back to the enum because the list holds strings.
                VolumeTweak = PlayerLibUtils.StringToVolumeTweak(ddlVolumeTweak.Text);
                MediaListing ml = CurrentMediaListing;
                if (ml != null)
                {
                    PlayerLibUtils.MediaList.SetVolumeTweak(ml.SerialID, VolumeTweak);
                    PlayerLibUtils.LibraryLoadPanel().UpdateSelectedItem();
                }
            }
        }
        #endregion
    }
}
