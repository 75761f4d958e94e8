/*
 * Holds one media item's metadata and user settings, and converts it to and from a bracketed text
 * record made of "<KEY:value>" elements plus a multi-line TAGS element. A record string goes
 * through ConvertFileString, which splits it into elements and hands each key to SetProperty.
 * LibraryFileFormat writes the reverse using FormatLibraryAttribute, and PlayerLibUtils escaping
 * lets values containing delimiter characters survive the round trip. BuildListingFromFile fills a
 * new listing by loading the file into the main form's embedded media player and polling its
 * attributes. FitsRule tests the listing against a playlist rule's type and key values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
namespace VelveRen.Classes
{
    public class MediaListing
    {
        /// <summary>
        /// SerialID is copied by the copy constructor but is never written into or read from the
        /// library record.
        /// </summary>
        public int SerialID;
        public string FileName;
        public RMVolumeTweak VolumeTweak;
        public string Title;
        public string Artist;
        public string Album;
        public double Duration;
        public string Genre;
        public RMRatingStars UserRating;
        #region Library line item headers
        /// <summary>
        /// Each header is the key text before the first colon inside an element, so a key must not
        /// contain ':'.
        /// </summary>
        private const string HDR_FILENAME = "FIL";
        private const string HDR_VOLUMETWEAK = "VT";
        private const string HDR_TITLE = "TTL";
        private const string HDR_ARTIST = "ART";
        private const string HDR_ALBUM = "ALB";
        private const string HDR_DURATION = "DUR";
        private const string HDR_GENRE = "GNR";
        private const string HDR_USERRATING = "UR";
        #endregion
        /// <summary>
        /// Names added through AddTag are trimmed, upper-cased and escaped, while tags read from a
        /// record keep the decoded text from ConvertFileString. The setter replaces the list object
        /// itself, so a caller still holding the old list stops seeing changes.
        /// </summary>
        protected List<string> _Tags = new List<string>();
        public List<string> Tags { get { return _Tags; } set { _Tags = value; } }
        /// <summary>
        /// Holds whatever library id was passed to the record constructor and is empty otherwise.
        /// </summary>
        public string LibFile = "";
        public bool Shown = true;
        /// <summary>
        /// Normalizes the name the same way RemoveTag does and ignores duplicates, then re-sorts so
        /// the list stays ordered. For example " rock " and "Rock" both become "ROCK" and are
        /// stored only once.
        /// </summary>
        public void AddTag(string pTagName)
        {
            string k = PlayerLibUtils.EncodeFileText(pTagName.Trim().ToUpper());
            if (Tags.IndexOf(k) < 0)
            {
                _Tags.Add(k);
                _Tags.Sort();
            }
        }
        /// <summary>
        /// Uses the same trim, upper-case and escape steps as AddTag, so a tag added as "rock" is
        /// found when removed as "Rock"; names not in the list are ignored.
        /// </summary>
        public void RemoveTag(string pTagName)
        {
            string k = PlayerLibUtils.EncodeFileText(pTagName.Trim().ToUpper());
            if (Tags.IndexOf(k) > -1)
            {
                _Tags.Remove(k);
            }
        }
        /// <summary>
        /// Reaches the player through the first open form and returns null when no form is open. If
        /// the first form is not a frmMain, the cast gives null and the failing property access is
        /// caught, which also yields null.
        /// </summary>
        public static AxWMPLib.AxWindowsMediaPlayer WiMP
        {
            get
            {
                AxWMPLib.AxWindowsMediaPlayer r;
                if (Application.OpenForms.Count > 0)
                    try { r = (Application.OpenForms[0] as frmMain).ExposeWiMP; }
                    catch { r = null; }
                else return null;
                return r;
            }
        }
        /// <summary>
        /// Maps a record key to its field, and unknown keys are silently ignored so an unrecognized
        /// element does not stop a load. A duration that fails to parse leaves Duration at its
        /// previous value, which is 0 for a new listing.
        /// </summary>
        protected void SetProperty(string pKey, string pValue)
        {
            if (pKey == HDR_VOLUMETWEAK)
            {
                VolumeTweak = PlayerLibUtils.IntStr2RMVolumeTweak(pValue);
                return;
            }
            if (pKey == HDR_FILENAME)
            {
                FileName = pValue;
                return;
            }
            if (pKey == HDR_TITLE) 
            {
                Title = pValue;
                return; 
            }
            if (pKey == HDR_ARTIST)
            {
                Artist = pValue;
                return;
            }
            if (pKey == HDR_ALBUM)
            {
                Album = pValue;
                return;
            }
            if (pKey == HDR_DURATION)
            {
                try {
                    Duration = Convert.ToDouble(pValue); }
                catch { } //no error
                return;
            }
            if (pKey == HDR_GENRE)
            {
                Genre = pValue;
                return;
            }
            if (pKey == HDR_USERRATING)
            {
                UserRating = PlayerLibUtils.StarCountToEnum(pValue);
                return;
            }
        }
        /// <summary>
        /// Walks the string one element at a time: it drops everything up to '&lt;', takes the key
        /// up to the first ':', then takes the value up to the next '&gt;'. Escaping keeps that
        /// '&gt;' out of stored values. Text before the first '&lt;', such as the record's '['
        /// line, is skipped, and the loop ends once no '&lt;' remains.
        /// </summary>
        protected void ConvertFileString(string pFileStringContent)
        {
            string s = pFileStringContent;
            while (s != "")
            {
                string k; string v;
                int j = s.IndexOf("<");
                if (j > -1) // found new header element
                {
                    s = s.Remove(0, j+1).Trim();
                    j = s.IndexOf(":");
                    k = s.Substring(0, j);
                    s = s.Remove(0, j+1);
                    j = s.IndexOf(">");
                    v = PlayerLibUtils.DecodeFileText(s.Substring(0, j));
                    s = s.Remove(0, j+1);
                    // A TAGS value holds one tag per CRLF-separated line, and blank lines are
                    // dropped. The list is cleared first, so a record replaces existing tags
                    // rather than merging with them. For "\r\nROCK\r\nLIVE\r\n", trimming gives
                    // "ROCK\r\nLIVE", which yields ROCK and then LIVE.
                    if (k == "TAGS")
                    {
                        Tags.Clear();
                        v = v.Trim();
                        string x = "";
                        while (v != "")
                        {
                            j = v.IndexOf("\r\n");
                            if (j > -1)
                            { //More tags to pull off
                                x = v.Substring(0, j).Trim();
                                v = v.Substring(j + 2).Trim();
                                if (x != "") Tags.Add(x); 
                            }
                            else
                            { //last (or only) tag here
                                if (v != "") Tags.Add(v); 
                                v = ""; }
                        }
                    }
                    else SetProperty(k, v);
                }
                else s = "";
            }
        }
        /// <summary>
        /// Starts a listing at normal volume with no rating, the same values a record keeps when it
        /// omits VT or UR.
        /// </summary>
        public MediaListing()
        {
            VolumeTweak = RMVolumeTweak.vtNormal;
            UserRating = RMRatingStars.urNotRated;
        }
        /// <summary>
        /// Copies each field and builds a fresh tag list, so tag edits on the copy don't reach the
        /// source. Shown is not copied and starts true.
        /// </summary>
        public MediaListing(MediaListing pML)
        {
            foreach(string x in pML.Tags)
                _Tags.Add(x);
            Album = pML.Album;
            Artist = pML.Artist;
            Duration = pML.Duration;
            FileName = pML.FileName;
            Genre = pML.Genre;
            LibFile = pML.LibFile;
            SerialID = pML.SerialID;
            Title = pML.Title;
            VolumeTweak = pML.VolumeTweak;
            UserRating = pML.UserRating;
        }
        /// <summary>
        /// Defaults are set before parsing so that elements absent from the record keep them;
        /// afterwards the library the entry came from is recorded.
        /// </summary>
        public MediaListing(string pFileStringContent, string pLibID = "")
        {
            VolumeTweak = RMVolumeTweak.vtNormal;
            UserRating = RMRatingStars.urNotRated;
            ConvertFileString(pFileStringContent);
            LibFile = pLibID;
        }
        /// <summary>
        /// Returns an empty string for null or blank values, which leaves the element out of the
        /// record entirely. Otherwise it escapes the value and ends the element with CRLF, e.g.
        /// ("ART","AC:DC") gives "&lt;ART:AC&amp;col;DC&gt;\r\n".
        /// </summary>
        protected string FormatLibraryAttribute(string pKey, string pVal)
        {
            if (pVal == null) return "";
            if (pVal.Trim() == "") return "";
            return "<" + pKey + ":" + PlayerLibUtils.EncodeFileText(pVal) + ">" + "\r\n";
        }
        /// <summary>
        /// Builds "[", then one line per non-empty element, then an optional TAGS block, then "]",
        /// each followed by CRLF. An unrated listing produces an empty rating string and so no UR
        /// element, and a normal volume tweak is likewise omitted. DUR is always written because
        /// Duration.ToString() is never blank; 0 gives "0".
        /// </summary>
        public string LibraryFileFormat
        {
            get
            {
                string ur = ""; string vt; string tl; string tg;
                switch (UserRating)
                {
                    case RMRatingStars.ur5Stars: ur = "5"; break;
                    case RMRatingStars.ur4Stars: ur = "4"; break;
                    case RMRatingStars.ur3Stars: ur = "3"; break;
                    case RMRatingStars.ur2Stars: ur = "2"; break;
                    case RMRatingStars.ur1Star: ur = "1"; break;
                    default: break;
                }
                tl = "";
                if (Tags.Count > 0)
                {
                    // Each tag is escaped so a '>' inside a name cannot end the block early, and
                    // ConvertFileString splits the lines back apart.
                    tl = "<TAGS:\r\n";
                    foreach (string k in Tags)
                        tl = tl+PlayerLibUtils.EncodeFileText(k.Trim())+"\r\n";
                    tl = tl + ">\r\n";
                }
                vt = "";
                // Only non-normal tweaks are stored, as their number on the 1–5 scale; vtLoud
                // becomes "<VT:4>".
                if (VolumeTweak != RMVolumeTweak.vtNormal)
                    vt = FormatLibraryAttribute(HDR_VOLUMETWEAK, PlayerLibUtils.RMVolumeTweak2Int(VolumeTweak).ToString());
                tg = FormatLibraryAttribute(HDR_FILENAME, FileName) + vt + FormatLibraryAttribute(HDR_TITLE, Title) + FormatLibraryAttribute(HDR_ARTIST, Artist) + FormatLibraryAttribute(HDR_ALBUM, Album) + FormatLibraryAttribute(HDR_DURATION, Duration.ToString()) + FormatLibraryAttribute(HDR_GENRE, Genre) + FormatLibraryAttribute(HDR_USERRATING, ur) + tl;
                return "[" + "\r\n" + tg + "]" + "\r\n";
            }
        }
        /// <summary>
        /// Returns null when the file doesn't exist. Otherwise any exception is swallowed, and the
        /// listing is returned with its FileName even if the player fails to supply metadata.
        /// </summary>
        public static MediaListing BuildListingFromFile(string pFileName)
        {
            if (File.Exists(pFileName))
            {
                MediaListing rslt = new MediaListing();
                rslt.FileName = pFileName;
                PlayerLibUtils.SetStatusDisp("Adding " + pFileName);
                int attrCount = 0;
                try
                {
                    // The file is loaded and played in the shared player because its metadata
                    // arrives over time. The loop waits through up to ten one-second polls,
                    // pumping messages so the player can progress. It stops once the attribute
                    // count is non-zero, unchanged since the previous poll, and a UserRating value
                    // is present.
                    WMPLib.IWMPMedia3 media = WiMP.newMedia(pFileName) as WMPLib.IWMPMedia3;
                    WiMP.currentMedia = media;
                    WiMP.Ctlcontrols.play();
                    int i = 10;
                    bool gotIt = false;
                    attrCount = 0;
                    while (!gotIt && i > 0)
                    {
                        System.Threading.Thread.Sleep(1000);
                        Application.DoEvents();
                        if (WiMP.currentMedia.attributeCount > 0)
                        {
                            if (WiMP.currentMedia.attributeCount == attrCount) // stable
                                if (WiMP.currentMedia.getItemInfo("UserRating") != "")
                                    gotIt = true;
                        }
                        attrCount = WiMP.currentMedia.attributeCount;
                        i--;
                    }
                    rslt.Album = WiMP.currentMedia.getItemInfo("Album");
                    rslt.Title = WiMP.currentMedia.getItemInfo("Title");
                    rslt.Duration = WiMP.currentMedia.duration;
                    rslt.Artist = WiMP.currentMedia.getItemInfo("Artist");
                    rslt.Genre = WiMP.currentMedia.getItemInfo("Genre");
                    // The player's rating is a number that RatingNumberToStars maps to star bands;
                    // e.g. "75" gives four stars.
                    rslt.UserRating = PlayerLibUtils.RatingNumberToStars(WiMP.currentMedia.getItemInfo("UserRating"));
                 }
                catch
                {
                }
                return rslt;
            }
            else return null;
        }
        /// <summary>
        /// With both flags set, the trimmed values must match exactly; one flag tests for a prefix
        /// or a suffix, and no flag tests for containment. Every comparison ignores case, so Album
        /// "Greatest Hits" matches "great" with the start flag alone.
        /// </summary>
        protected bool StringFitsRule(string pValue, string pCompare, bool pStartsWith, bool pEndsWith)
        {
            if (pStartsWith && pEndsWith)
                return pValue.Trim().ToLower() == pCompare.Trim().ToLower();
            else if (pStartsWith)
                return pValue.Trim().ToLower().StartsWith(pCompare.Trim().ToLower());
            else if (pEndsWith)
                return pValue.Trim().ToLower().EndsWith(pCompare.Trim().ToLower());
            else
                return pValue.ToLower().IndexOf(pCompare.Trim().ToLower()) > -1;
        }
        /// <summary>
        /// Settings containing "|x" or "x|" select start or end anchoring. Each later check runs
        /// only while no earlier one has matched, so a Multi rule is true if the album, artist,
        /// genre or any tag matches the key. Duration bounds are inclusive.
        /// </summary>
        public bool FitsRule(PlaylistItem pPLI)
        {
            bool rslt = false;
            bool stWith = pPLI.Settings.IndexOf("|x") > -1;
            bool enWith = pPLI.Settings.IndexOf("x|") > -1;
            if (pPLI.RuleType == RMPlaylistRuleType.rmRTDuration)  
                if (Duration >= pPLI.DoubleKey1 && Duration <= pPLI.DoubleKey2) rslt = true;
            if (rslt == false) 
                if (pPLI.RuleType == RMPlaylistRuleType.rmRTRating)
                {  // interpret values as star counts
                    // An unrated listing maps to 0, so a lower bound of "unrated" includes unrated
                    // items.
                    int xl = 0; 
                    switch (UserRating)
                    {
                        case RMRatingStars.ur1Star: xl = 1; break;
                        case RMRatingStars.ur2Stars: xl = 2; break;
                        case RMRatingStars.ur3Stars: xl = 3; break;
                        case RMRatingStars.ur4Stars: xl = 4; break;
                        case RMRatingStars.ur5Stars: xl = 5; break;
                        default: break;
                    }
                    // Each bound takes the highest digit 1–5 found in its key text, or 0 for
                    // "unrat"; a key with neither leaves the bound open at -1 or 99. With KeyValue
                    // "3 stars" and KeyValue2 "5", a four-star item fits and an unrated one
                    // doesn't.
                    int lv1 = -1; int lv2 = 99;
                    if (pPLI.KeyValue.IndexOf("5") > -1) lv1 = 5;
                    else if (pPLI.KeyValue.IndexOf("4") > -1) lv1 = 4;
                    else if (pPLI.KeyValue.IndexOf("3") > -1) lv1 = 3;
                    else if (pPLI.KeyValue.IndexOf("2") > -1) lv1 = 2;
                    else if (pPLI.KeyValue.IndexOf("1") > -1) lv1 = 1;
                    else if (pPLI.KeyValue.ToLower().IndexOf("unrat") > -1) lv1 = 0;
                    if (pPLI.KeyValue2.IndexOf("5") > -1) lv2 = 5;
                    else if (pPLI.KeyValue2.IndexOf("4") > -1) lv2 = 4;
                    else if (pPLI.KeyValue2.IndexOf("3") > -1) lv2 = 3;
                    else if (pPLI.KeyValue2.IndexOf("2") > -1) lv2 = 2;
                    else if (pPLI.KeyValue2.IndexOf("1") > -1) lv2 = 1;
                    else if (pPLI.KeyValue2.ToLower().IndexOf("unrat") > -1) lv2 = 0;
                    rslt = xl >= lv1 && xl <= lv2;
                }
            if (rslt == false)
                if (pPLI.RuleType == RMPlaylistRuleType.rmRTAlbum || pPLI.RuleType == RMPlaylistRuleType.rmRTMulti) 
                    if (Album != null)
                        rslt = StringFitsRule(Album, pPLI.KeyValue, stWith, enWith);
            if (rslt == false) 
                if (pPLI.RuleType == RMPlaylistRuleType.rmRTArtist || pPLI.RuleType == RMPlaylistRuleType.rmRTMulti)
                    if (Artist != null)
                        rslt = StringFitsRule(Artist, pPLI.KeyValue, stWith, enWith);
            if (rslt == false)
                if (pPLI.RuleType == RMPlaylistRuleType.rmRTGenre || pPLI.RuleType == RMPlaylistRuleType.rmRTMulti)
                    if (Genre != null)
                        rslt = StringFitsRule(Genre, pPLI.KeyValue, stWith, enWith);
            // A tag matches only when it equals the key exactly after both sides are upper-cased
            // and trimmed.
            if (rslt == false)
                if (pPLI.RuleType == RMPlaylistRuleType.rmRTTag || pPLI.RuleType == RMPlaylistRuleType.rmRTMulti)
                    rslt = Tags.Count(x => x.ToUpper().Trim() == pPLI.KeyValue.ToUpper().Trim()) > 0;
            return (rslt);
        }
    }
}
