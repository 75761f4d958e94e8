// Stand-in for Windows Media Player's ActiveX control (AxWMPLib), which does not exist outside Windows.
// Playback is silent and timed: a playing item runs for its duration, then ends. Events arrive through
// the UI message loop after the call that caused them, and an exception thrown by a handler is dropped.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int pNewState)
        {
            newState = pNewState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_MediaChangeEvent
    {
        public object item;

        public _WMPOCXEvents_MediaChangeEvent(object pItem)
        {
            item = pItem;
        }
    }

    public delegate void _WMPOCXEvents_MediaChangeEventHandler(object sender, _WMPOCXEvents_MediaChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize, IWMPControls, IWMPSettings, IWMPMediaCollection
    {
        protected static readonly string[] _AudioExts = { ".MP3", ".WAV", ".WMA", ".M4A", ".FLAC", ".OGG", ".MID", ".MIDI" };

        protected SynchronizationContext _Context;
        protected System.Windows.Forms.Timer _EndTimer = new System.Windows.Forms.Timer();
        protected IWMPMedia _Media;
        protected WMPPlayState _PlayState = WMPPlayState.wmppsUndefined;
        protected double _Position;
        protected DateTime _StartedAt;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_MediaChangeEventHandler MediaChange;

        public AxWindowsMediaPlayer()
        {
            _Context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            _EndTimer.Tick += EndTimer_Tick;
        }

        /// <summary>
        /// This body is empty in the stub. The real control derives from AxHost, whose BeginInit
        /// and EndInit defer creating the ActiveX control until designer initialization ends.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Kept for the designer; the stand-in has no ActiveX state to restore.
        public AxHost.State OcxState { get; set; }

        public IWMPControls Ctlcontrols => this;
        public IWMPSettings settings => this;
        public IWMPMediaCollection mediaCollection => this;
        public WMPPlayState playState => _PlayState;

        public string URL
        {
            get { return _Media == null ? "" : _Media.sourceURL; }
            set
            {
                if (value == "")
                {
                    close();
                }
                else
                {
                    currentMedia = newMedia(value);
                    ((IWMPControls)this).play();
                }
            }
        }

        public IWMPMedia currentMedia
        {
            get { return _Media; }
            set
            {
                ((IWMPControls)this).stop();
                _Media = value;
                Post(() => MediaChange?.Invoke(this, new _WMPOCXEvents_MediaChangeEvent(value)));
            }
        }

        public IWMPMedia newMedia(string pFileName)
        {
            return new WMPMedia(pFileName);
        }

        public void close()
        {
            _EndTimer.Stop();
            _Media = null;
            _Position = 0;
            SetPlayState(WMPPlayState.wmppsUndefined);
        }

        protected void SetPlayState(WMPPlayState pState)
        {
            if (_PlayState != pState)
            {
                _PlayState = pState;
                Post(() => PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)pState)));
            }
        }

        protected void Post(Action pRaise)
        {
            _Context.Post(state =>
            {
                try
                {
                    if (!IsDisposed) pRaise();
                }
                catch
                {
                    // Dropped, as COM drops an exception thrown by the real control's event handler.
                }
            }, null);
        }

        private void EndTimer_Tick(object sender, EventArgs e)
        {
            _EndTimer.Stop();
            _Position = 0;
            SetPlayState(WMPPlayState.wmppsMediaEnded);
            SetPlayState(WMPPlayState.wmppsStopped);
        }

        #region IWMPControls
        double IWMPControls.currentPosition
        {
            get
            {
                if (_PlayState != WMPPlayState.wmppsPlaying) return _Position;
                return Math.Min(_Media.duration, _Position + (DateTime.Now - _StartedAt).TotalSeconds);
            }
            set
            {
                bool playing = _PlayState == WMPPlayState.wmppsPlaying;
                _Position = value;
                if (playing) ((IWMPControls)this).play();
            }
        }

        void IWMPControls.play()
        {
            if (_Media == null) return;
            if (_Position >= _Media.duration) _Position = 0;
            _StartedAt = DateTime.Now;
            _EndTimer.Stop();
            _EndTimer.Interval = Math.Max(1, (int)((_Media.duration - _Position) * 1000));
            _EndTimer.Start();
            SetPlayState(WMPPlayState.wmppsPlaying);
        }

        void IWMPControls.pause()
        {
            if (_PlayState != WMPPlayState.wmppsPlaying) return;
            _Position = ((IWMPControls)this).currentPosition;
            _EndTimer.Stop();
            SetPlayState(WMPPlayState.wmppsPaused);
        }

        void IWMPControls.stop()
        {
            _EndTimer.Stop();
            _Position = 0;
            if (_Media != null) SetPlayState(WMPPlayState.wmppsStopped);
        }
        #endregion

        #region IWMPSettings
        int IWMPSettings.volume { get; set; } = 50;
        bool IWMPSettings.mute { get; set; }
        #endregion

        #region IWMPMediaCollection
        // WMP's library stands here for the audio files under the user's Music folder.
        IWMPPlaylist IWMPMediaCollection.getByAttribute(string pAttribute, string pValue)
        {
            WMPPlaylist list = new WMPPlaylist();
            string music = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            if (pAttribute == "MediaType" && pValue == "audio" && Directory.Exists(music))
            {
                foreach (string file in Directory.EnumerateFiles(music, "*", SearchOption.AllDirectories).OrderBy(x => x))
                {
                    if (_AudioExts.Contains(Path.GetExtension(file).ToUpper()))
                    {
                        list.Add(newMedia(file));
                    }
                }
            }
            return list;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _EndTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
