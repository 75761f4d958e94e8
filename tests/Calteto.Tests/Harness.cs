// Drives the program in-process as Program starts it: one UI thread for every test, frmMain shown and
// activated, modal dialogs answered in turn by the test, and small tagged WAV files made on the spot.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using VelveRen;
using VelveRen.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calteto.Tests
{
    public static class Harness
    {
        /// <summary>
        /// Work items for the single UI thread; Run adds one per test and blocks until it finishes,
        /// so tests run one after another on the same thread.
        /// </summary>
        static readonly BlockingCollection<Action> _Work = new BlockingCollection<Action>();
        /// <summary>
        /// Answers in FIFO order: each modal dialog that AnswerDialog finds takes the head of the
        /// queue; Run clears it so answers a failed test never used do not reach the next test.
        /// </summary>
        static readonly Queue<Action<Form>> _Answers = new Queue<Action<Form>>();
        /// <summary>
        /// Dialogs that already got an answer, so the timer does not hand a second answer to a
        /// dialog that is still open while its first answer runs.
        /// </summary>
        static readonly HashSet<Form> _Answered = new HashSet<Form>();

        /// <summary>
        /// The executable's folder; Library, Playlists, Audio and Info are made under it and wiped
        /// by every Run.
        /// </summary>
        public static readonly string DataDir = Path.GetDirectoryName(Application.ExecutablePath);
        public static string LibraryDir => Path.Combine(DataDir, "Library");
        public static string PlaylistDir => Path.Combine(DataDir, "Playlists");
        public static string AudioDir => Path.Combine(DataDir, "Audio");

        static Harness()
        {
            // GetConsumingEnumerable blocks while the queue is empty and runs items in the order
            // they were added; the collection is never completed, so the thread lives as long as
            // the process.
            Thread ui = new Thread(() => { foreach (Action work in _Work.GetConsumingEnumerable()) work(); });
            // Windows Forms and the player's ActiveX control need a single-threaded apartment, as
            // [STAThread] gives Main.
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive once the tests are done.
            ui.IsBackground = true;
            ui.Start();
        }

        // Runs a test on the UI thread with clean data folders; every form is closed afterwards.
        public static void Run(Action pTest)
        {
            // Set on the UI thread and rethrown on the calling thread after done is signalled.
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                _Work.Add(() =>
                {
                    // A Windows Forms timer ticks through the UI thread's message loop, so it also
                    // fires while code under test sits inside ShowDialog, Pump or DoEvents; this
                    // is what lets a blocked test have its dialogs answered.
                    System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
                    answerer.Tick += (s, e) => AnswerDialog();
                    try
                    {
                        // Directory.Delete with true removes each folder with its contents;
                        // missing folders are skipped.
                        foreach (string dir in new[] { LibraryDir, PlaylistDir, AudioDir, Path.Combine(DataDir, "Info") })
                            if (Directory.Exists(dir)) Directory.Delete(dir, true);
                        _Answers.Clear();
                        answerer.Start();
                        pTest();
                    }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        // The timer is stopped first, so no queued answer reaches a form during
                        // teardown.
                        answerer.Dispose();
                        // ToList takes a copy because disposing a form removes it from OpenForms;
                        // Reverse disposes the newest forms, such as dialogs, before the forms
                        // that opened them.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) form.Dispose();
                        // Lets messages posted during disposal run before the next test starts.
                        Application.DoEvents();
                        done.Set();
                    }
                });
                done.Wait();
            }
            // ExceptionDispatchInfo keeps the original stack trace, so a failed assertion is
            // reported where it happened.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // The next modal dialog that opens gets this answer.
        public static void Answer(Action<Form> pAnswer) => _Answers.Enqueue(pAnswer);

        public static void AnswerButton(string pText) => Answer(f => ClickButton(f, pText));

        static void AnswerDialog()
        {
            // OpenForms lists forms in the order they opened, so LastOrDefault picks the newest
            // modal, visible dialog not yet answered.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !_Answered.Contains(f));
            // With no dialog or no queued answer, nothing is taken, and the answer waits for a
            // later tick.
            if (dialog != null && _Answers.Count > 0)
            {
                _Answered.Add(dialog);
                Action<Form> answer = _Answers.Dequeue();
                // Answered from the message queue, so that a dialog the answer opens is answered too.
                dialog.BeginInvoke(new Action(() => answer(dialog)));
            }
        }

        /// <summary>
        /// Matches the caption with '&amp;' mnemonic markers removed, so "&amp;Yes" matches "Yes";
        /// First throws if no button under pRoot has that text.
        /// </summary>
        public static void ClickButton(Control pRoot, string pText)
        {
            Button button = AllControls(pRoot).OfType<Button>().First(b => b.Text.Replace("&", "") == pText);
            button.PerformClick();
        }

        /// <summary>
        /// Depth-first, each control before its children.
        /// </summary>
        static IEnumerable<Control> AllControls(Control pRoot)
        {
            foreach (Control c in pRoot.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        // Shows frmMain as Program does and waits for its first activation to load the library.
        public static frmMain Start(params MediaListing[] pLibrary)
        {
            // The library file is written before frmMain is created, holding each listing's
            // LibraryFileFormat text joined in order.
            if (pLibrary.Length > 0)
            {
                Directory.CreateDirectory(LibraryDir);
                File.WriteAllText(Path.Combine(LibraryDir, "00000001.DAT"), string.Concat(pLibrary.Select(x => x.LibraryFileFormat)));
            }
            else
            {
                // Queued before Show, because the offer appears while the form starts up.
                AnswerButton("No"); // the offer to import Windows Media Player's library
            }
            frmMain main = new frmMain();
            main.Show();
            main.Activate();
            // Start returns only once frmMain has cleared its private bInit field.
            Pump(() => !Get<bool>(main, "bInit"));
            return main;
        }

        // Root ignores file modes, so a folder where the library file goes stands for one that can't be written.
        public static void BlockLibraryFile()
        {
            // File.Delete does nothing if the file was never written, so this also works on an
            // empty library.
            File.Delete(Path.Combine(LibraryDir, "00000001.DAT"));
            Directory.CreateDirectory(Path.Combine(LibraryDir, "00000001.DAT"));
        }

        /// <summary>
        /// Checks the condition before each pass, so a condition that is already true returns at
        /// once; otherwise messages run every 10 ms until pSeconds have passed.
        /// </summary>
        public static void Pump(Func<bool> pUntil, double pSeconds = 20)
        {
            DateTime limit = DateTime.Now.AddSeconds(pSeconds);
            while (!pUntil())
            {
                if (DateTime.Now > limit) throw new TimeoutException("condition not met in " + pSeconds + " s");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Wait(double pSeconds)
        {
            DateTime end = DateTime.Now.AddSeconds(pSeconds);
            // The timeout is one second longer than the wait, so Pump cannot throw before end;
            // Wait(0.5) stops at 0.5 s and would time out at 1.5 s.
            Pump(() => DateTime.Now >= end, pSeconds + 1);
        }

        public static T Get<T>(object pTarget, string pName)
        {
            // Walks up the base types because a private field declared in a base class is not
            // returned when GetField is called on the derived type.
            for (Type t = pTarget.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(pName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(pTarget);
            }
            throw new MissingFieldException(pTarget.GetType().Name, pName);
        }

        public static object Call(object pTarget, Type pType, string pMethod, params object[] pArgs)
        {
            // The declaring type is passed in because the protected On... methods are looked up by
            // name on that exact type.
            return pType.GetMethod(pMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(pTarget, pArgs);
        }

        public static void ClickLink(LinkLabel pLink)
        {
            // Raises LinkClicked for the first link, as a user's click would.
            Call(pLink, typeof(LinkLabel), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(pLink.Links[0]));
        }

        public static ListView TrackList(Control pOwner) => Get<ListView>(Get<Control>(pOwner, "uC_LibraryLoad1"), "lvTracks");

        /// <summary>
        /// Item text is the first column, the title, in the order the list shows.
        /// </summary>
        public static List<string> Rows(Control pOwner) => TrackList(pOwner).Items.Cast<ListViewItem>().Select(i => i.Text).ToList();

        public static MediaInfoPanel Panel(frmMain pMain) => Get<MediaInfoPanel>(pMain, "MIP");

        // A library entry whose folder is offline (the library keeps those), or a real file.
        public static MediaListing Track(string pTitle, string pArtist, string pAlbum = "", string pGenre = "", double pDuration = 60,
            RMRatingStars pRating = RMRatingStars.urNotRated, string pFileName = null)
        {
            // The default path under DataDir\Offline is never created, so such tracks have no
            // file.
            return new MediaListing
            {
                Title = pTitle, Artist = pArtist, Album = pAlbum, Genre = pGenre, Duration = pDuration, UserRating = pRating,
                FileName = pFileName ?? Path.Combine(DataDir, "Offline", pTitle + ".wav")
            };
        }

        // A silent WAV file of pSeconds, tagged with TagLib; pPopularimeter is an ID3v2 POPM rating (0 for none).
        public static string Wav(string pRelativePath, int pSeconds, string pTitle, string pArtist, string pAlbum = "", string pGenre = "", byte pPopularimeter = 0)
        {
            string path = Path.Combine(AudioDir, pRelativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // 8000 one-byte samples per second, mono: four seconds gives 32000 data bytes.
            int rate = 8000, bytes = rate * pSeconds;
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // The RIFF size counts everything after its own 8-byte header: 4 for "WAVE", 24
                // for the fmt chunk, 8 for the data header, then the samples; 36 + 32000 = 32036.
                w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVEfmt ".ToCharArray());
                // fmt chunk: size 16, PCM format 1, 1 channel, sample rate, byte rate equal to the
                // rate, block align 1, 8 bits per sample.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(bytes); w.Write(new byte[bytes]);
            }
            using (TagLib.File tagged = TagLib.File.Create(path))
            {
                tagged.Tag.Title = pTitle;
                tagged.Tag.Performers = new[] { pArtist };
                tagged.Tag.Album = pAlbum;
                tagged.Tag.Genres = new[] { pGenre };
                if (pPopularimeter > 0)
                {
                    // GetTag with true adds an ID3v2 tag if the file has none; the POPM frame for
                    // user "test" is created the same way.
                    TagLib.Id3v2.Tag id3 = (TagLib.Id3v2.Tag)tagged.GetTag(TagLib.TagTypes.Id3v2, true);
                    TagLib.Id3v2.PopularimeterFrame.Get(id3, "test", true).Rating = pPopularimeter;
                }
                tagged.Save();
            }
            return path;
        }
    }
}
