/*
 * Reads, writes and evaluates playlists made of text lines. Each line becomes a PlaylistItem: a
 * file, a rule or a group marker. The Playlist constructor then folds each start/end marker pair
 * into one group item whose SubItems hold the lines between them, recursively. ToString on both
 * types writes the same line format back out. TrackList walks the item tree to produce track
 * serial IDs from PlayerLibUtils.MediaList. It intersects for AND groups, merges for OR groups and
 * complements for NOT groups, and Playlist exposes the result of its first top-level item.
 */
namespace VelveRen.Classes
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// One playlist entry: a single file, a rule matched against library tracks, or a group of
    /// sub-items; group start and end marker lines also use this type until collapsed.
    /// </summary>
    public class PlaylistItem
    {
        public RMPlaylistItemType ItemType;
        public RMPlaylistRuleType RuleType;
        /// <summary>
        /// For duration and rating rules, KeyValue and KeyValue2 hold the two bounds split at the
        /// dash; otherwise KeyValue is the file path or the rule's match text.
        /// </summary>
        public string KeyValue;
        public string KeyValue2;
        /// <summary>
        /// Numeric forms of the two keys, filled by SetDoubleKeys before each evaluation.
        /// </summary>
        public double DoubleKey1;
        public double DoubleKey2;
        /// <summary>
        /// Text found in square brackets after the rule name, with the brackets removed.
        /// </summary>
        public string Settings;
        /// <summary>
        /// Filled only for group items, by Playlist.CollapseItems.
        /// </summary>
        public List<PlaylistItem> SubItems = new List<PlaylistItem>();
        /// <summary>
        /// True for AND groups, which keep only tracks found in every sub-list; false means OR.
        /// </summary>
        public bool RequireAll;
        /// <summary>
        /// Set for NOT groups; the group's result is then replaced by its complement within the
        /// library.
        /// </summary>
        public bool IsNot;
        public int SerialLink = -1;
        private const string _HDR_ALBUM = "ALBUM";
        private const string _HDR_ARTIST = "ARTIST";
        private const string _HDR_DURATION = "DURATION";
        private const string _HDR_GENRE = "GENRE";
        private const string _HDR_RATING = "RATING";
        private const string _HDR_TAG = "TAG";

        public PlaylistItem() {}

        /// <summary>
        /// Parses one playlist line. The checks are independent ifs, not else-ifs, so a later match
        /// overrides an earlier one. A line matching none of them keeps ItemType at its default
        /// value 0, rmPTRule.
        /// </summary>
        public PlaylistItem(string pItemLine)
        {
            var split = 0;
            this.KeyValue2 = "";
            this.RequireAll = false;
            this.IsNot = false;
            if (pItemLine.StartsWith("FILE:"))
            {
                this.ItemType = RMPlaylistItemType.rmPTFile;
                this.KeyValue = pItemLine.Substring(5).Trim();
            }

            if (pItemLine.StartsWith("RULE:"))
            {
                this.ItemType = RMPlaylistItemType.rmPTRule;
                split = 5;
                // Example: RULE:ARTIST[x]:Some Name gives rule name ARTIST[x] and KeyValue Some
                // Name; only the first colon after the prefix splits, so the value may contain
                // colons. A RULE line with no second colon gives pos -1, and Substring then throws
                // on the negative length.
                var pos = pItemLine.IndexOf(":", split);
                var ruleName = pItemLine.Substring(split, pos - split);
                split = pos + 1;
                this.KeyValue = pItemLine.Substring(split).Trim();
                this.Settings = "";
                pos = ruleName.IndexOf("[");
                // pos > 0 skips a bracket at index 0, so a name starting with [ keeps it and maps
                // to the multi type.
                if (pos > 0)
                {
                    this.Settings = ruleName.Substring(pos).Replace("]", "").Replace("[", "");
                    ruleName = ruleName.Substring(0, pos);
                }

                this.RuleType = StringToRuleType(ruleName);
                if ((this.RuleType == RMPlaylistRuleType.rmRTDuration) || (this.RuleType == RMPlaylistRuleType.rmRTRating))
                {
                    // Example: RULE:DURATION:1:30-4:00 yields KeyValue 1:30 and KeyValue2 4:00;
                    // with no dash, KeyValue2 stays empty.
                    pos = this.KeyValue.IndexOf("-");
                    if (pos > -1)
                    {
                        this.KeyValue2 = this.KeyValue.Substring(pos + 1);
                        this.KeyValue = this.KeyValue.Substring(0, pos);
                    }
                }
            }

            // Trimming lets indented markers match, but the comparison is case-sensitive; AND sets
            // RequireAll, NOT sets IsNot and OR sets neither.
            if (pItemLine.Trim() == "[AND]")
            {
                this.ItemType = RMPlaylistItemType.rmPTxGroupStart;
                this.RequireAll = true;
            }

            if (pItemLine.Trim() == "[/AND]")
            {
                this.ItemType = RMPlaylistItemType.rmPTxGroupEnd;
                this.RequireAll = true;
            }

            if (pItemLine.Trim() == "[OR]") this.ItemType = RMPlaylistItemType.rmPTxGroupStart;

            if (pItemLine.Trim() == "[/OR]") this.ItemType = RMPlaylistItemType.rmPTxGroupEnd;

            if (pItemLine.Trim() == "[NOT]")
            {
                this.ItemType = RMPlaylistItemType.rmPTxGroupStart;
                this.IsNot = true;
            }

            if (pItemLine.Trim() == "[/NOT]")
            {
                this.ItemType = RMPlaylistItemType.rmPTxGroupEnd;
                this.IsNot = true;
            }
        }

        /// <summary>
        /// Used when writing lines; the multi type, like any unlisted value, is written as MULTI,
        /// which parses back to multi.
        /// </summary>
        private static string RuleTypeToString(RMPlaylistRuleType pRuleType) {
            switch (pRuleType) {
                case RMPlaylistRuleType.rmRTAlbum:
                    return PlaylistItem._HDR_ALBUM;
                case RMPlaylistRuleType.rmRTArtist:
                    return PlaylistItem._HDR_ARTIST;
                case RMPlaylistRuleType.rmRTDuration:
                    return PlaylistItem._HDR_DURATION;
                case RMPlaylistRuleType.rmRTGenre:
                    return PlaylistItem._HDR_GENRE;
                case RMPlaylistRuleType.rmRTRating:
                    return PlaylistItem._HDR_RATING;
                case RMPlaylistRuleType.rmRTTag:
                    return PlaylistItem._HDR_TAG;
                default:
                    return "MULTI";
            }
        }

        /// <summary>
        /// Trimmed and upper-cased first, so matching ignores case; any unknown name becomes the
        /// multi type.
        /// </summary>
        private static RMPlaylistRuleType StringToRuleType(string pRuleType) => pRuleType.Trim().ToUpper() switch
        {
            PlaylistItem._HDR_ALBUM => RMPlaylistRuleType.rmRTAlbum,
            PlaylistItem._HDR_ARTIST => RMPlaylistRuleType.rmRTArtist,
            PlaylistItem._HDR_DURATION => RMPlaylistRuleType.rmRTDuration,
            PlaylistItem._HDR_GENRE => RMPlaylistRuleType.rmRTGenre,
            PlaylistItem._HDR_RATING => RMPlaylistRuleType.rmRTRating,
            PlaylistItem._HDR_TAG => RMPlaylistRuleType.rmRTTag,
            _ => RMPlaylistRuleType.rmRTMulti,
        };

        /// <summary>
        /// Converts the textual bounds before matching, passing 0 as the second argument for the
        /// lower key and -1 for the upper.
        /// </summary>
        public void SetDoubleKeys() {
            this.DoubleKey1 = PlayerLibUtils.TimeStringToDouble(this.KeyValue, 0);
            this.DoubleKey2 = PlayerLibUtils.TimeStringToDouble(this.KeyValue2, -1);
        }

        private static PlaylistItem NewRule(RMPlaylistRuleType pRuleType, string pKeyValue, string pKeyValue2 = "", string pSettings = "")
        {
            return new PlaylistItem
            {
                ItemType = RMPlaylistItemType.rmPTRule,
                RuleType = pRuleType,
                KeyValue = pKeyValue,
                KeyValue2 = pKeyValue2,
                Settings = pSettings
            };
        }

        private static PlaylistItem NewRuleGroup(bool pRequireAll)
        {
            return new PlaylistItem
            {
                ItemType = RMPlaylistItemType.rmPTGroup,
                RequireAll = pRequireAll,
                KeyValue = "",
                KeyValue2 = "",
                Settings = ""
            };
        }

        /// <summary>
        /// Writes the item in the line format the constructor parses, always ending with CRLF. A
        /// group writes its opening marker, each sub-item's own lines, then the closing marker, so
        /// nesting round-trips through CollapseItems.
        /// </summary>
        public override string ToString()
        {
            var ret = "";
            if (this.ItemType == RMPlaylistItemType.rmPTFile)
            {
                ret = "FILE:" + this.KeyValue;
            }
            else if (this.ItemType == RMPlaylistItemType.rmPTRule)
            {
                var kv = this.KeyValue;
                // Range rules rejoin their two bounds with a dash, reversing the split done when
                // parsing.
                if ((this.RuleType == RMPlaylistRuleType.rmRTDuration) || (this.RuleType == RMPlaylistRuleType.rmRTRating)) kv = this.KeyValue + "-" + this.KeyValue2;
                var settings = "";
                // Bracketed settings are written only for album, artist, genre and multi rules;
                // other rule types drop them.
                if ((this.RuleType == RMPlaylistRuleType.rmRTAlbum) || (this.RuleType == RMPlaylistRuleType.rmRTArtist) || (this.RuleType == RMPlaylistRuleType.rmRTGenre) || (this.RuleType == RMPlaylistRuleType.rmRTGenre) || (this.RuleType == RMPlaylistRuleType.rmRTMulti)) settings = this.Settings;
                if (settings.Trim() != "") settings = "[" + settings + "]";
                ret = "RULE:" + RuleTypeToString(this.RuleType) + settings + ":" + kv;
            }
            else if (this.ItemType == RMPlaylistItemType.rmPTGroup)
            {
                var gr = "OR";
                // NOT wins over AND when both flags are set; neither flag means OR.
                if (this.IsNot)
                    gr = "NOT";
                else if (this.RequireAll) gr = "AND";
                ret = "[" + gr + "]\r\n";
                foreach (var item in this.SubItems) ret += item.ToString();

                ret = ret + "[/" + gr + "]";
            }

            return ret + "\r\n";
        }

        /// <summary>
        /// Computes the serial IDs this item selects. Rules scan the whole library with FitsRule,
        /// and a file item yields its one track, or nothing when the path is not in the library.
        /// </summary>
        public List<int> TrackList() {
            var ret = new List<int>();
            this.SetDoubleKeys();

            switch (this.ItemType) {
                case RMPlaylistItemType.rmPTRule:
                    foreach (var x in PlayerLibUtils.MediaList.Library.Where(x => x.FitsRule(this))) ret.Add(x.SerialID);

                    return ret;

                case RMPlaylistItemType.rmPTFile:
                    var li = PlayerLibUtils.MediaList.GetMediaListingByFilePath(this.KeyValue);
                    if (li != null) ret.Add(li.SerialID);

                    return ret;

                case RMPlaylistItemType.rmPTGroup: {
                    var tempTracks = new List<int>();
                    var first = true;
                    // The first sub-item seeds the result, and each later one is intersected (AND)
                    // or merged (OR). Example: sub-lists [1,2,3] and [2,4] give [2] for AND and
                    // [1,2,3,4] for OR. With no sub-items the result is empty.
                    foreach (var item in this.SubItems) {
                        if (first) {
                            ret = item.TrackList();
                            first = false;
                        } else {
                            tempTracks.Clear();
                            tempTracks = item.TrackList();
                            if (this.RequireAll) {
                                // Walks backwards so RemoveAt does not shift the entries still to
                                // be checked.
                                for (var r = ret.Count - 1; r >= 0; r--) {
                                    if (tempTracks.IndexOf(ret[r]) < 0) {
                                        ret.RemoveAt(r);
                                    }
                                }
                            } else {
                                // Appends only IDs not yet present, keeping first-seen order and
                                // adding no duplicates from later lists.
                                foreach (var n in tempTracks) {
                                    if (ret.IndexOf(n) < 0) {
                                        ret.Add(n);
                                    }
                                }
                            }
                        }
                    }

                    // Returns each library track not in the group's result, in library order, so
                    // an empty NOT group selects the whole library. Matched IDs are removed from
                    // ret as they are found.
                    if (this.IsNot) {
                        tempTracks.Clear();

                        foreach (var m in PlayerLibUtils.MediaList.Library) {
                            var neg = ret.IndexOf(m.SerialID);
                            if (neg < 0) {
                                tempTracks.Add(m.SerialID);
                            } else {
                                ret.RemoveAt(neg);
                            }
                        }

                        return tempTracks;
                    }

                    return ret;
                }
                default:
                    return ret;
            }
        }

    }

    /// <summary>
    /// A parsed playlist: its top-level items plus a flag that is written as a [SIMPLEMODE] line.
    /// </summary>
    public class Playlist
    {
        public bool SimpleList = true;
        public List<PlaylistItem> Items = new List<PlaylistItem>();

        public Playlist(bool pIsSimpleList)
        {
            this.SimpleList = pIsSimpleList;
        }

        public Playlist(string[] pText)
        {
            this.SimpleList = false;
            foreach (var line in pText)
            {
                // [SIMPLEMODE] is matched case-insensitively on any line and never becomes an
                // item; blank lines are skipped.
                if (line.Trim().ToUpper() == "[SIMPLEMODE]")
                    this.SimpleList = true;
                else if (line.Trim() != "")
                    this.Items.Add(new(line));
            }

            // Grouping runs only after all lines are read, because a start marker's members follow
            // it.
            this.CollapseItems(ref this.Items);
        }

        public static string PlaylistDir()
        {
            // The Playlists folder beside the running executable; Path.Combine neither creates nor
            // checks it.
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Playlists");
        }

        /// <summary>
        /// Folds each start marker, and everything up to its matching end marker, into the start
        /// item, which becomes a group. A depth counter n rises on nested starts and falls on ends.
        /// At zero, the items between are copied to buffer, collapsed recursively, and removed
        /// together with the end marker. Example: [OR], A, B, [/OR] becomes one OR group with
        /// SubItems A and B. An end marker that is the last item closes the group even when depth
        /// has not reached zero; a start with no end marker after it stays as is.
        /// </summary>
        protected void CollapseItems(ref List<PlaylistItem> pItems) {
            int i = 0, n = 0, g = -1;
            for (; i < pItems.Count; i++) {
                if (pItems[i].ItemType == RMPlaylistItemType.rmPTxGroupStart) {
                    g = i + 1;
                    n = 1;
                    var buffer = new List<PlaylistItem>();
                    while ((n > 0) && (g < pItems.Count)) {
                        if (pItems[g].ItemType == RMPlaylistItemType.rmPTxGroupStart) {
                            n++;
                        } else if (pItems[g].ItemType == RMPlaylistItemType.rmPTxGroupEnd) {
                            n--;
                            if ((n == 0) || (g == (pItems.Count - 1))) {
                                for (var b = i + 1; b < g; b++) buffer.Add(pItems[b]);

                                pItems[i].ItemType = RMPlaylistItemType.rmPTGroup;
                                this.CollapseItems(ref buffer);
                                pItems[i].SubItems = buffer;

                                // Removes g - i items at index i + 1, that is the members and the
                                // closing marker, leaving the group at i for the outer loop to
                                // step past.
                                for (var d = i; d < g; d++) pItems.RemoveAt(i + 1);
                            }
                        }

                        g++;
                    }
                }
            }
        }

        /// <summary>
        /// Each item already ends with CRLF, so the extra CRLF adds a blank line, which the parsing
        /// constructor skips.
        /// </summary>
        public override string ToString()
        {
            var ret = "";
            if (this.SimpleList) ret = "[SIMPLEMODE]\r\n";

            foreach (var item in this.Items) ret = ret + item.ToString() + "\r\n";

            return ret;
        }

        /// <summary>
        /// Only the first top-level item is evaluated, and an empty playlist gives null rather than
        /// an empty list.
        /// </summary>
        public List<MediaListing> Tracks => this.Items.Count > 0 ? PlayerLibUtils.MediaList.TracksBySerialIDs(this.Items[0].TrackList()) : null;

        /// <summary>
        /// Same selection as Tracks but as raw serial IDs, evaluated again on every read.
        /// </summary>
        public List<int> SerialList => this.Items.Count > 0 ? this.Items[0].TrackList() : null;
    }
}
