/*
 * Exercises the playlist editor and the main form's playlist menus by driving their controls, then
 * checks the .PL lines written to disk and the entries offered in the load and delete menus.
 * Helpers build a fixed four-track library, read a saved playlist with blank lines dropped, and
 * list a menu's drop-down texts in order. Each dialog's handler is set up with Answer before the
 * click that shows it. A dialog opened from inside another gets a nested Answer within the outer
 * handler.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelveRen;
using VelveRen.Classes;
using VelveRen.Widgets;
using Xunit;
using static Calteto.Tests.Harness;

namespace Calteto.Tests
{
    public class PlaylistTests
    {
        /// <summary>
        /// An AND group holding a whole-word artist rule and a rating range. Against StartLibrary
        /// it keeps Dancing Queen (5 stars) and Mamma Mia (4), but drops Waterloo (3 stars) and
        /// Thunder (not ABBA).
        /// </summary>
        static readonly string[] _RockLines = { "[AND]", "RULE:ARTIST[|x|]:ABBA", "RULE:RATING:4 Stars-5 Stars", "[/AND]" };

        static frmMain StartLibrary()
        {
            return Start(Track("Dancing Queen", "ABBA", pRating: RMRatingStars.ur5Stars), Track("Waterloo", "ABBA", pRating: RMRatingStars.ur3Stars),
                Track("Mamma Mia", "ABBA", pRating: RMRatingStars.ur4Stars), Track("Thunder", "AC/DC", pRating: RMRatingStars.ur5Stars));
        }

        static string PlaylistFile(string pName) => Path.Combine(PlaylistDir, pName + ".PL");

        /// <summary>
        /// Empty lines are filtered out, so the comparisons check only the non-empty lines. A file
        /// written as "" yields an empty array.
        /// </summary>
        static string[] PlaylistLines(string pName) => File.ReadAllLines(PlaylistFile(pName)).Where(l => l != "").ToArray();

        /// <summary>
        /// Keeps the menu's own order, which the delete test relies on when it expects "[Full
        /// Library]" first.
        /// </summary>
        static string[] MenuTexts(frmMain pMain, string pMenu) => Get<ToolStripMenuItem>(pMain, pMenu).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();

        static void Click(Control pOwner, string pMenuItem) => Get<ToolStripMenuItem>(pOwner, pMenuItem).PerformClick();

        /// <summary>
        /// Answers the next name prompt by filling tbInput and pressing OK.
        /// </summary>
        static void AnswerName(string pName)
        {
            Answer(f =>
            {
                Get<TextBox>(f, "tbInput").Text = pName;
                ClickButton(f, "OK");
            });
        }

        [Fact]
        public void AddPlaylist_SavesTheEditorsTreeAndOffersIt()
        {
            Run(() =>
            {
                // The last artist and the first genre are the same word.
                frmMain main = Start(Track("Dancing Queen", "ABBA"), Track("Untitled", "Unknown", pGenre: "Unknown"));
                // Values read inside the editor handler are stored here and asserted only after
                // the opening click returns.
                bool keptOnCancel = false;
                string[] genreHints = null;
                Answer(f =>
                {
                    UC_PlaylistEditor editor = Get<UC_PlaylistEditor>(f, "uC_PlaylistEditor1");
                    TreeView tree = Get<TreeView>(editor, "tvPlaylist");
                    // The new AND group is the selected node afterwards, so it is captured to
                    // re-select it as the parent for later rules.
                    Click(editor, "aNDToolStripMenuItem");
                    TreeNode group = tree.SelectedNode;
                    Click(editor, "miAddRule");
                    // Switching the type to Genre fills ddlKeyValue with hints. "Unknown" is both
                    // an artist and a genre here, so a single hint shows only genres were offered.
                    Get<ComboBox>(editor, "cbRuleType").SelectedItem = "Genre";
                    genreHints = Get<ComboBox>(editor, "ddlKeyValue").Items.Cast<string>().ToArray();
                    Get<ComboBox>(editor, "cbRuleType").SelectedItem = "Artist";
                    Get<ComboBox>(editor, "ddlKeyValue").Text = "ABBA";
                    // Whole-word matching is what produces the [|x|] marker in the saved ARTIST
                    // line.
                    Get<RadioButton>(editor, "rbWholeWord").Checked = true;
                    // Re-selecting the group makes the rating rule a sibling of the artist rule
                    // inside the AND group, as _RockLines expects.
                    tree.SelectedNode = group;
                    Click(editor, "miAddRule");
                    Get<ComboBox>(editor, "cbRuleType").SelectedItem = "Rating";
                    Get<ComboBox>(editor, "ddlKeyValue").Text = "4 Stars";
                    Get<ComboBox>(editor, "ddlKeyValue2").Text = "5 Stars";
                    // Cancel on the name prompt saves nothing and leaves the editor open.
                    Answer(n => ClickButton(n, "Cancel"));
                    // The handlers serve the Save presses in order: the first Save gets Cancel and
                    // the second gets "Rock".
                    AnswerName("Rock");
                    ClickButton(f, "Save");
                    // Checked between the two Save presses, while the cancelled save should have
                    // left the form up and no file written.
                    keptOnCancel = f.Visible && !File.Exists(PlaylistFile("Rock"));
                    ClickButton(f, "Save");
                });
                // The whole editor handler above runs inside this click.
                Click(main, "addPlaylistToolStripMenuItem");

                Assert.True(keptOnCancel);
                Assert.Equal(new[] { "Unknown" }, genreHints);
                Assert.Equal(_RockLines, PlaylistLines("Rock"));
                Assert.Contains("Rock", MenuTexts(main, "miLoadPlaylist"));
                Assert.Contains("Rock", MenuTexts(main, "miDeletePlaylistRoot"));
            });
        }

        [Fact]
        public void EditorMenus_AlterWrapAndDeleteNodes()
        {
            Run(() =>
            {
                frmMain main = StartLibrary();
                Answer(f =>
                {
                    UC_PlaylistEditor editor = Get<UC_PlaylistEditor>(f, "uC_PlaylistEditor1");
                    TreeView tree = Get<TreeView>(editor, "tvPlaylist");
                    Click(editor, "aNDToolStripMenuItem");
                    TreeNode group = tree.SelectedNode;
                    Click(editor, "miAddRule");
                    // The rule is left at its default type and string setting, which is saved as
                    // MULTI with [|*x*|].
                    Get<TextBox>(editor, "tbKeyValue").Text = "ABBA";
                    TreeNode abba = tree.SelectedNode;
                    tree.SelectedNode = group;
                    Click(editor, "miAddRule");
                    Get<TextBox>(editor, "tbKeyValue").Text = "Pop";
                    TreeNode pop = tree.SelectedNode;
                    tree.SelectedNode = group;
                    // The OR group just added is the selected node, so the following delete
                    // removes it again and it never reaches the file.
                    Click(editor, "oRToolStripMenuItem");
                    Click(editor, "miDeleteSection");
                    tree.SelectedNode = group;
                    // Turns the outer AND into OR, then wraps the ABBA rule in NOT and deletes the
                    // Pop rule, giving the nested shape asserted below.
                    Click(editor, "miAlterGroup_OR");
                    tree.SelectedNode = abba;
                    Click(editor, "miWrapper_NOT");
                    tree.SelectedNode = pop;
                    Click(editor, "miDeleteRule");
                    AnswerName("Shaped");
                    ClickButton(f, "Save");
                });
                Click(main, "addPlaylistToolStripMenuItem");

                Assert.Equal(new[] { "[OR]", "[NOT]", "RULE:MULTI[|*x*|]:ABBA", "[/NOT]", "[/OR]" }, PlaylistLines("Shaped"));
            });
        }

        [Fact]
        public void LoadPlaylist_ShowsOnlyItsTracksUntilFullLibrary()
        {
            Run(() =>
            {
                Directory.CreateDirectory(PlaylistDir);
                File.WriteAllLines(PlaylistFile("Rock"), _RockLines);
                // An empty file must load as a playlist with no tracks, not fall back to the full
                // library.
                File.WriteAllText(PlaylistFile("Empty"), ""); // as the editor saves an empty tree
                frmMain main = StartLibrary();
                Label header = Get<Label>(main, "lblCurrentTrackLibHeader");

                // Playlist entries are found by their menu text, which is the file name without
                // ".PL".
                Get<ToolStripMenuItem>(main, "miLoadPlaylist").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Rock").PerformClick();
                Assert.Equal(new[] { "Dancing Queen", "Mamma Mia" }, Rows(main));
                Assert.Equal("Playlist: Rock", header.Text);

                // Switching back to the full library restores all four tracks and the header text.
                Click(main, "miLoadListFullLibrary");
                Assert.Equal(4, Rows(main).Count);
                Assert.Equal("Full Library", header.Text);

                Get<ToolStripMenuItem>(main, "miLoadPlaylist").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Empty").PerformClick();
                Assert.Empty(Rows(main));
                Assert.Equal("Playlist: Empty", header.Text);
            });
        }

        [Fact]
        public void EditPlaylist_KeepsFileItemsAndRules()
        {
            Run(() =>
            {
                // Mixes FILE items with a rule so the round trip checks that both item kinds
                // survive an unchanged edit.
                string[] lines = { "[OR]", "FILE:/music/one.wav", "FILE:/music/two.wav", "RULE:GENRE[|*x*|]:Pop", "[/OR]" };
                Directory.CreateDirectory(PlaylistDir);
                File.WriteAllLines(PlaylistFile("Mix"), lines);
                frmMain main = StartLibrary();
                Answer(f =>
                {
                    Get<ListBox>(f, "lbPlaylists").SelectedItem = "Mix";
                    ClickButton(f, "OK");
                });
                // The editor is saved untouched, so the rewritten file must equal the input line
                // for line.
                AnswerButton("Save");
                Click(main, "editPlaylistToolStripMenuItem");

                Assert.Equal(lines, PlaylistLines("Mix"));

                // A playlist the editor can't read is reported, and saving asks for a name instead of overwriting it.
                string[] broken = { "[OR]", "RULE:GENRE Pop", "[/OR]" };
                // "RULE:GENRE Pop" has no ':' between type and value, which is what makes the
                // editor report it.
                File.WriteAllLines(PlaylistFile("Broken"), broken);
                Answer(f =>
                {
                    Get<ListBox>(f, "lbPlaylists").SelectedItem = "Broken";
                    ClickButton(f, "OK");
                });
                // This handler is consumed by the report before the editor's Save is answered.
                Answer(f => f.Close()); // the report
                AnswerButton("Save");
                AnswerName("Mended");
                Click(main, "editPlaylistToolStripMenuItem");

                // The unreadable file is left as it was, and the save goes to the new name
                // instead.
                Assert.Equal(broken, PlaylistLines("Broken"));
                Assert.True(File.Exists(PlaylistFile("Mended")));
            });
        }

        [Fact]
        public void AddFiles_SelectedRowsBecomeFileItemsOfTheOrGroup()
        {
            Run(() =>
            {
                frmMain main = StartLibrary();
                Answer(f =>
                {
                    UC_PlaylistEditor editor = Get<UC_PlaylistEditor>(f, "uC_PlaylistEditor1");
                    Click(editor, "oRToolStripMenuItem");
                    // The track selector is opened from inside the editor, so its handler is
                    // nested and set before miAddFileLists is clicked.
                    Answer(selector =>
                    {
                        // Rows 0 and 2 are expected to become library[0] and library[2], so this
                        // assumes the selector lists tracks in library order.
                        TrackList(selector).Items[0].Selected = true;
                        TrackList(selector).Items[2].Selected = true;
                        ClickButton(selector, "OK");
                    });
                    Click(editor, "miAddFileLists");
                    AnswerName("Picks");
                    ClickButton(f, "Save");
                });
                Click(main, "addPlaylistToolStripMenuItem");

                MediaListing[] library = main._MediaInfo.Library.ToArray();
                Assert.Equal(new[] { "[OR]", "FILE:" + library[0].FileName, "FILE:" + library[2].FileName, "[/OR]" }, PlaylistLines("Picks"));
            });
        }

        [Fact]
        public void DeletePlaylist_RemovesTheFileAndItsMenuEntries()
        {
            Run(() =>
            {
                Directory.CreateDirectory(PlaylistDir);
                File.WriteAllLines(PlaylistFile("Old"), _RockLines);
                File.WriteAllLines(PlaylistFile("Keep"), _RockLines);
                frmMain main = StartLibrary();

                // Confirms the delete prompt that the menu click raises.
                AnswerButton("Yes");
                Get<ToolStripMenuItem>(main, "miDeletePlaylistRoot").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Old").PerformClick();

                Assert.False(File.Exists(PlaylistFile("Old")));
                // The load menu keeps its fixed "[Full Library]" entry, while the delete menu
                // lists only the remaining playlists.
                Assert.Equal(new[] { "[Full Library]", "Keep" }, MenuTexts(main, "miLoadPlaylist"));
                Assert.Equal(new[] { "Keep" }, MenuTexts(main, "miDeletePlaylistRoot"));
            });
        }
    }
}
