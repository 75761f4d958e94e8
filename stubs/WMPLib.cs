// Stand-in for Windows Media Player's COM interop (WMPLib), which does not exist outside Windows.
// Only the members Lorrano Media Player calls; a media item's tags are read from the file with TagLib#.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WMPLib
{
    /// <summary>
    /// The values match the real WMPPlayState, but this stub leaves out its other states, such as
    /// buffering (6), waiting (7) and ready (10).
    /// </summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8,
        wmppsTransitioning = 9
    }

    public interface IWMPMedia
    {
        string sourceURL { get; }
        double duration { get; }
        int attributeCount { get; }
        string getItemInfo(string pName);
    }

    /// <summary>
    /// Empty in this stub, whereas the real IWMPMedia3 adds members of its own, such as
    /// getItemInfoByType.
    /// </summary>
    public interface IWMPMedia3 : IWMPMedia
    {
    }

    public interface IWMPControls
    {
        double currentPosition { get; set; }
        void play();
        void pause();
        void stop();
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
        bool mute { get; set; }
    }

    public interface IWMPPlaylist
    {
        int count { get; }
        IWMPMedia get_Item(int pIndex);
    }

    public interface IWMPMediaCollection
    {
        IWMPPlaylist getByAttribute(string pAttribute, string pValue);
    }

    internal class WMPMedia : IWMPMedia3
    {
        protected Dictionary<string, string> _Attributes = new Dictionary<string, string>();

        public WMPMedia(string pFileName)
        {
            sourceURL = pFileName;
            try
            {
                using (TagLib.File tagFile = TagLib.File.Create(pFileName))
                {
                    TagLib.Tag tag = tagFile.Tag;
                    TagLib.Id3v2.Tag id3 = tagFile.GetTag(TagLib.TagTypes.Id3v2) as TagLib.Id3v2.Tag;
                    TagLib.Id3v2.PopularimeterFrame popm = id3?.GetFrames<TagLib.Id3v2.PopularimeterFrame>().FirstOrDefault();
                    duration = tagFile.Properties.Duration.TotalSeconds;
                    _Attributes["Title"] = string.IsNullOrEmpty(tag.Title) ? Path.GetFileNameWithoutExtension(pFileName) : tag.Title;
                    _Attributes["Artist"] = tag.FirstPerformer ?? "";
                    _Attributes["Album"] = tag.Album ?? "";
                    _Attributes["Genre"] = tag.FirstGenre ?? "";
                    _Attributes["UserRating"] = PopularimeterToUserRating(popm == null ? (byte)0 : popm.Rating).ToString();
                }
            }
            catch
            {
                // Not a file TagLib reads (MIDI, say): no attributes and no duration.
                _Attributes.Clear();
                duration = 0;
            }
        }

        // ID3v2 POPM rating (0 to 255) as WMP's UserRating number (0 unrated; 1, 25, 50, 75, 99).
        protected static int PopularimeterToUserRating(byte pRating)
        {
            if (pRating == 0) return 0;
            if (pRating < 32) return 1;
            if (pRating < 96) return 25;
            if (pRating < 160) return 50;
            if (pRating < 224) return 75;
            return 99;
        }

        public string sourceURL { get; }
        public double duration { get; }
        public int attributeCount => _Attributes.Count;

        public string getItemInfo(string pName)
        {
            return _Attributes.TryGetValue(pName, out string value) ? value : "";
        }
    }

    internal class WMPPlaylist : List<IWMPMedia>, IWMPPlaylist
    {
        public int count => Count;

        public IWMPMedia get_Item(int pIndex)
        {
            return this[pIndex];
        }
    }
}
