/*
 * Keeps an in-memory list of media tracks and persists it as chunk files in a "Library" folder
 * beside the executable, each chunk named by an ID and rewritten whole whenever one of its
 * listings changes. Loading reads every file in that folder, pulls records out of square brackets,
 * gives each a fresh serial ID and records how many records each chunk holds. Saving hands
 * listings with an empty LibFile to chunks that still have room, using those counts to pick them.
 * Tracks arrive from recursive folder scans or from the media player's audio collection. Per-track
 * edits rewrite only the owning chunk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WMPLib;
using AxWMPLib;

namespace VelveRen.Classes
{
    public class MediaInfo 
    {
        #region Var Defaults
        protected const string _AudioExt = ".MP3,.MP4,.WAV,.MID,.MIDI";
        protected const string _VideoExt = ".AVI,.MPG,.MPEG,.RM";
        /// <summary>
        /// Extension lists are comma-separated, upper-case and include the dot, because
        /// FileIsInExtList compares them case-sensitively against the upper-cased result of
        /// Path.GetExtension.
        /// </summary>
        protected const string _DefaultExt = ".MP3,.MP4,.WAV,.MID,.MIDI";
        /// <summary>
        /// SaveNewLibraryInfo moves on to another chunk once a chunk would pass this count, and
        /// GetNextAvailableLibFile skips chunks already at or above it.
        /// </summary>
        private const int _LibraryThreshold = 100;
        #endregion

        #region Vars
        // Files in the library
        public List<MediaListing> Library = new List<MediaListing>();

        // Count of items in library file
        protected Dictionary<string, int> _LibraryFileCounts = new Dictionary<string, int>();

        // Serial indexes for each file
        protected int _NextSerialIndex = 1;

        // Temp
        protected int _TempIndex = 0;

        // Lib Dir
        protected string _LibraryDir;
        #endregion

        #region Exposed Props
        /// <summary>
        /// Assumes the first open form is the main window; `as` gives null when it is some other
        /// form.
        /// </summary>
        public static frmMain MainForm
        {
            get
            {
                if (Application.OpenForms.Count > 0)
                {
                    try
                    {
                        return Application.OpenForms[0] as frmMain;
                    }
                    catch { return null; }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// When the first form is not a frmMain, the member access throws a NullReferenceException,
        /// which the catch turns into null.
        /// </summary>
        public static AxWindowsMediaPlayer WiMP
        {
            get
            {
                if (Application.OpenForms.Count > 0)
                {
                    try
                    {
                        return (Application.OpenForms[0] as frmMain).ExposeWiMP;
                    }
                    catch { return null; }
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region Ctor/Dtor
        /// <summary>
        /// CreateDirectory does nothing if the folder exists, so loading and saving can rely on it
        /// being there.
        /// </summary>
        public MediaInfo()
        {
            _LibraryDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Library");
            Directory.CreateDirectory(_LibraryDir);
        }

        ~MediaInfo()
        {
        }
        #endregion

        #region Gets
        /// <summary>
        /// Linear scan returning the first match or null; the setters below dereference the result
        /// directly, so an unknown ID ends in their catch blocks.
        /// </summary>
        public MediaListing GetMediaListingBySerialIndex(int pSerialIndex)
        {
            foreach (MediaListing ML in Library.Where(x => x.SerialID == pSerialIndex))
            {
                return ML;
            }
            return null;
        }

        /// <summary>
        /// Matching is on the full path, ignoring case, through MediaListingIsFile.
        /// </summary>
        public MediaListing GetMediaListingByFilePath(string pFilePath)
        {
            foreach (MediaListing ML in Library.Where(x => MediaListingIsFile(x, pFilePath)))
            {
                return ML;
            }
            return null;
        }
        #endregion

        #region Saving/Updating
        /// <summary>
        /// Does nothing when no listing has this serial ID.
        /// </summary>
        protected void SaveChunkForSerialIndex(int pSerialIndex)
        {
            MediaListing ML = GetMediaListingBySerialIndex(pSerialIndex);
            if (ML != null)
            {
                SaveLibraryChunk(ML.LibFile);
            }
        }

        /// <summary>
        /// LibFile is read before removal because the chunk is then rebuilt from the listings that
        /// remain with that ID.
        /// </summary>
        public void RemoveTrackFromLibrary(int pSerialIndex)
        {
            MediaListing ML = GetMediaListingBySerialIndex(pSerialIndex);
            if (ML != null)
            {
                string sLib = ML.LibFile;
                Library.Remove(ML);
                SaveLibraryChunk(sLib);
            }
        }

        #region Library Saving Utils
        /// <summary>
        /// A chunk ID that has never been counted reads as 0.
        /// </summary>
        protected int GetLibFileItemCount(string pLibID)
        {
            int Result = 0;
            if (_LibraryFileCounts.ContainsKey(pLibID))
            {
                Result = _LibraryFileCounts[pLibID];
            }
            return Result;
        }

        protected void SetLibFileItemCount(string pLibID, int pValue)
        {
            if (_LibraryFileCounts.ContainsKey(pLibID))
            {
                _LibraryFileCounts[pLibID] = pValue;
            }
            else
            {
                _LibraryFileCounts.Add(pLibID, pValue);
            }
        }

        protected void IncLibFileItemCount(string pLibID)
        {
            SetLibFileItemCount(pLibID, GetLibFileItemCount(pLibID) + 1);
        }

        /// <summary>
        /// Clamped so the count never goes below zero.
        /// </summary>
        protected void DecLibFileItemCount(string pLibID)
        {
            int DecCount = GetLibFileItemCount(pLibID) - 1;
            if (DecCount < 0) { DecCount = 0; }
            SetLibFileItemCount(pLibID, DecCount);
        }

        /// <summary>
        /// Walks the ID sequence from PlayerLibUtils.GetNextSerial, always starting from an empty
        /// value, and returns the first ID that is either uncounted or counted below
        /// _LibraryThreshold. As a result, partly filled chunks are reused before new ones are
        /// made.
        /// </summary>
        protected string GetNextAvailableLibFile(string pPrior = "")
        {
            string sNext = "";
            bool bOk = false;
            while (!bOk)
            {
                sNext = PlayerLibUtils.GetNextSerial(sNext, 8);
                if (!(_LibraryFileCounts.ContainsKey(sNext)))
                {
                    bOk = true;
                }
                else
                {
                    if (_LibraryFileCounts[sNext] < _LibraryThreshold)
                    {
                        bOk = true;
                    }
                }
            }
            return sNext;
        }
        #endregion

        /// <summary>
        /// Overwrites &lt;ID&gt;.DAT with the LibraryFileFormat text of every listing carrying this
        /// ID; an ID with no listings yields an empty file. LoadLibraryInfo reads the file back by
        /// taking the text between each "[" and the next "]".
        /// </summary>
        public bool SaveLibraryChunk(string pFileID)
        {
            bool Result = false;
            string SaveStr = "";
            foreach (MediaListing ML in Library.Where(x => x.LibFile == pFileID))
            {
                SaveStr += ML.LibraryFileFormat;
            }
            File.WriteAllText(Path.Combine(_LibraryDir, pFileID + ".DAT"), SaveStr);
            return Result;
        }
        

        /// <summary>
        /// Example: the chosen chunk holds 98 and there are 5 new listings. Items 1 and 2 raise the
        /// count to 99 and 100. Item 3 reaches 101, so the chunk is saved with its count set to
        /// 100, the next chunk is picked and item 3 starts it at 1. Items 4 and 5 bring it to 3,
        /// and that chunk is saved after the loop.
        /// </summary>
        public bool SaveNewLibraryInfo()
        {
            bool Result = false;
            PlayerLibUtils.SetStatusDisp("Saving Library", false);
            string Index = GetNextAvailableLibFile("");
            int LibFileCount = GetLibFileItemCount(Index);
            int NewIndex = 0;
            // Used only for the progress figure; the loop body never runs when it is 0, so the
            // division cannot be by zero.
            int iItemCount = Library.Count(x => x.LibFile == "");

            foreach (MediaListing ML in Library.Where(x => x.LibFile == ""))
            {
                NewIndex++;
                LibFileCount++;
                // Too big
                if (LibFileCount > _LibraryThreshold)
                {
                    // Save and reset
                    SaveLibraryChunk(Index);
                    // Records the full chunk's count so GetNextAvailableLibFile will skip it.
                    SetLibFileItemCount(Index, LibFileCount - 1);
                    Index = GetNextAvailableLibFile(Index);
                    // The +1 counts the current listing, which is about to join this chunk.
                    LibFileCount = GetLibFileItemCount(Index) + 1;
                }

                ML.LibFile = Index;
                // Integer division comes first, so the figure is whole: 2 of 5 gives 200/5 = 40,
                // shown as "40.0%".
                PlayerLibUtils.SetStatusDisp(Convert.ToDecimal((NewIndex * 100) / iItemCount).ToString("0.0") + "%", true);
            }
            // Also runs when nothing was new; the chosen chunk is then rewritten with its existing
            // listings.
            SaveLibraryChunk(Index);

            SetLibFileItemCount(Index, LibFileCount);
            PlayerLibUtils.SetStatusDisp("", false);
            PlayerLibUtils.SetStatusDisp("", true);
            return Result;
        }
        #endregion

        #region Load
        /// <summary>
        /// Every file in the folder is read, whatever its extension. _NextSerialIndex is not reset,
        /// so serial IDs keep rising across reloads, and IDs from an earlier load do not carry
        /// over.
        /// </summary>
        public bool LoadLibraryInfo()
        {
            bool Result = false;
            Library.Clear();
            _LibraryFileCounts.Clear();

            int iPos = 0;
            int iCount = 0;

            string[] LibFiles = Directory.GetFiles(_LibraryDir);

            PlayerLibUtils.SetStatusDisp("Loading Library", false);

            for (int LibFileIndex = 0; LibFileIndex < LibFiles.Length; LibFileIndex++)
            {
                iCount = 0;

                iPos = 0;

                // Computed before the file is read, so the first file shows 0.0%.
                PlayerLibUtils.SetStatusDisp(Convert.ToDecimal((LibFileIndex * 100) / LibFiles.Length).ToString("0.0") + "%", true);

                string sAll = File.ReadAllText(LibFiles[LibFileIndex]);
                string sFileID = Path.GetFileNameWithoutExtension(LibFiles[LibFileIndex]);

                bool bMore = true;

                while (bMore)
                {
                    // When a "[" has no following "]", iPos has already moved past it, so the next
                    // search goes on from there and the loop still ends once no "[" remains.
                    int iTest = sAll.IndexOf("[", iPos);
                    string s = "";
                    if (iTest > -1)
                    {
                        iPos = iTest + 1;
                        iTest = sAll.IndexOf("]", iPos);
                        if (iTest > -1)
                        {
                            s = sAll.Substring(iPos, iTest - iPos);
                            MediaListing ML = new MediaListing(s, sFileID);
                            ML.SerialID = _NextSerialIndex;
                            _NextSerialIndex++;
                            string Folder = Path.GetDirectoryName(ML.FileName);
                            // A listing is kept if its file exists or if its whole folder is
                            // missing; a listing whose folder exists but whose file is gone is
                            // dropped from memory.
                            if (File.Exists(ML.FileName) || !Directory.Exists(Folder))
                            {
                                Library.Add(ML);
                            }
                            // Dropped records are still counted, so the chunk's count matches what
                            // its file holds.
                            iCount++;
                            
                            iPos = iTest + 1;
                                
                        }
                    }
                    else
                    {
                        bMore = false;
                    }
                }

                // Add throws if two files in the folder share a name apart from their extension.
                _LibraryFileCounts.Add(sFileID, iCount);
           }
            PlayerLibUtils.SetStatusDisp("", false);
            PlayerLibUtils.SetStatusDisp("", true);
            return Result;
        }
        #endregion

        #region File Selection
        /// <summary>
        /// Example: ".MP3, .WAV,," gives [".MP3", ".WAV"]; each piece is trimmed and empty pieces
        /// are skipped.
        /// </summary>
        protected List<string> ExtsToStringList(string pMasks)
        {
            List<string> Result = new List<string>();
            string s = pMasks;
            int i = s.IndexOf(",");
            while (i > -1)
            {
                string sMask = s.Substring(0, i).Trim();
                if (sMask != "")
                {
                    Result.Add(sMask);
                }
                s = s.Substring(i + 1);
                i = s.IndexOf(",");
            }
            if (s.Trim() != "")
            {
                Result.Add(s.Trim());
            }
            return Result;
        }

        /// <summary>
        /// A file with no extension yields an empty string, which matches no entry.
        /// </summary>
        protected bool FileIsInExtList(string pFileName, List<string> pExts)
        {
            string Ext = Path.GetExtension(pFileName).ToUpper();
            return (pExts.IndexOf(Ext) > -1);
        }

        /// <summary>
        /// Recurses depth-first into every subfolder. Each new listing bumps _TempIndex, and after
        /// 51 additions SaveNewLibraryInfo persists progress. Nested calls save the mute flag
        /// already set to true, so only the outermost call restores the user's original setting.
        /// Errors on a file, or for the whole folder, are swallowed.
        /// </summary>
        public void AddFolderToLibrary(string pFolder, List<string> pExts)
        {
            WiMP.Ctlcontrols.stop();
            bool OldMute = WiMP.settings.mute;
            try
            {
                string[] AllFiles = Directory.GetFiles(pFolder);
                string[] Files = AllFiles.Where(s => FileIsInExtList(s, pExts)).ToArray();
                int iIndex;
                MediaListing ML;
                WiMP.settings.mute = true;
                foreach (string sFile in Files)
                {
                    try
                    {
                        // A file already listed under the same path, in any letter case, is
                        // reported on the status display and not added again.
                        iIndex = Library.FindIndex(x => MediaListingIsFile(x,sFile));
                        if (iIndex < 0)
                        {
                            ML = MediaListing.BuildListingFromFile(sFile);
                            ML.SerialID = _NextSerialIndex;
                            _NextSerialIndex++;
                            Library.Add(ML);
                            _TempIndex++;
                            if (_TempIndex > 50)
                            {
                                _TempIndex = 0;
                                SaveNewLibraryInfo();
                            }
                        }
                        else
                        {
                            PlayerLibUtils.SetStatusDisp("Already has " + sFile, false);
                        }
                    }
                    catch { }
                }
                
                string[] SubDirs = Directory.GetDirectories(pFolder);
                foreach (string Sub in SubDirs)
                {
                    AddFolderToLibrary(Sub, pExts);
                }
                WiMP.Ctlcontrols.stop();
            }
            catch { }
            WiMP.settings.mute = OldMute;
        }

        /// <summary>
        /// A listing with a null FileName never matches.
        /// </summary>
        private static bool MediaListingIsFile(MediaListing pML, string pFileName)
        {
            return ((pML.FileName != null) && (pML.FileName.ToUpper() == pFileName.ToUpper()));
        }

        /// <summary>
        /// Splits the mask string, scans the tree, then saves whatever remains unsaved since the
        /// last periodic save.
        /// </summary>
        public void AddFolderToLibrary(string pFolder, string pExts = _DefaultExt)
        {
            // temp index allows us to give some quick feedback
            _TempIndex = 0;
            
            List<string> ExtsFound = ExtsToStringList(pExts);
            AddFolderToLibrary(pFolder, ExtsFound);

            SaveNewLibraryInfo();
        }

        /// <summary>
        /// Builds a listing for each audio item in the player's media collection and adds it only
        /// when its sourceURL path is not already listed. All new listings are then saved in one
        /// pass.
        /// </summary>
        public void CopyWiMPLibrary()
        {
            IWMPPlaylist AudioList = WiMP.mediaCollection.getByAttribute("MediaType", "audio");
            int iIndex;
            for (int ItemIndex = 0; ItemIndex < AudioList.count; ItemIndex++)
            {
                MediaListing ml = new MediaListing();
                ml.FileName = AudioList.get_Item(ItemIndex).sourceURL;
                ml.Title = AudioList.get_Item(ItemIndex).getItemInfo("Title");
                ml.VolumeTweak = RMVolumeTweak.vtNormal;
                ml.Duration = AudioList.get_Item(ItemIndex).duration;
                ml.Album = AudioList.get_Item(ItemIndex).getItemInfo("Album");
                ml.Artist = AudioList.get_Item(ItemIndex).getItemInfo("Artist");
                ml.Genre = AudioList.get_Item(ItemIndex).getItemInfo("Genre");
                ml.UserRating = PlayerLibUtils.RatingNumberToStars(AudioList.get_Item(ItemIndex).getItemInfo("UserRating"));

                PlayerLibUtils.SetStatusDisp("Adding " + ml.FileName, false);
                // Unlike the other progress figures this uses decimal division: item 1 of 3 gives
                // 33.33…, shown as "33.3%".
                PlayerLibUtils.SetStatusDisp((Convert.ToDecimal(ItemIndex * 100) / AudioList.count).ToString("0.0") + "%", true);

                iIndex = Library.FindIndex(x => MediaListingIsFile(x, ml.FileName));
                if (iIndex < 0)
                {
                    ml.SerialID = _NextSerialIndex;
                    _NextSerialIndex++;
                    Library.Add(ml);
                }
            }
            SaveNewLibraryInfo();
            PlayerLibUtils.SetStatusDisp("", false);
            PlayerLibUtils.SetStatusDisp("", true);
        }
        #endregion
        #region Public Info
        /// <summary>
        /// Like the setters below, it updates the listing and rewrites its chunk; an unknown serial
        /// ID or a failed file write is shown in a message box.
        /// </summary>
        public void SetVolumeTweak(int pSerialIndex, RMVolumeTweak pVolumeTweak)
        {
            try
            {
                GetMediaListingBySerialIndex(pSerialIndex).VolumeTweak = pVolumeTweak;
                SaveChunkForSerialIndex(pSerialIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving the library.\n" + ex.Message);
            }
        }

        public void SetRating(int pSerialIndex, RMRatingStars pRatingStars)
        {
            try
            {
                GetMediaListingBySerialIndex(pSerialIndex).UserRating = pRatingStars;
                SaveChunkForSerialIndex(pSerialIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving the library.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Converts the number with PlayerLibUtils.RatingNumberToStars before storing it.
        /// </summary>
        public void SetRating(int pSerialIndex, int pRating)
        {
            try
            {
                GetMediaListingBySerialIndex(pSerialIndex).UserRating = PlayerLibUtils.RatingNumberToStars(pRating);
                SaveChunkForSerialIndex(pSerialIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving the library.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Stores the caller's list object itself, so later changes to that list also change the
        /// listing.
        /// </summary>
        public void SetTags(int pSerialIndex, List<string> pTags)
        {
            try
            {
                GetMediaListingBySerialIndex(pSerialIndex).Tags = pTags;
                SaveChunkForSerialIndex(pSerialIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving the library.\n" + ex.Message);
            }
        }

        public void UpdateDuration(int pSerialIndex, double pDuration)
        {
            try
            {
                GetMediaListingBySerialIndex(pSerialIndex).Duration = pDuration;
                SaveChunkForSerialIndex(pSerialIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving the library.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Strips the characters { } [ ] | from the tag, and skips it if an existing tag matches
        /// after trimming and ignoring case. Otherwise it adds the stripped, untrimmed text,
        /// re-sorts the tags and saves. Returns false for a duplicate, and also when an exception
        /// (such as an unknown serial ID) is swallowed.
        /// </summary>
        public bool AddTag(int pSerialIndex, string pTag)
        {
            bool Result = false;
            try
            {
                string sTag = pTag.Replace("{", "").Replace("}", "").Replace("[", "").Replace("]", "").Replace("|", "");
                if (GetMediaListingBySerialIndex(pSerialIndex).Tags.Count(x => (x.ToUpper().Trim() == sTag.ToUpper().Trim())) == 0)
                {
                    GetMediaListingBySerialIndex(pSerialIndex).Tags.Add(sTag);
                    GetMediaListingBySerialIndex(pSerialIndex).Tags.Sort();
                    SaveChunkForSerialIndex(pSerialIndex);
                    Result = true;
                }
            }
            catch
            { }
            return Result;
        }

        /// <summary>
        /// Walks backward so RemoveAt does not shift entries not yet visited, and removes every
        /// match that agrees after trimming and ignoring case. It saves after each removal and
        /// returns true if anything was removed.
        /// </summary>
        public bool RemoveTag(int pSerialIndex, string pTag)
        {
            bool Result = false;
            try
            {
                for (int li = GetMediaListingBySerialIndex(pSerialIndex).Tags.Count - 1; li >= 0; li--)
                {
                    if (GetMediaListingBySerialIndex(pSerialIndex).Tags[li].Trim().ToUpper() == pTag.Trim().ToUpper())
                    {
                        GetMediaListingBySerialIndex(pSerialIndex).Tags.RemoveAt(li);
                        SaveChunkForSerialIndex(pSerialIndex);
                        Result = true;
                    }
                }
            }
            catch { }
            return Result;
        }
        #endregion

        /// <summary>
        /// Results follow Library order rather than the order of pSerialIDs; unknown IDs are
        /// ignored, and repeated IDs add a listing only once.
        /// </summary>
        public List<MediaListing> TracksBySerialIDs(List<int> pSerialIDs)
        {
            List<MediaListing> Result = new List<MediaListing>();
            foreach (MediaListing ML in Library.Where(x => pSerialIDs.IndexOf(x.SerialID) > -1))
            {
                Result.Add(ML);
            }
            return Result;
        }
    }
}
