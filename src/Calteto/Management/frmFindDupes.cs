/*
 * Groups every library track with a positive duration by exact duration, keeps only groups where
 * some track still has a partner the user has not ruled out, and lists those groups in lbDur.
 * Picking a group fills lbTrack1, and picking a track there fills lbTrack2 with its remaining
 * candidates, each side with its own preview player. The DupeTimeGroup objects held in lbDur are
 * changed in place by the pruning, ignore and delete paths, so the list text must be refreshed
 * after a count changes. _IgnoreList is shared by all of them and persisted to IgnoreList.DAT;
 * deletion copies the file into Info/Tartarus before removing the original and the library entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime;

using VelveRen;
using VelveRen.Classes;

namespace Calteto.Management
{
    public partial class frmFindDupes : Form
    {
        /// <summary>
        /// Pairs the user marked as different tracks; loaded once here, appended and saved by
        /// linkIgnore_LinkClicked.
        /// </summary>
        protected DupePairList _IgnoreList = new DupePairList();

        public frmFindDupes()
        {

            InitializeComponent();
            // Must run before FindPossibleDupes, because ClearUnmatchables consults the ignore
            // pairs when pruning groups.
            _IgnoreList.Load();

            Directory.CreateDirectory(frmFindDupes.InfoDirPath());

            PlayerLibUtils.WiMP.Ctlcontrols.stop();
            // The designer gives these list boxes fixed sizes; filling at runtime lets them follow
            // the panels and splitters.
            lbDur.Dock = DockStyle.Fill;

            lbTrack1.Dock = DockStyle.Fill;
            lbTrack2.Dock = DockStyle.Fill;

            FindPossibleDupes();

        }

        /// <summary>
        /// Equal durations are adjacent after the descending sort, so a group is closed whenever
        /// the duration changes. Example: durations 200, 200, 180, 150, 150 give groups 200 (2
        /// items, added), 180 (1 item, dropped by TryToAddDuration) and 150 (2 items, added by the
        /// final call). Durations are compared exactly, so 180.0 and 180.001 land in different
        /// groups.
        /// </summary>
        protected void FindPossibleDupes()
        {
            lbTrack1.Visible = false;
            lbTrack2.Visible = false;

            lbDur.Items.Clear();

            DupeTimeGroup lDTG = null;
            double ldblPriorDuration = 0.0d;


            foreach (MediaListing lML in PlayerLibUtils.MainForm._MediaInfo.Library.OrderByDescending(x => x.Duration))
            {
                if (lML.Duration > 0.0d)
                {

                    if (lDTG != null)
                    {
                        if (ldblPriorDuration != lML.Duration)
                        {
                            TryToAddDuration(lDTG);

                        }

                    }
                    // On the first kept track ldblPriorDuration is still 0 while the duration is
                    // positive, so a group is always created before AddItem runs.
                    if (ldblPriorDuration != lML.Duration)
                    {
                        lDTG = new DupeTimeGroup(lML.Duration);
                    }
                    lDTG.AddItem(lML);

                    ldblPriorDuration = lML.Duration;
                }
            }
            // Flushes the last group; if no track had a positive duration, lDTG is null and
            // TryToAddDuration ignores it.
            TryToAddDuration(lDTG);

            ClearUnmatchables();

            // Selecting the first group fires lbDur_SelectedIndexChanged, which fills lbTrack1 and
            // in turn lbTrack2.
            if (lbDur.Items.Count > 0)
            {
                lbDur.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Walks the group from the end and removes each track for which every other track in the
        /// current list is on its ignore list; later tracks are tested against the already
        /// shortened list. Returns true only when no track found a partner, meaning the whole group
        /// should go. Example: A, B, C with A-B and A-C ignored keeps C and B, removes A, returns
        /// false. With only A, B and A-B ignored, B is removed, then A is alone and removed too,
        /// returning true.
        /// </summary>
        protected bool ClearUnmatchablesAtDuration(DupeTimeGroup pDTG)
        {
            bool lboolRemove = true;
            for (int liBackWard = pDTG.Count - 1; liBackWard >= 0; liBackWard--)
            {
                MediaListing lML1 = pDTG.Items[liBackWard];
                int liSerialID1 = lML1.SerialID;
                bool lboolMatchFound = false;

                List<int> lIgnoreList = _IgnoreList.IgnoreList(liSerialID1);
                foreach (MediaListing lML2 in pDTG.Items)
                {
                    if (lML2.SerialID != liSerialID1)
                    {
                        if (lIgnoreList.IndexOf(lML2.SerialID) < 0)
                        {
                            lboolMatchFound = true;
                        }
                    }
                }
                if (lboolMatchFound)
                {
                    lboolRemove = false;
                }
                else
                {
                    pDTG.Items.RemoveAt(liBackWard);
                    // Re-storing the selected group in its own slot makes the ListBox redraw its
                    // text, whose item count comes from DupeTimeGroup.ToString. At startup nothing
                    // is selected yet, so this is skipped.
                    int liOrigIndex = lbDur.SelectedIndex;
                    if (liOrigIndex > -1)
                    {
                        // May have already been removed.
                        lbDur.Items[liOrigIndex] = lbDur.Items[liOrigIndex];
                    }
                }

            }
            return lboolRemove;

        }

        /// <summary>
        /// Runs backward so RemoveAt does not shift groups not yet visited; an exception on one
        /// group is swallowed and the loop moves on.
        /// </summary>
        protected void ClearUnmatchables()
        {
            for (int liBack1 = lbDur.Items.Count - 1; liBack1 >= 0; liBack1--)
            {
                try
                {
                    DupeTimeGroup lDTG = (DupeTimeGroup)lbDur.Items[liBack1];

                    if (ClearUnmatchablesAtDuration(lDTG))
                    {
                        lbDur.Items.RemoveAt(liBack1);
                    }


                }
                catch { }

            }
        }

        /// <summary>
        /// Only groups of two or more tracks can hold duplicates. DoEvents lets the list repaint
        /// while a large library is scanned.
        /// </summary>
        protected void TryToAddDuration(DupeTimeGroup pDTG)
        {
            if (pDTG != null && pDTG.Count > 1)
            {
                lbDur.Items.Add(pDTG);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// If the selection is empty, the cast or loop throws and the catch leaves lbTrack1
        /// cleared. Setting SelectedIndex to 0 cascades into lbTrack1_SelectedIndexChanged.
        /// </summary>
        private void lbDur_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbTrack1.Items.Clear();
            try
            {
                DupeTimeGroup lDTG = (DupeTimeGroup)lbDur.SelectedItem;

                foreach (MediaListing lML in lDTG.Items)
                {
                    lbTrack1.Items.Add(new PossibleDupeTrack(lML));
                }
                lbTrack1.Visible = true;

                lbTrack1.SelectedIndex = 0;

            }
            catch { }
        }

        private void lbTrack1_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbTrack2.Items.Clear();
            try
            {
                // lbTrack2 receives the group's other tracks, minus any ignored together with this
                // one.
                int liSerial1 = ((PossibleDupeTrack)lbTrack1.SelectedItem).SerialID;

                lblTrack1.Text = ((PossibleDupeTrack)lbTrack1.SelectedItem)._Listing.FileName;
                WiMP1.URL = ((PossibleDupeTrack)lbTrack1.SelectedItem)._Listing.FileName;
                // Stopping right after setting URL keeps the preview from playing until the user
                // starts it.
                WiMP1.Ctlcontrols.stop();

                DupeTimeGroup lDTG = (DupeTimeGroup)lbDur.SelectedItem;

                var lIgnoreList = _IgnoreList.IgnoreList(liSerial1);
                foreach (var lML in lDTG.Items.Where(x => !(x.SerialID == liSerial1)))
                {
                    if (lIgnoreList.IndexOf(lML.SerialID) < 0)
                    {
                        lbTrack2.Items.Add(new PossibleDupeTrack(lML));
                    }
                }
                
                lbTrack1.Visible = true;
                lbTrack2.Visible = true;

                lbTrack2.SelectedIndex = 0;

                SetLinkButtonEnabled();
            }
            catch { }
        }

        /// <summary>
        /// Clearing lbTrack2 raises this event with no selection, hence the null check.
        /// </summary>
        private void lbTrack2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbTrack2.SelectedItem != null)
            {
                lblTrack2.Text = ((PossibleDupeTrack)lbTrack2.SelectedItem)._Listing.FileName;
                WiMP2.URL = ((PossibleDupeTrack)lbTrack2.SelectedItem)._Listing.FileName;
                WiMP2.Ctlcontrols.stop();

                SetLinkButtonEnabled();
            }
        }

        /// <summary>
        /// Both delete links need a track selected on each side; linkIgnore is not toggled here.
        /// </summary>
        protected void SetLinkButtonEnabled()
        {
            bool lboolEnable = lbTrack1.SelectedIndex > -1 && lbTrack2.SelectedIndex > -1;
            linkDel1.Enabled = lboolEnable;
            linkDel2.Enabled = lboolEnable;
        }

        /// <summary>
        /// Records the pair in the order shown; IgnoreList checks both fields, so order does not
        /// matter. The file is saved at once, then the candidate is dropped and the group
        /// re-pruned. If the group loses all matches it is removed and the neighbour selected, e.g.
        /// removing index 2 of 3 clamps the selection to 1; when no groups remain the form closes.
        /// </summary>
        private void linkIgnore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                int liSID1 = ((PossibleDupeTrack)lbTrack1.SelectedItem).SerialID;
                int liSID2 = ((PossibleDupeTrack)lbTrack2.SelectedItem).SerialID;

                _IgnoreList._Pairs.Add(new PossibleDupePair(liSID1, liSID2));
                _IgnoreList.Save();
                try
                {
                    lbTrack2.Items.RemoveAt(lbTrack2.SelectedIndex);
                    if (ClearUnmatchablesAtDuration((DupeTimeGroup)lbDur.SelectedItem))
                    {
                        int liOrigSel = lbDur.SelectedIndex;
                        lbDur.Items.RemoveAt(liOrigSel);
                        if (liOrigSel >= lbDur.Items.Count)
                        {
                            liOrigSel = lbDur.Items.Count - 1;
                        }
                        if (liOrigSel > -1)
                        {
                            lbDur.SelectedIndex = liOrigSel;
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                }
                catch { }
            }
            catch { }
            SetLinkButtonEnabled();
        }

        private void pnlTrack1_Resize(object sender, EventArgs e)
        {
            // Keeps the track 2 delete link lined up with the right pane as the splitter resizes
            // the left one.
            linkDel2.Left = pnlTrack1.Width + 6;
        }
        
        /// <summary>
        /// Asks first; on No nothing changes but the link state. On Yes the track is taken out of
        /// the selected group and the group re-pruned, the file is copied into Tartarus, the
        /// original deleted and the track removed from the library by serial ID.
        /// </summary>
        protected bool AttemptDelete(MediaListing pML)
        {
            bool lboolContinue = false;
            if (MessageBox.Show("Delete this file?\n" + pML.FileName, "Delete File?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                int liOrigIndex = lbDur.SelectedIndex;
                int liSerialID = pML.SerialID;
                // First, remove it from the two item list boxes.

                try
                {
                    DupeTimeGroup lDTG = (DupeTimeGroup)lbDur.Items[liOrigIndex];
                    for (int liInner = 0; liInner < lDTG.Count; liInner++)
                    {
                        if (lDTG.Items[liInner].SerialID == liSerialID)
                        {
                            lDTG.Items.RemoveAt(liInner);
                            break;
                        }
                    }

                    if (ClearUnmatchablesAtDuration(lDTG))
                    {
                        lbDur.Items.RemoveAt(liOrigIndex);
                        if (liOrigIndex >= lbDur.Items.Count)
                        {
                            liOrigIndex--;
                        }
                        if (liOrigIndex < 0)
                        {
                            this.Close();
                        }
                        else
                        {
                            lbDur.SelectedIndex = liOrigIndex;
                        }
                    }
                    else
                    {
                        if (liOrigIndex > -1)
                        {
                            // May have already been removed.
                            lbDur.Items[liOrigIndex] = lbDur.Items[liOrigIndex];
                        }
                    }
                }
                catch { }

                Directory.CreateDirectory(frmFindDupes.TartarusDirPath());

                string lstrOrigFile = pML.FileName;

                string lstrExt = Path.GetExtension(lstrOrigFile);
                string lstrName = Path.GetFileNameWithoutExtension(lstrOrigFile);

                // Picks an unused name in Tartarus; the suffix is raised before first use, so a
                // clash on "song.mp3" tries "song (2).mp3", then "song (3).mp3".
                string lstrFNDest = Path.Combine(TartarusDirPath(), lstrName + lstrExt);
                int liSuffix = 1;

                while (File.Exists(lstrFNDest))
                {
                    liSuffix++;
                    lstrFNDest = Path.Combine(TartarusDirPath(), lstrName + " (" + liSuffix.ToString() + ")" + lstrExt);
                }
                try
                {
                    if (File.Exists(lstrOrigFile))
                    {
                        File.Copy(lstrOrigFile, lstrFNDest);
                    }
                }
                catch
                {
                    MessageBox.Show("Error. Make sure you are running as administrator.");
                    // A failed copy returns before any delete, so the original file and library
                    // entry remain.
                    return lboolContinue;
                }

                GC.Collect();

                Thread.Sleep(500);
                int liTimeOut = 0;
                while (File.Exists(lstrOrigFile) && liTimeOut > 0)
                {
                    liTimeOut--;

                    Thread.Sleep(500);
                    Application.DoEvents();
                }
                Application.DoEvents();

                // A failure of this first delete is swallowed; after another collection and pause
                // a second attempt runs, and only that one reports an error.
                try
                {
                    if (File.Exists(lstrOrigFile))
                    {
                        File.Delete(lstrOrigFile);

                    }
                }
                catch { }

                GC.Collect();

                Thread.Sleep(500);

                try
                {
                    if (File.Exists(lstrOrigFile))
                    {
                        File.Delete(lstrOrigFile);
                    }

                    // Runs after the second delete attempt; if that attempt throws, the library
                    // entry is kept.
                    PlayerLibUtils.MediaList.RemoveTrackFromLibrary(liSerialID);


                }
                catch
                {
                    MessageBox.Show("Error. Make sure you are running as administrator.");
                }

            }
            SetLinkButtonEnabled();
            return lboolContinue;

        }

        private void linkDel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MediaListing lML1 = ((PossibleDupeTrack)lbTrack1.SelectedItem)._Listing;
            // Closing the preview and clearing its URL before AttemptDelete stops the player from
            // using the file; this happens even if the user then answers No.
            WiMP1.close();
            WiMP1.URL = "";
            AttemptDelete(lML1);


        }

        private void linkDel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MediaListing lML1 = ((PossibleDupeTrack)lbTrack2.SelectedItem)._Listing;
            WiMP2.close();
            WiMP2.URL = "";
            AttemptDelete(lML1);

        }
    }
    
    /// <summary>
    /// List item wrapping one listing; the title is cached at construction, while the size is read
    /// from disk on every ToString call.
    /// </summary>
    public class PossibleDupeTrack
    {
        protected string _Title;
        public MediaListing _Listing;

        public PossibleDupeTrack(MediaListing pML)
        {
            _Listing = pML;
            _Title = pML.Title;
        }
        public override string ToString()
        {
            string lstrSize = "";
            try
            {
                FileInfo lfInfo = new FileInfo(_Listing.FileName);
                decimal ldecBytes = lfInfo.Length;
                // 786432 bytes is 0.75 MB, the switch point to MB. Example: 1,048,576 bytes shows
                // "1 MB"; 500,000 bytes shows "488.281 KB". A missing or unreadable file shows the
                // title alone.
                if (ldecBytes >= 786432)
                {
                    lstrSize = " (" + (ldecBytes / 1024.0M / 1024.0M).ToString("#,0.###") + " MB)";
                }
                else
                {
                    lstrSize = " (" + (ldecBytes / 1024.0M).ToString("#,0.###") + " KB)";
                }
            }
            catch { }
            return _Title + lstrSize;
        }

        public int SerialID
        {
            get { return _Listing.SerialID; }
        }
    }

    /// <summary>
    /// Two serial IDs stored one pair per line as "id1,id2".
    /// </summary>
    public class PossibleDupePair
    {
        public int _SerialID1;
        public int _SerialID2;

        public PossibleDupePair(int pID1, int pID2)
        {
            _SerialID1 = pID1;
            _SerialID2 = pID2;
        }

        public PossibleDupePair(string pLine)
        {
            try
            {
                // Without a comma Substring throws, the catch swallows it, and both fields keep
                // their default of 0.
                int liComma = pLine.IndexOf(",");
                _SerialID1 = Convert.ToInt32(pLine.Substring(0, liComma).Trim());
                _SerialID2 = Convert.ToInt32(pLine.Substring(liComma + 1).Trim());
            }
            catch { }
        }

        public override string ToString()
        {
            return _SerialID1.ToString() + "," + _SerialID2.ToString();
        }
    }


    public class DupePairList
    {
        // This is the list of duplicates which have been ignored by the user, which we are not to show during dupe checking.
        public List<PossibleDupePair> _Pairs = new List<PossibleDupePair>();

        public DupePairList()
        {
        }

        protected string IgnorePath
        {
            get
            {
                return Path.Combine(frmFindDupes.InfoDirPath(), "IgnoreList.DAT");
            }
        }

        /// <summary>
        /// Replaces the in-memory pairs only when the file exists; otherwise the current list is
        /// kept.
        /// </summary>
        public void Load()
        {
            Directory.CreateDirectory(frmFindDupes.InfoDirPath());
            if (File.Exists(IgnorePath))
            {
                var lArr = File.ReadAllLines(IgnorePath);
                _Pairs.Clear();
                foreach (var lLine in lArr)
                {
                    _Pairs.Add(new PossibleDupePair(lLine));
                }
            }
        }

        /// <summary>
        /// Rewrites the whole file on every call, so it always matches _Pairs.
        /// </summary>
        public void Save()
        {
            List<string> lstrArr = new List<string>();
            foreach (PossibleDupePair lDupe in _Pairs)
            {
                lstrArr.Add(lDupe.ToString());
            }

            File.WriteAllLines(IgnorePath, lstrArr);
        }

        /// <summary>
        /// Collects partners from both sides of each pair. Example: pairs (5,9) and (3,5) give
        /// IgnoreList(5) = [9, 3]. A pair saved twice adds its partner twice, which the IndexOf
        /// checks tolerate.
        /// </summary>
        public List<int> IgnoreList(int pSerialID)
        {
            List<int> lList = new List<int>();
            foreach (var x in _Pairs.Where(x => x._SerialID1 == pSerialID))
            {
                lList.Add(x._SerialID2);
            }

            foreach (var x in _Pairs.Where(x => x._SerialID2 == pSerialID))
            {
                lList.Add(x._SerialID1);
            }
            return lList;
        }
    }

    /// <summary>
    /// Tracks sharing one exact duration; Items exposes the live list, which callers change
    /// directly.
    /// </summary>
    public class DupeTimeGroup
    {
        protected double _Duration;
        protected List<MediaListing> _Items = new List<MediaListing>();

        public DupeTimeGroup(double pDuration)
        {
            _Duration = pDuration;
        }

        /// <summary>
        /// Treats _Duration as seconds, flooring both parts, with minutes uncapped. Example: 245.7
        /// gives 4:05, and 3725 gives 62:05.
        /// </summary>
        protected string DurationString
        {
            get
            {
                string lstrReturn = "";
                int liMin = Convert.ToInt32(Math.Floor(_Duration / 60.0));
                double ldblSec = _Duration % 60.0;

                lstrReturn = lstrReturn + liMin.ToString() + ":";
                lstrReturn += Math.Floor(ldblSec).ToString("00");

                return lstrReturn;
            }
        }

        public int Count
        {
            get { return _Items.Count; }
        }

        public List<MediaListing> Items
        {
            get { return _Items; }
        }

        /// <summary>
        /// Shown as lbDur text, e.g. "4:05 (3 items)".
        /// </summary>
        public override string ToString()
        {
            return DurationString + " (" + Count.ToString("#,0") + " items)";
        }

        public void AddItem(MediaListing pML)
        {
            _Items.Add(pML);
        }


    }
}
