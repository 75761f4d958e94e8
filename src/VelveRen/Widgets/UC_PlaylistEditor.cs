/*
 * Edits a playlist as a tree in tvPlaylist, where every node this control creates carries a
 * PlaylistItem in its Tag: a group (AND, OR or NOT), a rule, or a file. LoadPlaylist reads a .PL
 * file through Playlist and rebuilds the nodes recursively, and SavePlaylist walks the tree back
 * into a Playlist through ExportNodePlaylistItem and writes its text form. Selecting a node runs
 * UpdateNodeDisplay, which copies the item into the rule panel while _UpdatingDisplay is set, and
 * then UpdateCurrentNodeRule, which copies the panel back into the item. Edits in the panel's
 * controls raise events that write into the selected item in the same way. The context menu and
 * drag and drop reshape the tree, and SetTreeNodeCaption keeps each node's text and icon in step
 * with its item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VelveRen.Classes;
using System.IO;
using VelveRen.GenericForms;
namespace VelveRen.Widgets
{
    public partial class UC_PlaylistEditor : UserControl
    {
        /// <summary>
        /// Set while UpdateNodeDisplay fills the controls, so the change events those writes raise
        /// do not copy half-loaded values back into the item. The update methods still refresh the
        /// caption while it is set.
        /// </summary>
        protected bool _UpdatingDisplay;
        protected string _PlaylistName = "";
        /// <summary>
        /// Distinct artist and genre names built by LoadDropdownHints and offered in the value
        /// dropdowns for Artist and Genre rules. They stay empty if the media library was not
        /// loaded when the control was built.
        /// </summary>
        protected List<string> Artists = new List<string>();
        protected List<string> Genres = new List<string>();

        public string PlaylistName
        {
            get { return _PlaylistName; }
            // The stored name is trimmed, so " Mix " is kept as "Mix". A null value throws here.
            set { _PlaylistName = value.Trim(); }
        }

        #region Dropdown setting

        /// <summary>
        /// Builds case-insensitive distinct lists by sorting on the upper-cased, trimmed name and
        /// adding an entry only when its key differs from the previous one. OrderBy is stable, so
        /// the first spelling met in library order wins: "abba " then "ABBA" then "Queen" gives
        /// ["abba", "Queen"].
        /// </summary>
        protected void LoadDropdownHints()
        {
            Artists.Clear();
            Genres.Clear();
            string lastArtist = "";
            // Null and empty names are filtered out, but a whitespace-only name passes. It trims
            // to "", sorts first, and matches the initial lastArtist of "", so it is never added.
            foreach (MediaListing ml in PlayerLibUtils.MediaList.Library.Where(x => x.Artist != "" && x.Artist != null).OrderBy(x => x.Artist.ToUpper().Trim()))
            {
                if (ml.Artist.Trim().ToUpper() != lastArtist)
                {
                    Artists.Add(ml.Artist.Trim());
                }
                lastArtist = ml.Artist.Trim().ToUpper();
            }

            // The same variable is reused to hold the previous genre key. It is reset so the genre
            // pass does not compare against the last artist.
            lastArtist = "";
            foreach (MediaListing ml in PlayerLibUtils.MediaList.Library.Where(x => x.Genre != "" && x.Genre != null).OrderBy(x => x.Genre.ToUpper().Trim()))
            {
                if (ml.Genre.Trim().ToUpper() != lastArtist)
                {
                    Genres.Add(ml.Genre.Trim());
                }
                lastArtist = ml.Genre.Trim().ToUpper();
            }
        }
        #endregion

        #region Save/Load Playlist

        /// <summary>
        /// Builds the path from the playlist directory and the name plus ".PL". The name is used as
        /// given, so SavePlaylist cleans user input before calling this, while LoadPlaylist passes
        /// its argument straight through.
        /// </summary>
        public string GetPlaylistFileName(string pPlaylistName)
        {
            return Path.Combine(Playlist.PlaylistDir(), pPlaylistName + ".PL");
        }

        /// <summary>
        /// Rebuilds one saved item and, for groups, all of its descendants. Each child is added
        /// with the new group node as its forced parent, so children land under that group whatever
        /// is selected. When pParent is null, placement follows AddNodeToTree's rules for an
        /// unforced add. Returns the group or rule node, and null for file items.
        /// </summary>
        public TreeNode BuildNodeFromPlaylistItem(PlaylistItem pPLI, TreeNode pParent = null)
        {
            if (pPLI.ItemType == RMPlaylistItemType.rmPTGroup)
            {
                // The flags map to a type with RequireAll first: RequireAll gives AND, otherwise
                // IsNot gives NOT, otherwise the group is OR.
                string tmpGroupType = "OR";
                if (pPLI.RequireAll)
                {
                    tmpGroupType = "AND";
                }
                else
                {
                    if (pPLI.IsNot)
                    {
                        tmpGroupType = "NOT";
                    }
                }
                TreeNode tmpTN = AddGroupNode(tmpGroupType, pParent);
                for (int i = 0; i < pPLI.SubItems.Count; i++)
                {
                    BuildNodeFromPlaylistItem(pPLI.SubItems[i], tmpTN);
                }
                return tmpTN;
            }
            else
            {
                // Rule items are copied into a fresh item by AddRuleNodeFromEditLoad. File items
                // get a new item holding only the path.
                if (pPLI.ItemType == RMPlaylistItemType.rmPTRule)
                {
                    return AddRuleNodeFromEditLoad(pPLI, pParent);
                }
                if (pPLI.ItemType == RMPlaylistItemType.rmPTFile)
                {
                    AddFileNode(pPLI.KeyValue, pParent);
                }
                return null;
            }
        }

        /// <summary>
        /// Appends the loaded items to whatever nodes the tree already holds, because nothing is
        /// cleared here. The name is set before reading so that a later save overwrites the same
        /// file.
        /// </summary>
        public void LoadPlaylist(string pPlaylistName)
        {
            PlaylistName = pPlaylistName;
            try
            {
                string[] playlistLines = File.ReadAllLines(GetPlaylistFileName(pPlaylistName));
                Playlist tmpPL = new Playlist(playlistLines);
                for (int i = 0; i < tmpPL.Items.Count; i++)
                {
                    BuildNodeFromPlaylistItem(tmpPL.Items[i]);
                }
                // Selecting the first root fires AfterSelect, which fills the rule panel.
                // ExpandAll then opens the whole first branch.
                if (tvPlaylist.Nodes.Count > 0)
                {
                    tvPlaylist.SelectedNode = tvPlaylist.Nodes[0];
                    tvPlaylist.SelectedNode.ExpandAll();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or a parse error, clears the name so the
                // next save prompts for a new one instead of reusing the bad name.
                PlaylistName = "";
                MessageBox.Show("Error loading playlist " + pPlaylistName + ".\n" + ex.Message);
            }
        }

        /// <summary>
        /// Replaces each character outside A–Z, digits, underscore and space with "_", one for one,
        /// so the length never changes. Letters are tested in upper case, so case is kept.
        /// "Rock/Pop!" becomes "Rock_Pop_". Accented letters are not in the list and also become
        /// "_".
        /// </summary>
        public string RemoveNonFileNameChars(string pFilename)
        {
            string OutputFileNameRaw = "";
            string ValidChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890_ ";
            foreach (char sChar in pFilename)
            {
                char TestChar = char.ToUpper(sChar);
                if (ValidChars.IndexOf(TestChar) < 0)
                {
                    OutputFileNameRaw += "_";
                }
                else
                {
                    OutputFileNameRaw += sChar;
                }
            }
            return OutputFileNameRaw;
        }

        /// <summary>
        /// Prompts for a name only while none is set. A loaded or previously saved playlist
        /// therefore writes straight over its own file without asking.
        /// </summary>
        public void SavePlaylist()
        {
            Directory.CreateDirectory(Playlist.PlaylistDir());
            while (PlaylistName == "")
            {
                // The input is trimmed before it is cleaned. Text made only of spaces becomes "",
                // while "!!" becomes "__" and is accepted as a name.
                string tmpName = RemoveNonFileNameChars(frmStringInput.SimpleStringInput("Save Playlist", "Playlist Name", "").Trim());
                if (tmpName != "")
                {
                    string tmpFileName = GetPlaylistFileName(tmpName);
                    if (File.Exists(tmpFileName))
                    {
                        // Answering No leaves PlaylistName empty, so the loop asks for a name
                        // again.
                        if (MessageBox.Show(tmpName + " already exists. Do you want to overwrite it?", "Playlist Exists", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            PlaylistName = tmpName;
                        }
                    }
                    else
                    {
                        PlaylistName = tmpName;
                    }
                }
                else
                {
                    // An empty name cancels the save, and nothing is written.
                    return;
                }
            }

            string tmpPlaylistName = GetPlaylistFileName(PlaylistName);

            // Serialises the current tree, not the last loaded file, so unsaved edits in the tree
            // are what get written.
            File.WriteAllText(tmpPlaylistName, ToPlaylist().ToString());
        }
        #endregion

        public UC_PlaylistEditor()
        {
            InitializeComponent();
            // Nothing is selected yet, so this hides the rule panel. The null item then throws
            // inside UpdateNodeDisplay's try, and the exception is swallowed.
            UpdateNodeDisplay();
            if (PlayerLibUtils.MediaList != null)
            {
                LoadDropdownHints();
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // A non-empty GroupNodeType means the selected node is a group of some kind.
            bool tmpIsGroup = (GroupNodeType() != "");
            // On an empty tree, Add Group is the only way to create a first node, so it is offered
            // even with nothing selected.
            miAddGroup.Visible = ((tvPlaylist.Nodes.Count == 0) ? true : tmpIsGroup);
            // Files may only be added to OR groups, and miAddFileLists_Click repeats this check.
            miAddFileLists.Visible = (GroupNodeType() == "OR");
            miAlterGroup.Visible = tmpIsGroup;
            miAddRule.Visible = tmpIsGroup;
            miDeleteSection.Visible = tmpIsGroup;
            // Delete Rule is shown for any selected non-group node, so it also removes file nodes.
            miDeleteRule.Visible = ((tvPlaylist.SelectedNode != null) && (!tmpIsGroup));
            miBuildNewWrapper.Visible = (tvPlaylist.SelectedNode != null);
        }

        /// <summary>
        /// Decides where a new node goes, in this order: under a forced parent, at the root when
        /// nothing is selected or root is forced, and otherwise under the selected node. Every
        /// branch selects the new node, which fires AfterSelect. Callers therefore set the node's
        /// Tag before calling so the handler finds the PlaylistItem.
        /// </summary>
        private void AddNodeToTree(TreeNode pNode, TreeNode pForceParent = null, bool pForceRoot = false)
        {
            if (pForceParent != null)
            {
                pForceParent.Nodes.Add(pNode);
                tvPlaylist.SelectedNode = pNode;
                return;
            }

            if ((tvPlaylist.SelectedNode == null) || (pForceRoot))
            {
                tvPlaylist.Nodes.Add(pNode);
                tvPlaylist.SelectedNode = pNode;
            }
            else
            {
                tvPlaylist.SelectedNode.Nodes.Add(pNode);
                tvPlaylist.SelectedNode = pNode;
            }
        }

        /// <summary>
        /// Any type string other than "AND" or "NOT" produces an OR group. Both flags come from one
        /// string, so at most one is true for groups made here. SetTreeNodeCaption runs after the
        /// add to set the group icon.
        /// </summary>
        public TreeNode AddGroupNode(string pType, TreeNode pForceParent = null, bool pForceRoot = false)
        {
            PlaylistItem tmpPLI = new PlaylistItem();
            tmpPLI.ItemType = RMPlaylistItemType.rmPTGroup;
            TreeNode tmpTN = new TreeNode("Group (" + pType + ")");
            tmpPLI.RequireAll = (pType == "AND");
            tmpPLI.IsNot = (pType == "NOT");
            tmpTN.Tag = tmpPLI;
            AddNodeToTree(tmpTN, pForceParent, pForceRoot);
            SetTreeNodeCaption(tmpTN);
            return tmpTN;
        }

        /// <summary>
        /// A new rule starts as a Generic rule (rmRTMulti) with the Includes pattern, and it is
        /// added under the selected node. UpdateNodeDisplay then shows it in the panel.
        /// </summary>
        protected void AddRuleNode()
        {
            PlaylistItem tmpPLI = new PlaylistItem();
            tmpPLI.ItemType = RMPlaylistItemType.rmPTRule;
            TreeNode tmpTN = new TreeNode("Rule");
            tmpTN.SelectedImageIndex = tmpTN.ImageIndex;
            tmpPLI.RuleType = RMPlaylistRuleType.rmRTMulti;
            tmpPLI.Settings = "|*x*|";
            tmpTN.Tag = tmpPLI;
            AddNodeToTree(tmpTN);
            UpdateNodeDisplay();
            SetTreeNodeCaption(tmpTN);
        }

        /// <summary>
        /// The file path is kept in KeyValue with empty Settings. The caption shows only the file
        /// name part of the path.
        /// </summary>
        protected void AddFileNode(string pFileName, TreeNode pForceParent)
        {
            PlaylistItem tmpPLI = new PlaylistItem();
            tmpPLI.ItemType = RMPlaylistItemType.rmPTFile;
            TreeNode tmpTN = new TreeNode("File");
            tmpTN.SelectedImageIndex = tmpTN.ImageIndex;
            tmpPLI.Settings = "";
            tmpPLI.KeyValue = pFileName;
            tmpTN.Tag = tmpPLI;
            AddNodeToTree(tmpTN, pForceParent);
            UpdateNodeDisplay();
            SetTreeNodeCaption(tmpTN);
        }

        /// <summary>
        /// Copies the saved rule's fields into a fresh item, so the loaded PlaylistItem itself is
        /// not attached to the node.
        /// </summary>
        protected TreeNode AddRuleNodeFromEditLoad(PlaylistItem pPLI, TreeNode pParentNode)
        {
            PlaylistItem tmpPLI = new PlaylistItem();
            tmpPLI.ItemType = RMPlaylistItemType.rmPTRule;
            TreeNode tmpTN = new TreeNode("Rule");
            tmpTN.SelectedImageIndex = tmpTN.ImageIndex;
            tmpPLI.Settings = pPLI.Settings;
            tmpPLI.RuleType = pPLI.RuleType;
            tmpPLI.KeyValue = pPLI.KeyValue;
            tmpPLI.KeyValue2 = pPLI.KeyValue2;
            tmpPLI.RequireAll = pPLI.RequireAll;
            tmpPLI.IsNot = pPLI.IsNot;
            tmpTN.Tag = tmpPLI;
            AddNodeToTree(tmpTN, pParentNode);
            UpdateNodeDisplay();
            SetTreeNodeCaption(tmpTN);
            return tmpTN;
        }

        /// <summary>
        /// Only acts when a rule is selected and leaves the panels as they are otherwise. The
        /// match-mode radios apply to text rules (Album, Artist, Genre, Generic). The second value
        /// is shown for Duration and Rating, which take a range. Tag rules show neither.
        /// </summary>
        protected void SetRuleControlVisibilities()
        {
            if ((CurrentNodePlaylistItem != null) && (CurrentNodePlaylistItem.ItemType == RMPlaylistItemType.rmPTRule))
            {
                pnlSearchStringSettings.Visible = CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTAlbum ||
                    CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTArtist ||
                    CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTGenre ||
                    CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTMulti;
                pnlKeyValue2.Visible = CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTDuration ||
                    CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTRating;
            }
         }

        /// <summary>
        /// Order matters: the panel's visibility is set first, so it is hidden even when the later
        /// lines throw because nothing is selected. An exception stops the remaining control
        /// writes, and the flag is cleared after the catch in every case.
        /// </summary>
        protected void UpdateNodeDisplay()
        {
            try
            {
                _UpdatingDisplay = true;
                pnlRule.Visible = OnRuleNode();
                SetRuleControlVisibilities();
                tbKeyValue.Text = CurrentNodePlaylistItem.KeyValue;
                tbKeyValue2.Text = CurrentNodePlaylistItem.KeyValue2;
                ddlKeyValue.Text = CurrentNodePlaylistItem.KeyValue;
                ddlKeyValue2.Text = CurrentNodePlaylistItem.KeyValue2;
                // Each Settings pattern marks wildcard sides with "*": "|*x*|" is Includes, "|x*|"
                // Starts With, "|*x|" Ends With and "|x|" Whole Word. The four patterns never
                // contain one another, so at most one radio is turned on. Setting a later one to
                // false does not clear an earlier true.
                rbIncludes.Checked = (CurrentNodePlaylistItem.Settings.IndexOf("|*x*|") > -1);
                rbStartsWith.Checked = (CurrentNodePlaylistItem.Settings.IndexOf("|x*|") > -1);
                rbEndsWith.Checked = (CurrentNodePlaylistItem.Settings.IndexOf("|*x|") > -1);
                rbWholeWord.Checked = (CurrentNodePlaylistItem.Settings.IndexOf("|x|") > -1);
                // Unknown rule types, including rmRTMulti, show as "Generic". This is the reverse
                // of the mapping in UpdateCurrentNodeRule.
                switch (CurrentNodePlaylistItem.RuleType)
                {
                    case RMPlaylistRuleType.rmRTArtist: cbRuleType.Text = "Artist"; break;
                    case RMPlaylistRuleType.rmRTAlbum: cbRuleType.Text = "Album"; break;
                    case RMPlaylistRuleType.rmRTGenre: cbRuleType.Text = "Genre"; break;
                    case RMPlaylistRuleType.rmRTRating: cbRuleType.Text = "Rating"; break;
                    case RMPlaylistRuleType.rmRTDuration: cbRuleType.Text = "Duration"; break;
                    case RMPlaylistRuleType.rmRTTag: cbRuleType.Text = "Tag"; break;
                    default: cbRuleType.Text = "Generic"; break;
                }
            }
            catch
            {

            }
            _UpdatingDisplay = false;
        }
      
        /// <summary>
        /// Returns null when nothing is selected or the Tag is not a PlaylistItem. Otherwise it is
        /// the item that the panel edits.
        /// </summary>
        protected PlaylistItem CurrentNodePlaylistItem
        {
            get
            {
                if (tvPlaylist.SelectedNode == null)
                {
                    return null;
                }
                if (tvPlaylist.SelectedNode.Tag == null)
                {
                    return null;
                }
                if (tvPlaylist.SelectedNode.Tag is PlaylistItem)
                {
                    return tvPlaylist.SelectedNode.Tag as PlaylistItem;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Both dropdowns get the same list, so a From/To pair picks from identical choices.
        /// </summary>
        protected void LoadDropdownsFromList(List<string> pStrings)
        {
            ddlKeyValue.Items.Clear();
            foreach (string s in pStrings)
            {
                ddlKeyValue.Items.Add(s);
            }
            ddlKeyValue2.Items.Clear();
            foreach (string s in pStrings)
            {
                ddlKeyValue2.Items.Add(s);
            }
        }

        /// <summary>
        /// Writes the whole panel into the selected item: the rule type, the values and the match
        /// pattern. It first switches the value inputs to suit the chosen type. It runs for any
        /// selected item, not only rules, and AfterSelect relies on UpdateNodeDisplay having just
        /// loaded the panel from that same item.
        /// </summary>
        protected void UpdateCurrentNodeRule()
        {
            if (!_UpdatingDisplay)
            {
                if (CurrentNodePlaylistItem != null)
                {
                    try
                    {
                        // Rating uses fixed star labels in both dropdowns. Picking "2 Stars" and
                        // "4 Stars" stores KeyValue "2 Stars" and KeyValue2 "4 Stars", and the
                        // caption becomes "Rule (2 Stars - 4 Stars)".
                        if (cbRuleType.Text == "Rating")
                        {
                            ddlKeyValue.Items.Clear();
                            ddlKeyValue.Items.Add("1 Star");
                            ddlKeyValue.Items.Add("2 Stars");
                            ddlKeyValue.Items.Add("3 Stars");
                            ddlKeyValue.Items.Add("4 Stars");
                            ddlKeyValue.Items.Add("5 Stars");
                            ddlKeyValue2.Items.Clear();
                            ddlKeyValue2.Items.Add("1 Star");
                            ddlKeyValue2.Items.Add("2 Stars");
                            ddlKeyValue2.Items.Add("3 Stars");
                            ddlKeyValue2.Items.Add("4 Stars");
                            ddlKeyValue2.Items.Add("5 Stars");
                            ddlKeyValue.Visible = true;
                            ddlKeyValue2.Visible = true;
                            tbKeyValue.Visible = false;
                            tbKeyValue2.Visible = false;
                        }
                        else if (cbRuleType.Text == "Artist")
                        {
                            ddlKeyValue.Visible = true;
                            ddlKeyValue2.Visible = true;
                            tbKeyValue.Visible = false;
                            tbKeyValue2.Visible = false;
                            LoadDropdownsFromList(Artists);
                        }
                        else if (cbRuleType.Text == "Genre")
                        {
                            ddlKeyValue.Visible = true;
                            ddlKeyValue2.Visible = true;
                            tbKeyValue.Visible = false;
                            tbKeyValue2.Visible = false;
                            LoadDropdownsFromList(Genres);
                        }
                        else
                        {
                            tbKeyValue.Visible = true;
                            tbKeyValue2.Visible = true;
                            ddlKeyValue.Visible = false;
                            ddlKeyValue2.Visible = false;
                        }

                        // Combo text that matches none of these cases falls back to the Generic
                        // rule type.
                        switch (cbRuleType.Text)
                        {
                            case "Artist": CurrentNodePlaylistItem.RuleType = RMPlaylistRuleType.rmRTArtist; break;
                            case "Album": CurrentNodePlaylistItem.RuleType = RMPlaylistRuleType.rmRTAlbum; break;
                            case "Genre": CurrentNodePlaylistItem.RuleType = RMPlaylistRuleType.rmRTGenre; break;
                            case "Rating": CurrentNodePlaylistItem.RuleType = RMPlaylistRuleType.rmRTRating; break;
                            case "Duration": CurrentNodePlaylistItem.RuleType = RMPlaylistRuleType.rmRTDuration; break;
                            case "Tag": CurrentNodePlaylistItem.RuleType = RMPlaylistRuleType.rmRTTag; break;
                            default: CurrentNodePlaylistItem.RuleType = RMPlaylistRuleType.rmRTMulti; break;
                        }

                        SetRuleControlVisibilities();
                        // Values are read from whichever control pair was made visible above, so
                        // this list must match the dropdown branches.
                        if ((CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTArtist) ||
                            (CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTGenre) ||
                            (CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTRating))
                        {
                            CurrentNodePlaylistItem.KeyValue = ddlKeyValue.Text;
                            CurrentNodePlaylistItem.KeyValue2 = ddlKeyValue2.Text;
                        }
                        else
                        {
                            CurrentNodePlaylistItem.KeyValue = tbKeyValue.Text;
                            CurrentNodePlaylistItem.KeyValue2 = tbKeyValue2.Text;
                        }

                        // The first checked radio wins, in the order Includes, Starts With, Ends
                        // With, Whole Word. With none checked, Settings becomes "".
                        string tmpNewSettingsValue = "";

                        if (rbIncludes.Checked)
                        {
                            tmpNewSettingsValue = "|*x*|";
                        }
                        else
                        {
                            if (rbStartsWith.Checked)
                            {
                                tmpNewSettingsValue = "|x*|";
                            }
                            else
                            {
                                if (rbEndsWith.Checked)
                                {
                                    tmpNewSettingsValue = "|*x|";
                                }
                                else
                                {
                                    if (rbWholeWord.Checked)
                                    {
                                        tmpNewSettingsValue = "|x|";
                                    }
                                }
                            }
                        }
                        CurrentNodePlaylistItem.Settings = tmpNewSettingsValue;
                    }
                    catch
                    {
                    }
                }
            }
            // Runs even while the flag is set, so the caption follows both programmatic and user
            // changes.
            SetTreeNodeCaption(tvPlaylist.SelectedNode);
        }

        /// <summary>
        /// A lighter update for each keystroke in the value controls. It copies only KeyValue and
        /// KeyValue2, and picks dropdown or text box by the item's stored RuleType rather than the
        /// combo text.
        /// </summary>
        protected void UpdateCurrentNodeRuleKeyValues()
        {
            if (!_UpdatingDisplay)
            {
                if (CurrentNodePlaylistItem != null)
                {
                    try
                    {
                        if ((CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTArtist) ||
                            (CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTGenre) ||
                            (CurrentNodePlaylistItem.RuleType == RMPlaylistRuleType.rmRTRating))
                        {
                            CurrentNodePlaylistItem.KeyValue = ddlKeyValue.Text;
                            CurrentNodePlaylistItem.KeyValue2 = ddlKeyValue2.Text;
                        }
                        else
                        {
                            CurrentNodePlaylistItem.KeyValue = tbKeyValue.Text;
                            CurrentNodePlaylistItem.KeyValue2 = tbKeyValue2.Text;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            SetTreeNodeCaption(tvPlaylist.SelectedNode);
        }

        #region Alter Groups
        /// <summary>
        /// Only acts when a group is selected. It changes the group's flags in place and keeps its
        /// children, and SetTreeNodeCaption swaps the text and icon.
        /// </summary>
        private void AlterGroupNode(string pType)
        {
            if (GroupNodeType() != "")
            {
                TreeNode tmpTN = tvPlaylist.SelectedNode;
                PlaylistItem tmpPLI = SelectedNodePlaylistItem;
                tmpPLI.RequireAll = (pType == "AND");
                tmpPLI.IsNot = (pType == "NOT");
                tmpTN.SelectedImageIndex = tmpTN.ImageIndex;
                SetTreeNodeCaption(tmpTN);
            }
        }

        private void aNDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddGroupNode("AND");
        }

        private void oRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddGroupNode("OR");
        }

        private void nOTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddGroupNode("NOT");
        }

        /// <summary>
        /// The as-cast yields null for a Tag that is not a PlaylistItem.
        /// </summary>
        protected PlaylistItem SelectedNodePlaylistItem
        {
            get
            {
                PlaylistItem tmpPLI = null;
                if (tvPlaylist.SelectedNode != null)
                {
                    try
                    {
                        tmpPLI = tvPlaylist.SelectedNode.Tag as PlaylistItem;
                    }
                    catch
                    {
                    }
                }
                return tmpPLI;
            }
        }

        /// <summary>
        /// Returns "" when nothing is selected or the item is not a group. The flag precedence,
        /// RequireAll before IsNot, is the same as in BuildNodeFromPlaylistItem.
        /// </summary>
        protected string GroupNodeType()
        {
            string tmpType = "";
            if (tvPlaylist.SelectedNode != null)
            {
                if (SelectedNodePlaylistItem.ItemType == RMPlaylistItemType.rmPTGroup)
                {
                    if (SelectedNodePlaylistItem.RequireAll)
                    {
                        tmpType = "AND";
                    }
                    else
                    {
                        if (SelectedNodePlaylistItem.IsNot)
                        {
                            tmpType = "NOT";
                        }
                        else
                        {
                            tmpType = "OR";
                        }
                    }
                }
            }
            return tmpType;
        }

        /// <summary>
        /// True only for rule items. This hides the rule panel for groups and files.
        /// </summary>
        protected bool OnRuleNode()
        {
            bool tmpOnRuleNode = false;
            if (tvPlaylist.SelectedNode != null)
            {
                tmpOnRuleNode = SelectedNodePlaylistItem.ItemType == RMPlaylistItemType.rmPTRule;
            }
            return tmpOnRuleNode;
        }

        private void tvPlaylist_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects the clicked node, because the menu handlers all act on
            // SelectedNode.
            if (e.Button == MouseButtons.Right)
            {
                tvPlaylist.SelectedNode = e.Node;
            }
        }

        private void miAlterGroup_AND_Click(object sender, EventArgs e)
        {
            AlterGroupNode("AND");
        }

        private void miAlterGroup_OR_Click(object sender, EventArgs e)
        {
            AlterGroupNode("OR");
        }

        private void miAlterGroup_NOT_Click(object sender, EventArgs e)
        {
            AlterGroupNode("NOT");
        }
        #endregion

        private void tvPlaylist_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Display must run first. Otherwise the write-back would copy the previously selected
            // node's panel values into the newly selected item.
            UpdateNodeDisplay();
            UpdateCurrentNodeRule();
        }

        private void miAddRule_Click(object sender, EventArgs e)
        {
            AddRuleNode();
        }

        #region Export Playlist
        /// <summary>
        /// Reuses the node's own PlaylistItem. It clears its SubItems and refills them from the
        /// child nodes in tree order, so the tree is the only source of structure. A child whose
        /// export throws is skipped. If the Tag is not a PlaylistItem, the cast gives null, the
        /// access throws, and null is returned.
        /// </summary>
        protected PlaylistItem ExportNodePlaylistItem(TreeNode pTN)
        {
            PlaylistItem tmpPLI = null;
            try
            {
                tmpPLI = pTN.Tag as PlaylistItem;
                tmpPLI.SubItems.Clear();
                if (tmpPLI.ItemType == RMPlaylistItemType.rmPTGroup)
                {
                    foreach (TreeNode t in pTN.Nodes)
                    {
                        try
                        {
                            PlaylistItem tmpPLI2 = ExportNodePlaylistItem(t);
                            if (tmpPLI2 != null)
                            {
                                tmpPLI.SubItems.Add(tmpPLI2);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            return tmpPLI;
        }

        /// <summary>
        /// Exports top-level nodes in tree order and drops any whose export returns null.
        /// </summary>
        protected Playlist ToPlaylist()
        {
            Playlist tmpPL = new Playlist(false);
            foreach (TreeNode t in tvPlaylist.Nodes)
            {
                try
                {
                    PlaylistItem tmpPLI = ExportNodePlaylistItem(t);
                    if (tmpPLI != null)
                    {
                        tmpPL.Items.Add(tmpPLI);
                    }
                }
                catch
                {

                }
            }
            return tmpPL;
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // Shows the serialised text. The designer keeps this button hidden.
            MessageBox.Show(ToPlaylist().ToString());
        }

        #region Drag and Drop
        private void tvPlaylist_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged TreeNode itself is the drag data, and only Move is allowed.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Walks up the parent chain from the destination. It returns true when the source is the
        /// destination or one of its ancestors. With source A and destination A/B/C, the walk
        /// visits C, B, then A and returns true.
        /// </summary>
        protected bool DestNodeIsInSourceNode(TreeNode pSource, TreeNode pDest)
        {
            bool tmpIsIn = false;
            TreeNode tmpDec = pDest;
            while ((!tmpIsIn) && (tmpDec != null))
            {
                if (tmpDec == pSource)
                {
                    tmpIsIn = true;
                }
                tmpDec = tmpDec.Parent;
            }
            return tmpIsIn;
        }

        private void tvPlaylist_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeNode sourceNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                Point pt = ((TreeView)(sender)).PointToClient(new Point(e.X, e.Y));
                TreeNode destNode = ((TreeView)(sender)).GetNodeAt(pt);
                PlaylistItem destPLI = destNode.Tag as PlaylistItem;
                // Only groups accept children, matching the drag-over feedback.
                if (destPLI.ItemType != RMPlaylistItemType.rmPTGroup)
                {
                    MessageBox.Show("Cannot move a node into a non-group node.");
                    return;
                }
                // Prevents moving a group into itself or its own subtree, which would cut the
                // branch off from the tree.
                if (!DestNodeIsInSourceNode(sourceNode, destNode))
                {
                    try
                    {
                        // The node is detached from its old parent before being added, because a
                        // node cannot sit in two collections at once.
                        sourceNode.Remove();
                        destNode.Nodes.Add(sourceNode);
                        destNode.Expand();
                        // Selecting the moved node fires AfterSelect, which refreshes the panel.
                        tvPlaylist.SelectedNode = sourceNode;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MessageBox.Show("Cannot move a node into a descendant node or itself.");
                }
            }
        }

        /// <summary>
        /// Shows Move only over a group node. Empty space, non-group nodes and any exception give
        /// None.
        /// </summary>
        private void tvPlaylist_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                Point pt = ((TreeView)(sender)).PointToClient(new Point(e.X, e.Y));
                TreeNode destNode = ((TreeView)(sender)).GetNodeAt(pt);
                if (destNode == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                PlaylistItem destPLI = destNode.Tag as PlaylistItem;
                if (destPLI.ItemType == RMPlaylistItemType.rmPTGroup)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }

            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Switches to Move over a group. Over a non-group node the effect is left as it was, and
        /// DragDrop still refuses the drop with a message.
        /// </summary>
        private void tvPlaylist_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                Point pt = ((TreeView)(sender)).PointToClient(new Point(e.X, e.Y));
                TreeNode destNode = ((TreeView)(sender)).GetNodeAt(pt);
                if (destNode == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                PlaylistItem destPLI = destNode.Tag as PlaylistItem;
                if (destPLI.ItemType == RMPlaylistItemType.rmPTGroup)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region Rules Events
        /// <summary>
        /// A type change runs the full update, which also switches the value controls between
        /// dropdowns and text boxes.
        /// </summary>
        private void cbRuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRule();
        }

        /// <summary>
        /// Wired to both the text box and the dropdown for the first value, so typing in either
        /// updates only the values.
        /// </summary>
        private void tbKeyValue_TextChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRuleKeyValues();
        }

        private void tbKeyValue2_TextChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRuleKeyValues();
        }

        /// <summary>
        /// CheckedChanged fires for the button being turned off as well as the one being turned on,
        /// so one click runs the full update twice.
        /// </summary>
        private void rbIncludes_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRule();
        }

        private void rbEndsWith_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRule();
        }

        private void rbStartsWith_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRule();
        }

        private void rbWholeWord_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRule();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Puts a new group where the selected node was and moves that node inside it. The group is
        /// appended to the end of the parent's children, so the wrapped node moves to the end of
        /// its siblings. For example, OR[R1, R2] with R1 wrapped in NOT becomes OR[R2, NOT[R1]].
        /// </summary>
        private void BuildWrapper(string pType)
        {
            if (tvPlaylist.SelectedNode != null)
            {
                TreeNode tmpNode = tvPlaylist.SelectedNode;
                TreeNode tmpParent = tmpNode.Parent;
                // With no parent, the root is forced. Otherwise, because AddNodeToTree prefers a
                // forced parent, the new group would land under the selected node itself.
                TreeNode tmpN2 = AddGroupNode(pType, tmpParent, (tmpParent == null));
                tmpNode.Remove();
                tmpN2.Nodes.Add(tmpNode);
                tmpN2.Expand();
                tmpNode.Expand();
                SetTreeNodeCaption(tmpNode);
                // AddGroupNode selected the new group, so the wrapped node is selected again here.
                tvPlaylist.SelectedNode = tmpNode;
            }
        }

        private void miWrapper_AND_Click(object sender, EventArgs e)
        {
            BuildWrapper("AND");
        }

        private void miWrapper_OR_Click(object sender, EventArgs e)
        {
            BuildWrapper("OR");
        }

        private void miWrapper_NOT_Click(object sender, EventArgs e)
        {
            BuildWrapper("NOT");
        }

        private void ddlKeyValue_TextChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRule();
        }

        private void ddlKeyValue2_TextChanged(object sender, EventArgs e)
        {
            UpdateCurrentNodeRule();
        }

        /// <summary>
        /// Same mapping as UpdateNodeDisplay: any type not listed, including rmRTMulti, gives
        /// "Generic".
        /// </summary>
        private string RuleTypeToString(RMPlaylistRuleType pRuleType)
        {
            switch (pRuleType)
            {
                case RMPlaylistRuleType.rmRTAlbum: return "Album"; 
                case RMPlaylistRuleType.rmRTArtist: return "Artist";
                case RMPlaylistRuleType.rmRTDuration: return "Duration"; 
                case RMPlaylistRuleType.rmRTGenre: return "Genre"; 
                case RMPlaylistRuleType.rmRTRating: return "Rating"; 
                case RMPlaylistRuleType.rmRTTag: return "Tag"; 
                default: return "Generic"; 
            }
        }

        /// <summary>
        /// Sets a node's text, and for groups also its icon, from its PlaylistItem. Nodes whose Tag
        /// is not a PlaylistItem are left untouched.
        /// </summary>
        private void SetTreeNodeCaption(TreeNode pTN)
        {
            if (pTN != null)
            {
                if (pTN.Tag is PlaylistItem)
                {
                    PlaylistItem tmpPLI = pTN.Tag as PlaylistItem;
                    if (tmpPLI.ItemType == RMPlaylistItemType.rmPTGroup)
                    {
                        // IsNot is checked before RequireAll here. Groups built by this control
                        // never have both set.
                        string tmpAddon = "OR";
                        if (tmpPLI.IsNot)
                        {
                            tmpAddon = "NOT";
                        }
                        else
                        {
                            if (tmpPLI.RequireAll)
                            {
                                tmpAddon = "AND";
                            }
                        }
                        pTN.Text = "Group (" + tmpAddon + ")";
                        // Icon indexes 1, 2 and 3 are the AND, OR and NOT images in ilTreelist.
                        // Rule and file nodes keep whatever ImageIndex they already had.
                        if (tmpAddon == "AND") { pTN.ImageIndex = 1; }
                        else if (tmpAddon == "OR") { pTN.ImageIndex = 2; }
                        else if (tmpAddon == "NOT") { pTN.ImageIndex = 3; }
                    }
                    else
                    {
                        if (tmpPLI.ItemType == RMPlaylistItemType.rmPTFile)
                        {
                            pTN.Text = "File: " + Path.GetFileName(tmpPLI.KeyValue.Trim());
                        }
                        else
                        {
                            // A rule with a null KeyValue keeps its existing text.
                            if ((tmpPLI.ItemType == RMPlaylistItemType.rmPTRule) && (tmpPLI.KeyValue != null))
                            {
                                string tmpAddon = tmpPLI.KeyValue.Trim();
                                // Range rules join both values: Duration "3:00" to "5:00" gives
                                // "Rule (3:00 - 5:00)". An empty first value shows only the
                                // second, and an empty second value shows only the first.
                                if ((tmpPLI.RuleType == RMPlaylistRuleType.rmRTDuration) || (tmpPLI.RuleType == RMPlaylistRuleType.rmRTRating))
                                {
                                    string tkv2 = tmpPLI.KeyValue2.Trim();
                                    if (tmpAddon == "")
                                    {
                                        tmpAddon = tkv2;
                                    }
                                    else
                                    {
                                        if (tkv2 != "")
                                        {
                                            tmpAddon += " - " + tkv2;
                                        }
                                    }
                                }

                                if (tmpAddon != "")
                                {
                                    tmpAddon = " (" + tmpAddon + ")";
                                }

                                // A non-range rule with KeyValue "Queen" becomes "Rule (Queen)".
                                // With an empty value it is just "Rule".
                                pTN.Text = "Rule" + tmpAddon;
                            }

                        }                    
                    }
                    // Makes the selected icon match the normal one, so selecting a node does not
                    // change its picture.
                    pTN.SelectedImageIndex = pTN.ImageIndex; 
                }
            }
        }

        private void miAddFileLists_Click(object sender, EventArgs e)
        {
            // The group is captured before the dialog, because each AddFileNode call selects the
            // new file node. Reading SelectedNode later would nest files under one another.
            TreeNode tmpTN = tvPlaylist.SelectedNode;
            if ((tmpTN != null) && (GroupNodeType() == "OR"))
            {
                LibraryItemSelector tmpForm = new LibraryItemSelector();
                tmpForm.LoadFullLibrary();
                if (tmpForm.ShowDialog() == DialogResult.OK)
                {
                    foreach (string s in tmpForm.SelectedFilePaths)
                    {
                        AddFileNode(s, tmpTN);
                    }
                }
                // The dialog is disposed whether or not the user confirmed.
                tmpForm.Dispose();
            }
        }

        private void miDeleteRule_Click(object sender, EventArgs e)
        {
            // The menu shows this only when a node is selected. Remove detaches the node together
            // with its whole subtree.
            tvPlaylist.SelectedNode.Remove();
        }

        private void miDeleteSection_Click(object sender, EventArgs e)
        {
            // Removes the group and every rule, file and nested group inside it.
            tvPlaylist.SelectedNode.Remove();
        }

    }
}
