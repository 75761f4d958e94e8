/*
 * Checks program start-up, the About box, playlist rule evaluation and the library file round
 * trip. The rule tests start a fixed four-track library, parse playlist lines into a Playlist, and
 * map its SerialList through PlayerLibUtils.MediaList back to titles. The titles are sorted so
 * only which tracks match is compared, not their order. The format test writes through one
 * MediaInfo and reads through a fresh one.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelveRen;
using VelveRen.Classes;
using Xunit;
using static Calteto.Tests.Harness;

namespace Calteto.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Start_ListsTheLibraryBesideTheExe()
        {
            Run(() =>
            {
                string first = Wav("one.wav", 2, "First Light", "Aurora");
                string second = Wav("two.wav", 2, "Second Wind", "Borealis");
                frmMain main = Start(Track("First Light", "Aurora", pFileName: first), Track("Second Wind", "Borealis", pFileName: second));

                Assert.Equal(new[] { "First Light", "Second Wind" }, Rows(main));
                Assert.Equal("Full Library", Get<Label>(main, "lblCurrentTrackLibHeader").Text);
            });
        }

        [Fact]
        public void About_ShowsTitleVersionAndCopyright()
        {
            Run(() =>
            {
                frmMain main = Start();
                string[] shown = null;
                Answer(f =>
                {
                    shown = new[] { Get<Label>(f, "lblTitle").Text, Get<Label>(f, "lblVersion").Text, Get<Label>(f, "lblCopyright").Text };
                    ClickButton(f, "OK");
                });
                Get<ToolStripMenuItem>(main, "aboutToolStripMenuItem").PerformClick();

                Assert.Equal(new[] { "Lorrano Media Player", "Version 1.0.0.0", "Copyright © Lorrano Media Player" }, shown);
                // After OK only the main form remains, so the About box closed rather than just
                // hid.
                Assert.Single(Application.OpenForms);
            });
        }

        /// <summary>
        /// Static and shared by the rule tests. The fields are title, artist, album, genre,
        /// duration in seconds and rating. Blackbird has no rating, so it counts as unrated in the
        /// rating rules.
        /// </summary>
        static readonly MediaListing[] _RuleLibrary =
        {
            Track("Dancing Queen", "ABBA", "Arrival", "Pop", 230, RMRatingStars.ur5Stars),
            Track("Waterloo", "ABBA", "Waterloo", "Pop", 170, RMRatingStars.ur3Stars),
            Track("Back in Black", "AC/DC", "Back in Black", "Rock", 255, RMRatingStars.ur4Stars),
            Track("Blackbird", "The Beatles", "White Album", "Folk Rock", 140)
        };

        /// <summary>
        /// Sorting by title makes each expected array alphabetical, whatever order SerialList
        /// yields.
        /// </summary>
        static List<string> Matching(params string[] pPlaylistLines)
        {
            return new Playlist(pPlaylistLines).SerialList
                .Select(id => PlayerLibUtils.MediaList.GetMediaListingBySerialIndex(id).Title).OrderBy(t => t).ToList();
        }

        static void StartRuleLibrary()
        {
            // The tag is stored upper-case, while rules ask for "disco" or "Disco", so tag
            // matching must ignore case.
            _RuleLibrary[0].Tags = new List<string> { "DISCO" };
            Start(_RuleLibrary);
        }

        [Fact]
        public void Rules_GroupsCombineTheirItems()
        {
            Run(() =>
            {
                StartRuleLibrary();
                // Waterloo is ABBA and Pop but only 3 stars, so the AND leaves Dancing Queen
                // alone.
                Assert.Equal(new[] { "Dancing Queen" }, Matching("[AND]", "RULE:ARTIST:ABBA", "RULE:GENRE:Pop", "RULE:RATING:4 Stars-5 Stars", "[/AND]"));
                Assert.Equal(new[] { "Blackbird", "Dancing Queen" }, Matching("[OR]", "RULE:ALBUM:Arrival", "RULE:ARTIST:Beatles", "[/OR]"));
                Assert.Equal(new[] { "Back in Black", "Blackbird" }, Matching("[NOT]", "RULE:ARTIST:ABBA", "[/NOT]"));
                // GENRE:Rock matches both Rock and "Folk Rock", and the NOT then removes AC/DC,
                // leaving Blackbird.
                Assert.Equal(new[] { "Blackbird" }, Matching("[AND]", "RULE:GENRE:Rock", "[NOT]", "RULE:ARTIST:AC/DC", "[/NOT]", "[/AND]"));
                // The file name is upper-cased, so FILE items match without regard to case.
                Assert.Equal(new[] { "Dancing Queen", "Waterloo" },
                    Matching("[OR]", "FILE:" + _RuleLibrary[1].FileName.ToUpper(), "RULE:TAG:disco", "[/OR]"));
            });
        }

        [Fact]
        public void Rules_EachTypeTestsItsField()
        {
            Run(() =>
            {
                StartRuleLibrary();
                Assert.Equal(new[] { "Dancing Queen", "Waterloo" }, Matching("RULE:ARTIST:abba"));
                // The album "Back in Black" contains "black", while "White Album" does not.
                Assert.Equal(new[] { "Back in Black" }, Matching("RULE:ALBUM:black"));
                Assert.Equal(new[] { "Back in Black", "Blackbird" }, Matching("RULE:GENRE:rock"));
                // Both ends of the range are included: Waterloo (3 stars) and Back in Black (4
                // stars).
                Assert.Equal(new[] { "Back in Black", "Waterloo" }, Matching("RULE:RATING:3 Stars-4 Stars"));
                Assert.Equal(new[] { "Blackbird" }, Matching("RULE:RATING:unrated-1 Star"));
                // 2:00-3:00 is 120 to 180 seconds, which takes Waterloo (170) and Blackbird (140)
                // but not 230 or 255.
                Assert.Equal(new[] { "Blackbird", "Waterloo" }, Matching("RULE:DURATION:2:00-3:00"));
                Assert.Equal(new[] { "Dancing Queen" }, Matching("RULE:TAG:Disco"));
                // Generic (MULTI) looks in album, artist, genre and tags alike.
                Assert.Equal(new[] { "Back in Black" }, Matching("RULE:MULTI:black"));
                Assert.Equal(new[] { "Blackbird" }, Matching("RULE:MULTI:beatles"));
                Assert.Equal(new[] { "Dancing Queen" }, Matching("RULE:MULTI:disco"));
            });
        }

        [Fact]
        public void Rules_StringSettingsAnchorTheMatch()
        {
            Run(() =>
            {
                StartRuleLibrary();
                // x* anchors at the start ("The Beatles"), *x at the end ("AC/DC"), x needs the
                // whole value, and *x* matches anywhere.
                Assert.Equal(new[] { "Blackbird" }, Matching("RULE:ARTIST[|x*|]:the"));
                Assert.Equal(new[] { "Back in Black" }, Matching("RULE:ARTIST[|*x|]:dc"));
                Assert.Equal(new[] { "Dancing Queen", "Waterloo" }, Matching("RULE:ARTIST[|x|]:abba"));
                Assert.Empty(Matching("RULE:ARTIST[|x|]:abb"));
                Assert.Equal(new[] { "Blackbird" }, Matching("RULE:ARTIST[|*x*|]:eat"));
            });
        }

        [Fact]
        public void LibraryFormat_ReadsBackWhatItWrites()
        {
            Run(() =>
            {
                MediaInfo written = new MediaInfo();
                // Every text field carries &, <, >, |, :, [ ] or an entity-like "&lt;", and the
                // duration is fractional. All of these must read back exactly as written.
                MediaListing original = Track("Q&A <Live> | Part: [1]", "AT&T", "x&lt;y", "Rock", 201.5, RMRatingStars.ur4Stars,
                    Path.Combine(DataDir, "Offline", "a [b] & c.wav"));
                original.VolumeTweak = RMVolumeTweak.vtLouder;
                original.Tags = new List<string> { "90S", "LIVE" };
                original.AddTag("R&B > Soul");
                written.Library.Add(original);
                written.SaveNewLibraryInfo();

                // A fresh MediaInfo can only get the track by loading what SaveNewLibraryInfo
                // stored.
                MediaInfo read = new MediaInfo();
                read.LoadLibraryInfo();

                MediaListing back = Assert.Single(read.Library);
                Assert.Equal(new object[] { original.FileName, original.Title, original.Artist, original.Album, original.Genre, 201.5, RMRatingStars.ur4Stars, RMVolumeTweak.vtLouder },
                    new object[] { back.FileName, back.Title, back.Artist, back.Album, back.Genre, back.Duration, back.UserRating, back.VolumeTweak });
                Assert.Equal(original.Tags, back.Tags);
            });
        }
    }
}
