/*
 * A list view of media listings that fills one row per listing, keeps that listing on the row's
 * Tag, and turns a selection into playback by handing the file name to the main form. The
 * navigation methods move a single selection forward, backward, or to a random row when the main
 * form is in random mode. A row plays as soon as it is selected, or only on activation when
 * RequireDoubleClick is set, unless DoNotNav or EditorMode is on. Column clicks cycle a sort key
 * and direction held in this control, then ask the main form to reload its list. The control
 * itself never reorders rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelveRen.Classes;

namespace VelveRen.Widgets
{
    public partial class UC_LibraryLoad : UserControl
    {
        /// <summary>
        /// Indexed by column number, so the order must match the columns FillRow writes: the title,
        /// then six subitems.
        /// </summary>
        protected static readonly string[] _SortKeys = { "title", "artist", "album", "genre", "duration", "rating", "filepath" };
        protected bool _EditorMode;
        protected string _SortColumn = "";
        /// <summary>
        /// A second click on the same column moves this through 'A', 'D' and ' ', and ' ' with an
        /// empty column is the starting state.
        /// </summary>
        protected char _SortDir = ' ';

        /// <summary>
        /// When true, selecting a row never sets the main form's file name.
        /// </summary>
        public bool DoNotNav { get; set; }
        public bool FilterMode { get; set; }
        /// <summary>
        /// Chooses which event plays a row: false plays on every selection change, and true plays
        /// only on ItemActivate.
        /// </summary>
        public bool RequireDoubleClick { get; set; }

        public UC_LibraryLoad()
        {
            InitializeComponent();
        }

        public string SortColumn
        {
            get { return _SortColumn; }
            // Setting this leaves SortDir as it is, because only a column click changes the
            // direction.
            set { _SortColumn = value; }
        }

        public char SortDir
        {
            get { return _SortDir; }
        }

        public bool EditorMode
        {
            get { return _EditorMode; }
            set
            {
                _EditorMode = value;
                // Turning editor mode on also turns multi-select on, and turning it off turns
                // multi-select off.
                lvTracks.MultiSelect = value;
            }
        }

        #region Rows
        /// <summary>
        /// Clears the subitems first so that UpdateSelectedItem can refresh a row in place with
        /// this method as well as fill a new one. The listing goes on Tag, which every other member
        /// reads back.
        /// </summary>
        protected void FillRow(ListViewItem pItem, MediaListing pML)
        {
            pItem.SubItems.Clear();
            pItem.Text = pML.Title;
            pItem.SubItems.Add(pML.Artist);
            pItem.SubItems.Add(pML.Album);
            pItem.SubItems.Add(pML.Genre);
            pItem.SubItems.Add(PlayerLibUtils.DoubleToTimeString(pML.Duration));
            // Shows one asterisk per unit of the rating after the cast to int, so a rating of 3
            // shows as ***.
            pItem.SubItems.Add(new string('*', (int)pML.UserRating));
            pItem.SubItems.Add(pML.FileName);
            pItem.Tag = pML;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold off redrawing until every row is added. The old rows, and
        /// with them the selection, are dropped first.
        /// </summary>
        public void LoadListView(List<MediaListing> pListings)
        {
            lvTracks.BeginUpdate();
            lvTracks.Items.Clear();
            foreach (MediaListing ml in pListings)
            {
                ListViewItem tmpItem = new ListViewItem();
                FillRow(tmpItem, ml);
                lvTracks.Items.Add(tmpItem);
            }
            lvTracks.EndUpdate();
        }

        /// <summary>
        /// Returns the listing of the first selected row, or null when nothing is selected. In
        /// multi-select editor mode the other selected rows are ignored.
        /// </summary>
        public MediaListing CurrentItemMediaListing
        {
            get
            {
                if (lvTracks.SelectedItems.Count == 0)
                {
                    return null;
                }
                return lvTracks.SelectedItems[0].Tag as MediaListing;
            }
        }

        /// <summary>
        /// Redraws the first selected row from its own listing, which is useful after that listing
        /// has been edited.
        /// </summary>
        public void UpdateSelectedItem()
        {
            if (CurrentItemMediaListing != null)
            {
                FillRow(lvTracks.SelectedItems[0], CurrentItemMediaListing);
            }
        }

        public string CurrentTrackFileName
        {
            get
            {
                if (CurrentItemMediaListing == null)
                {
                    return "";
                }
                return CurrentItemMediaListing.FileName;
            }
            set
            {
                // Selects the first row whose file name matches, ignoring case, and leaves the
                // selection alone if no row matches. Because SelectRow changes the selection, this
                // setter can start playback through lvTracks_SelectedIndexChanged.
                foreach (ListViewItem tmpItem in lvTracks.Items)
                {
                    if (string.Equals((tmpItem.Tag as MediaListing).FileName, value, StringComparison.OrdinalIgnoreCase))
                    {
                        SelectRow(tmpItem.Index);
                        return;
                    }
                }
            }
        }

        public List<string> SelectedFileNames
        {
            get
            {
                List<string> tmpNames = new List<string>();
                foreach (ListViewItem tmpItem in lvTracks.SelectedItems)
                {
                    tmpNames.Add((tmpItem.Tag as MediaListing).FileName);
                }
                return tmpNames;
            }
        }
        #endregion

        #region Navigation
        protected bool RandomMode
        {
            // False when no main form is set, so the control then always navigates in order.
            get { return (PlayerLibUtils.MainForm != null) && PlayerLibUtils.MainForm.RandomMode; }
        }

        protected int RandomRow()
        {
            // Picks an index from 0 to Count - 1 with the main form's shared generator, and it can
            // pick the row that is already selected.
            return PlayerLibUtils.MainForm.rnd.Next(lvTracks.Items.Count);
        }

        protected void SelectRow(int pIndex)
        {
            // Clearing first keeps only one row selected even in multi-select mode; pIndex must
            // lie within the rows.
            lvTracks.SelectedItems.Clear();
            lvTracks.Items[pIndex].Selected = true;
            lvTracks.Items[pIndex].Focused = true;
            lvTracks.Items[pIndex].EnsureVisible();
        }

        protected int SelectedRow
        {
            get
            {
                if (lvTracks.SelectedIndices.Count == 0)
                {
                    return -1;
                }
                return lvTracks.SelectedIndices[0];
            }
        }

        public void SelectFirst(bool pForceFirst = false)
        {
            if (lvTracks.Items.Count > 0)
            {
                // pForceFirst picks row 0 even in random mode.
                SelectRow((RandomMode && !pForceFirst) ? RandomRow() : 0);
            }
        }

        public void SelectNext()
        {
            if (lvTracks.Items.Count > 0)
            {
                // Wraps around. With 5 rows, row 4 moves to row 0, and with nothing selected
                // SelectedRow is -1, so (-1 + 1) % 5 gives row 0.
                SelectRow(RandomMode ? RandomRow() : (SelectedRow + 1) % lvTracks.Items.Count);
            }
        }

        public void SelectPrevious()
        {
            if (lvTracks.Items.Count > 0)
            {
                // Random mode is not consulted here. From row 0, or from no selection (-1), this
                // wraps to the last row, so with 5 rows row 0 goes to row 4.
                SelectRow(SelectedRow > 0 ? SelectedRow - 1 : lvTracks.Items.Count - 1);
            }
        }

        protected void PlayCurrentItem()
        {
            if ((CurrentItemMediaListing != null) && !DoNotNav && !EditorMode)
            {
                PlayerLibUtils.MainForm.FileName = CurrentItemMediaListing.FileName;
            }
        }
        #endregion

        private void lvTracks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!RequireDoubleClick)
            {
                PlayCurrentItem();
            }
        }

        private void lvTracks_ItemActivate(object sender, EventArgs e)
        {
            if (RequireDoubleClick)
            {
                PlayCurrentItem();
            }
        }

        private void lvTracks_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            string tmpKey = _SortKeys[e.Column];
            if (tmpKey != _SortColumn)
            {
                _SortDir = 'A';
            }
            else
            {
                // A different column always starts at 'A'. Clicking the same column cycles 'A' →
                // 'D' → ' ' → 'A', so three clicks on Artist give A, D, then unsorted.
                _SortDir = (_SortDir == 'A') ? 'D' : ((_SortDir == 'D') ? ' ' : 'A');
            }
            _SortColumn = tmpKey;
            // In editor mode nothing is reloaded, and the key and direction are only stored.
            if (!EditorMode)
            {
                PlayerLibUtils.MainForm.LoadCurrentMediaList(false);
            }
        }
    }
}
