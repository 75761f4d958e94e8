/*
 * Tests for the main window, each run through Harness.Run on the shared UI thread. Each test
 * builds what it needs first: WAV files, a library file passed to Start, playlist files or
 * settings files. It then acts through frmMain's public members, private fields reached by
 * reflection, and simulated clicks. Any modal dialog an action opens is answered by an Answer
 * queued before that action, because the action blocks inside the dialog until the answer runs.
 * Several tests end by turning the library file into a folder and checking that the next save
 * shows a message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calteto.Management;
using VelveRen;
using VelveRen.Classes;
using WMPLib;
using Xunit;
using static Calteto.Tests.Harness;

namespace Calteto.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void AddDirectory_ListsEachTrackOnceAndWritesTheLibrary()
        {
            Run(() =>
            {
                Wav("Folder/top.wav", 4, "Top Track", "Upper", "Heights", "Rock");
                Wav("Folder/Sub/deep.wav", 4, "Deep Track", "Lower", "Depths", "Jazz");
                File.WriteAllText(Path.Combine(AudioDir, "Folder", "notes.txt"), "not audio");
                frmMain main = Start();

                main.AddDirToLibrary(Path.Combine(AudioDir, "Folder"));
                main.AddDirToLibrary(Path.Combine(AudioDir, "Folder"));

                Assert.Equal(new[] { "Deep Track", "Top Track" }, Rows(main).OrderBy(t => t));
                // SubItems[1] is the Artist column.
                Assert.Equal(new[] { "Lower", "Upper" }, TrackList(main).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(t => t));
                // A fresh MediaInfo reads the file back, so these checks cover what was written
                // rather than what is in memory.
                MediaInfo stored = new MediaInfo();
                stored.LoadLibraryInfo();
                Assert.Equal(new[] { "Deep Track", "Top Track" }, stored.Library.Select(x => x.Title).OrderBy(t => t));
                // Compares to one decimal place against the 4-second WAV.
                Assert.Equal(4, stored.Library[0].Duration, 1);

                BlockLibraryFile();
                bool reported = false;
                // Queued before the add, since the add blocks inside the message box until the
                // answer clicks OK.
                Answer(f => { reported = true; ClickButton(f, "OK"); });
                main.AddDirToLibrary(Path.Combine(AudioDir, "Folder"));
                Assert.True(reported);
                Assert.True(Panel(main).Visible);
            });
        }

        [Fact]
        public void ImportWiMPLibrary_ListsTheMusicFolder()
        {
            Run(() =>
            {
                Wav("Music/Band/loved.wav", 2, "Loved", "Band", pPopularimeter: 196);
                Wav("Music/plain.wav", 2, "", "Solo");
                // The test points XDG_MUSIC_DIR at its own folder and expects the import to list
                // the files there.
                Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", Path.Combine(AudioDir, "Music"));
                try
                {
                    frmMain main = Start();
                    Get<ToolStripMenuItem>(main, "miImportWiMPLibrary").PerformClick();

                    // The untitled file is expected to be listed under its file name.
                    Assert.Equal(new[] { "Loved", "plain" }, Rows(main).OrderBy(t => t));
                    // A POPM rating of 196 is expected to become four stars.
                    Assert.Equal(RMRatingStars.ur4Stars, main._MediaInfo.Library.Single(x => x.Title == "Loved").UserRating);
                    Assert.Equal(RMRatingStars.urNotRated, main._MediaInfo.Library.Single(x => x.Title == "plain").UserRating);

                    BlockLibraryFile();
                    bool reported = false;
                    Answer(f => { reported = true; ClickButton(f, "OK"); });
                    Get<ToolStripMenuItem>(main, "miImportWiMPLibrary").PerformClick();
                    Assert.True(reported);
                    Assert.True(Panel(main).Visible);
                }
                finally
                {
                    // Cleared in finally so later tests do not see the folder.
                    Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", null);
                }
            });
        }

        [Fact]
        public void HeaderClick_SortsByArtistThenDescendingThenNot()
        {
            Run(() =>
            {
                frmMain main = Start(Track("One", "Mid"), Track("Two", "Zed"), Track("Three", "Abe"));
                ListView list = TrackList(main);

                // Column 1 is Artist: Mid, Zed and Abe ascending give Three, One, Two; a second
                // click gives descending order, Two, One, Three; a third restores load order.
                Call(list, typeof(ListView), "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Three", "One", "Two" }, Rows(main));
                Call(list, typeof(ListView), "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Two", "One", "Three" }, Rows(main));
                Call(list, typeof(ListView), "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "One", "Two", "Three" }, Rows(main));
            });
        }

        [Fact]
        public void SelectingARowPlaysIt_AtItsEndTheNextPlays_UnlessStopOrCloseAfterTrack()
        {
            Run(() =>
            {
                string[] files = { Wav("a.wav", 1, "Song A", "X"), Wav("b.wav", 1, "Song B", "X"), Wav("c.wav", 1, "Song C", "X") };
                // One-second tracks titled by file name, so playback reaches each track's end
                // quickly.
                frmMain main = Start(files.Select(f => Track(Path.GetFileNameWithoutExtension(f), "X", pDuration: 1, pFileName: f)).ToArray());
                AxWMPLib.AxWindowsMediaPlayer player = main.ExposeWiMP;

                // Selecting a row is expected to start it at once, with the panel showing its
                // title.
                TrackList(main).Items[1].Selected = true;
                Assert.Equal(files[1], player.URL);
                Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                Assert.Equal("b", Panel(main).TrackName);

                // Waits for track b to end and the next row, c, to start.
                Pump(() => main.FileName == files[2]);
                Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                Assert.Equal("c", Panel(main).TrackName);

                ClickLink(Get<LinkLabel>(main, "lbStopAfterTrack"));
                Pump(() => player.playState == WMPPlayState.wmppsStopped);
                // Half a second more with messages running shows that no further track starts and
                // that the flag resets.
                Wait(0.5);
                Assert.Equal(files[2], main.FileName);
                Assert.Equal(WMPPlayState.wmppsStopped, player.playState);
                Assert.False(main.StopAfterTrack);

                // With close-after-song set, replaying c should dispose the form when c ends.
                ClickLink(Get<LinkLabel>(main, "lbCloseAfterSong"));
                ClickButton(Panel(main), "Play");
                Pump(() => main.IsDisposed);
            });
        }

        [Fact]
        public void PanelButtons_DriveThePlayerAndTheList()
        {
            Run(() =>
            {
                // Five-second files, so playback outlasts the button presses.
                string[] files = { Wav("a.wav", 5, "A", "X"), Wav("b.wav", 5, "B", "X") };
                frmMain main = Start(Track("A", "X", pFileName: files[0]), Track("B", "X", pFileName: files[1]));
                MediaInfoPanel panel = Panel(main);
                AxWMPLib.AxWindowsMediaPlayer player = main.ExposeWiMP;

                ClickButton(panel, "Play");
                Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                // Pause is pressed only once playback has really begun, with the button showing
                // Pause and at least one second played.
                Pump(() => Get<Button>(panel, "btnPlayPause").Text == "Pause" && panel.Position >= 1);
                ClickButton(panel, "Pause");
                Assert.Equal(WMPPlayState.wmppsPaused, player.playState);
                ClickButton(panel, "Stop");
                Assert.Equal(WMPPlayState.wmppsStopped, player.playState);

                // From the first track, Next goes to B and then wraps to A; Previous wraps back to
                // B.
                ClickButton(panel, "Next");
                Assert.Equal(files[1], main.FileName);
                ClickButton(panel, "Next");
                Assert.Equal(files[0], main.FileName);
                ClickButton(panel, "Previous");
                Assert.Equal(files[1], main.FileName);

                Get<CheckBox>(panel, "cbMute").Checked = true;
                Assert.True(player.settings.mute);
            });
        }

        [Fact]
        public void RandomMode_NextTakesItsRowFromTheMainFormsRandom_FirstCanBeForced()
        {
            Run(() =>
            {
                frmMain main = Start(Enumerable.Range(1, 6).Select(i => Track("T" + i, "X")).ToArray());
                Get<CheckBox>(Panel(main), "cbRandom").Checked = true;
                // Both generators share seed 11, so the expected one predicts the row each Next
                // should pick, one Next(6) call per press.
                main.rnd = new Random(11);
                Random expected = new Random(11);

                for (int i = 0; i < 4; i++)
                {
                    ClickButton(Panel(main), "Next");
                    // Next(6) gives a 0-based row, and + 1 turns it into the T1…T6 title, since
                    // rows are in load order.
                    Assert.Equal("T" + (expected.Next(6) + 1), main.LibraryLoadPanel.CurrentItemMediaListing.Title);
                }
                // Passing true is expected to select the first row even in random mode.
                main.SelectFirst(true);
                Assert.Equal("T1", main.LibraryLoadPanel.CurrentItemMediaListing.Title);
            });
        }

        [Fact]
        public void RatingAndVolumeTweakChosenInThePanel_AreStoredInTheLibrary()
        {
            Run(() =>
            {
                string file = Wav("a.wav", 5, "Rated", "X");
                frmMain main = Start(Track("Rated", "X", pFileName: file));
                MediaInfoPanel panel = Panel(main);

                // Index 4 is expected to mean four stars, shown as "****" in the Rating column,
                // SubItems[5].
                Get<ComboBox>(panel, "ddlRating").SelectedIndex = 4;
                Get<ComboBox>(panel, "ddlVolumeTweak").SelectedItem = "quiet";

                Assert.Equal("****", TrackList(main).Items[0].SubItems[5].Text);
                Assert.Equal(25, main.ExposeWiMP.settings.volume);
                // Reloading from the file confirms that both choices were saved.
                main._MediaInfo.LoadLibraryInfo();
                MediaListing stored = Assert.Single(main._MediaInfo.Library);
                Assert.Equal(RMRatingStars.ur4Stars, stored.UserRating);
                Assert.Equal(RMVolumeTweak.vtQuiet, stored.VolumeTweak);

                BlockLibraryFile();
                bool reported = false;
                Answer(f => { reported = true; ClickButton(f, "OK"); });
                // Changing the rating saves again, so with the file blocked a message must appear.
                Get<ComboBox>(panel, "ddlRating").SelectedIndex = 2;
                Assert.True(reported);
            });
        }

        [Fact]
        public void Tags_AddedAndRemovedAreStoredInTheLibrary_ATagRuleListsTheTaggedTrack()
        {
            Run(() =>
            {
                MediaListing[] tracks = { Track("Alpha", "X", pFileName: Wav("a.wav", 1, "Alpha", "X")), Track("Beta", "X", pFileName: Wav("b.wav", 1, "Beta", "X")),
                    Track("Gamma", "X", pFileName: Wav("c.wav", 1, "Gamma", "X")) };
                tracks[1].Tags = new List<string> { "Chill", "Late Night" };
                Directory.CreateDirectory(PlaylistDir);
                // A playlist whose one rule lists tracks tagged "road trip"; its menu item is
                // named after the file.
                File.WriteAllText(Path.Combine(PlaylistDir, "Trip.PL"), "RULE:TAG:road trip\r\n");
                frmMain main = Start(tracks);
                int alpha = main._MediaInfo.Library[0].SerialID, beta = main._MediaInfo.Library[1].SerialID;

                Assert.True(main._MediaInfo.AddTag(alpha, "Road Trip"));
                // Adding the same tag with different case is expected to be refused, and removal
                // to ignore case.
                Assert.False(main._MediaInfo.AddTag(alpha, "road trip"));
                Assert.True(main._MediaInfo.RemoveTag(beta, "chill"));

                MediaInfo stored = new MediaInfo();
                stored.LoadLibraryInfo();
                // The tag keeps the case it was first added with.
                Assert.Equal(new[] { "Road Trip" }, stored.GetMediaListingBySerialIndex(alpha).Tags);
                Assert.Equal(new[] { "Late Night" }, stored.GetMediaListingBySerialIndex(beta).Tags);
                Get<ToolStripMenuItem>(main, "miLoadPlaylist").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Trip").PerformClick();
                // The rule is expected to match "Road Trip" regardless of case, so only Alpha is
                // listed.
                Assert.Equal(new[] { "Alpha" }, Rows(main));
            });
        }

        [Fact]
        public void FindDuplicates_IgnoresAPairAndDeletesTheOther()
        {
            // Saved so the current directory can be restored, since this test reads a settings
            // file from it.
            string workDir = Environment.CurrentDirectory;
            Run(() =>
            {
                try
                {
                    string[] files = { Wav("a1.wav", 1, "A1", "X"), Wav("a2.wav", 1, "A2", "X"), Wav("b1.wav", 1, "B1", "X"), Wav("b2.wav", 1, "B2", "X") };
                    Environment.CurrentDirectory = AudioDir;
                    // Written in the audio folder, which the next Run deletes; the test expects it
                    // to make the menu available.
                    File.WriteAllText("CustomFuncKeys.DAT", "FINDDUPES:1\r\n");
                    // Durations 200, 200, 100, 100, 50, 50 form three pairs; C2 uses the default
                    // path, so it has no file.
                    frmMain main = Start(Track("A1", "X", pDuration: 200, pFileName: files[0]), Track("A2", "X", pDuration: 200, pFileName: files[1]),
                        Track("B1", "X", pDuration: 100, pFileName: files[2]), Track("B2", "X", pDuration: 100, pFileName: files[3]),
                        Track("C1", "X", pDuration: 50, pFileName: Wav("c1.wav", 1, "C1", "X")), Track("C2", "X", pDuration: 50));
                    ToolStripMenuItem menu = Get<ToolStripMenuItem>(main, "miFindDupes");
                    Assert.True(menu.Available);

                    int groups = 0, groupsAfterIgnore = 0;
                    bool reported = false;
                    Answer(f =>
                    {
                        groups = Get<ListBox>(f, "lbDur").Items.Count;
                        // Ignoring the shown A1/A2 pair leaves two groups.
                        ClickLink(Get<LinkLabel>(f, "linkIgnore"));
                        groupsAfterIgnore = Get<ListBox>(f, "lbDur").Items.Count;
                        // Two confirmations, one for each delete below; the OK answer would be
                        // used only if an error message appeared, and reported checks that none
                        // did.
                        AnswerButton("Yes");
                        AnswerButton("Yes");
                        Answer(m => { reported = true; ClickButton(m, "OK"); });
                        // Deletes B2, the second of the B pair.
                        ClickLink(Get<LinkLabel>(f, "linkDel2"));
                        // C2's file is missing: deleting it drops the library entry.
                        ClickLink(Get<LinkLabel>(f, "linkDel2"));
                    });
                    menu.PerformClick();

                    Assert.Equal(3, groups);
                    Assert.Equal(2, groupsAfterIgnore);
                    Assert.False(reported);
                    string ignoreList = Path.Combine(DataDir, "Info", "Duplicates", "IgnoreList.DAT");
                    // The ignore list holds one line with the serial IDs of A1 and A2, the first
                    // two library entries.
                    Assert.Equal(new[] { main._MediaInfo.Library[0].SerialID + "," + main._MediaInfo.Library[1].SerialID }, File.ReadAllLines(ignoreList));
                    Assert.False(File.Exists(files[3]));
                    // The deleted file is expected to be moved into Info\Tartarus rather than
                    // erased.
                    Assert.True(File.Exists(Path.Combine(DataDir, "Info", "Tartarus", "b2.wav")));
                    Assert.Equal(new[] { "A1", "A2", "B1", "C1" }, main._MediaInfo.Library.Select(x => x.Title));
                    Assert.DoesNotContain("b2.wav", File.ReadAllText(Path.Combine(LibraryDir, "00000001.DAT")));
                    Assert.DoesNotContain("C2", File.ReadAllText(Path.Combine(LibraryDir, "00000001.DAT")));
                }
                finally
                {
                    // Restored even when an assertion fails, so later tests run in the original
                    // directory.
                    Environment.CurrentDirectory = workDir;
                }
            });
        }
    }
}
