/*
 * Gathers static helpers shared across the player. They convert the volume tweak and star rating
 * enums to and from their numeric or text forms, escape text for the library record format, format
 * and parse time strings, and generate base-36 serials. Accessors reach the main form's player,
 * media list and status bar through the first open form. These accessors return null, and
 * SetStatusDisp does nothing, when no form is open or the first form can't be used as a frmMain,
 * so callers must cope with an absent UI.
 */
using System;
using System.Windows.Forms;
using VelveRen.Widgets;
namespace VelveRen.Classes
{
    public static class PlayerLibUtils
    {
        /// <summary>
        /// Maps a tweak to the 1–5 scale stored in records; vtNormal and every other value,
        /// vtSilent and vtMax included, give 3.
        /// </summary>
        public static int RMVolumeTweak2Int(RMVolumeTweak pVT)
        {
            switch (pVT)
            {
                case RMVolumeTweak.vtQuieter: return 1; 
                case RMVolumeTweak.vtQuiet: return 2; 
                case RMVolumeTweak.vtLoud: return 4;
                case RMVolumeTweak.vtLouder: return 5;
                default: return 3;
            }
        }
        /// <summary>
        /// Reverses RMVolumeTweak2Int for 1, 2, 4 and 5, and any other number, 3 included, gives
        /// vtNormal.
        /// </summary>
        public static RMVolumeTweak Int2RMVolumeTweak(int pVT)
        {
            switch (pVT)
            {
                case 1: return RMVolumeTweak.vtQuieter; 
                case 2: return RMVolumeTweak.vtQuiet; 
                case 4: return RMVolumeTweak.vtLoud;
                case 5: return RMVolumeTweak.vtLouder;
                default: return RMVolumeTweak.vtNormal;
            }
        }
        /// <summary>
        /// Applies the same mapping to record text after trimming it, so " 4 " gives vtLoud and
        /// unmatched text gives vtNormal.
        /// </summary>
        public static RMVolumeTweak IntStr2RMVolumeTweak(string pVT)
        {
            switch (pVT.Trim())
            {
                case "1": return RMVolumeTweak.vtQuieter;
                case "2": return RMVolumeTweak.vtQuiet;
                case "4": return RMVolumeTweak.vtLoud;
                case "5": return RMVolumeTweak.vtLouder;
                default: return RMVolumeTweak.vtNormal;
            }
        }
        /// <summary>
        /// Increments pPrior as a base-36 number over the digits and then the upper-case letters,
        /// carrying leftward, and left-pads the result with zeros to pMinChars. An empty prior
        /// starts at "1", giving "00000001"; "00000009" becomes "0000000A", and "0000000Z" carries
        /// to "00000010".
        /// </summary>
        public static string GetNextSerial(string pPrior = "", int pMinChars = 8)
        {
            string rslt = "1";
            int m = ("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length-1);
            if (pPrior.Trim() != "")
            {
                rslt = "";
                int h = pPrior.Length - 1;
                int i;
                bool t = true;
                while (t)
                {
                    i = ("0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(pPrior[h]) + 1);
                    // A digit past 'Z' wraps to '0' and the loop moves one character left; any
                    // other digit ends the carry.
                    if (i <= m) t = false; else i = 0;
                    rslt = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[i] + rslt; h--;
                }
                // Characters to the left of the last one incremented are kept unchanged.
                rslt = pPrior.Substring(0,(h + 1)) + rslt;
            }
            while (rslt.Length < pMinChars)
                rslt = "0" + rslt;
            return rslt;
        }
        /// <summary>
        /// Returns null when no form is open or when the first form isn't a frmMain.
        /// </summary>
        public static frmMain MainForm
        {
            get
            {
                frmMain r;
                if (Application.OpenForms.Count > 0)
                    try { r = (Application.OpenForms[0] as frmMain); }
                    catch { r = null; }
                else return null;
                return r;
            }
        }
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
        public static WMPLib.IWMPControls WiMPControls
        {
            get
            {
                WMPLib.IWMPControls r;
                if (Application.OpenForms.Count > 0)
                    try { r = (Application.OpenForms[0] as frmMain).ExposeWiMP.Ctlcontrols; }
                    catch { r = null; }
                else return null;
                return r;
            }
        }
        public static MediaInfo MediaList
        {
            get
            {
                MediaInfo r;
                if (Application.OpenForms.Count > 0)
                    try { r = (Application.OpenForms[0] as frmMain)._MediaInfo; }
                    catch { r = null; }
                else return null;
                return r;
            }
        }
        public static UC_LibraryLoad LibraryLoadPanel()
        {
            if (MainForm == null) return null;
            return MainForm.LibraryLoadPanel;
        }
        /// <summary>
        /// '&amp;' is escaped first so that the ampersands added by the later replacements aren't
        /// escaped again. The set covers the '&lt;', ':' and '&gt;' delimiters the record parser
        /// splits on, plus '|', '[' and ']'.
        /// </summary>
        public static string EncodeFileText(string s)
        {
            string r = s;
            r = r.Replace("&", "&amp;");
            r = r.Replace("<", "&lt;");
            r = r.Replace(">", "&gt;");
            r = r.Replace("|", "&vl;");
            r = r.Replace(":", "&col;");
            r = r.Replace("[", "&lb;");
            r = r.Replace("]", "&rb;");
            return r;
        }
        /// <summary>
        /// Reverses EncodeFileText and turns "&amp;amp;" back last, so text such as "&amp;amp;lt;"
        /// decodes to the literal "&amp;lt;" rather than "&lt;".
        /// </summary>
        public static string DecodeFileText(string s)
        {
            string r = s;
            r = r.Replace("&lt;", "<");
            r = r.Replace("&gt;", ">");
            r = r.Replace("&vl;", "|");
            r = r.Replace("&col;", ":");
            r = r.Replace("&lb;", "[");
            r = r.Replace("&rb;", "]");
            r = r.Replace("&amp;", "&");
            return r;
        }
        /// <summary>
        /// Scales a 0–100 volume by the tweak and clamps the result to 0–100, so 50 with vtLoud
        /// gives 75 and 80 with vtLouder gives 160, clamped to 100. The quiet tweaks never silence
        /// a non-zero volume: 2 with vtQuieter gives 0 by integer division and is raised to 1.
        /// </summary>
        public static int TweakVolume(int pVolume, RMVolumeTweak vt)
        {
            int r = pVolume;  
            if (vt == RMVolumeTweak.vtSilent) r = 0;
            else if (vt == RMVolumeTweak.vtMax) r = 100;
            else if (vt == RMVolumeTweak.vtQuiet) r = pVolume / 2;
            else if (vt == RMVolumeTweak.vtQuieter) r = pVolume / 4;
            else if (vt == RMVolumeTweak.vtLoud) r = pVolume * 3 / 2;
            else if (vt == RMVolumeTweak.vtLouder) r = pVolume * 2;
            if (r < 0) r = 0; else if (r > 100) r = 100;
            if (r < 1 && pVolume > 0)
                if (vt == RMVolumeTweak.vtQuiet || vt == RMVolumeTweak.vtQuieter)
                    r = 1;
            return r;
        }
        /// <summary>
        /// Normal and unknown tweaks give an empty string, and StringToVolumeTweak maps that text,
        /// and any unmatched or differently-cased text, back to vtNormal.
        /// </summary>
        public static string VolumeTweakToString(RMVolumeTweak vt)
        {
            switch (vt)
            {
                case RMVolumeTweak.vtSilent: return "silent";
                case RMVolumeTweak.vtQuieter: return "quieter";
                case RMVolumeTweak.vtQuiet: return "quiet";
                case RMVolumeTweak.vtLoud: return "loud";
                case RMVolumeTweak.vtLouder: return "louder";
                case RMVolumeTweak.vtMax: return "max";
                default: return "";
            }
        }
        public static RMVolumeTweak StringToVolumeTweak(string s)
        {
            switch (s)
            {
                case "silent": return RMVolumeTweak.vtSilent;
                case "quieter": return RMVolumeTweak.vtQuieter;
                case "quiet": return RMVolumeTweak.vtQuiet;
                case "loud": return RMVolumeTweak.vtLoud;
                case "louder": return RMVolumeTweak.vtLouder;
                case "max": return RMVolumeTweak.vtMax;
                default: return RMVolumeTweak.vtNormal;
            }
        }
        public static RMRatingStars StarCountToEnum(int pStars)
        {
            switch (pStars)
            {
                case 5: return RMRatingStars.ur5Stars;
                case 4: return RMRatingStars.ur4Stars;
                case 3: return RMRatingStars.ur3Stars;
                case 2: return RMRatingStars.ur2Stars;
                case 1: return RMRatingStars.ur1Star;
                default: return RMRatingStars.urNotRated;
            }
        }
        /// <summary>
        /// Matches the text exactly with no trimming, so anything other than "1" through "5" counts
        /// as unrated.
        /// </summary>
        public static RMRatingStars StarCountToEnum(string pStars)
        {
            switch (pStars)
            {
                case "5": return RMRatingStars.ur5Stars;
                case "4": return RMRatingStars.ur4Stars;
                case "3": return RMRatingStars.ur3Stars;
                case "2": return RMRatingStars.ur2Stars;
                case "1": return RMRatingStars.ur1Star;
                default: return RMRatingStars.urNotRated;
            }
        }
        /// <summary>
        /// Maps stars to the player's 0–99 rating scale. Each result falls inside the band that
        /// RatingNumberToStars maps back to the same star count.
        /// </summary>
        public static int StarCountToRatingNumber(int pStars)
        {
            switch (pStars)
            {
                case 5: return 99;
                case 4: return 75;
                case 3: return 50;
                case 2: return 25;
                case 1: return 1;
                default: return 0;
            }
        }
        /// <summary>
        /// The bands are: 87 and above is five stars, 63–86 four, 38–62 three, 13–37 two, 1–12 one,
        /// and 0 or below unrated.
        /// </summary>
        public static RMRatingStars RatingNumberToStars(int pRating)
        {
            if (pRating > 86) return RMRatingStars.ur5Stars;
            else if (pRating > 62) return RMRatingStars.ur4Stars;
            else if (pRating > 37) return RMRatingStars.ur3Stars;
            else if (pRating > 12) return RMRatingStars.ur2Stars;
            else if (pRating > 0) return RMRatingStars.ur1Star;
            else return RMRatingStars.urNotRated;
        }
        /// <summary>
        /// Blank or non-integer text counts as unrated rather than raising an error.
        /// </summary>
        public static RMRatingStars RatingNumberToStars(string pRating)
        {
            if (pRating.Trim() == "") return RMRatingStars.urNotRated;
            try { return RatingNumberToStars(Convert.ToInt32(pRating.Trim())); }
            catch { return RMRatingStars.urNotRated; }
        }
        /// <summary>
        /// Writes to the right-hand status text when pRightStatus is set, and ignores any failure
        /// in reaching the form.
        /// </summary>
        public static void SetStatusDisp(string pStatus, bool pRightStatus = false)
        {
            if (Application.OpenForms.Count > 0)
                try
                {
                    if (pRightStatus) 
                        (Application.OpenForms[0] as frmMain).RightStatusDisp = pStatus;
                    else (Application.OpenForms[0] as frmMain).StatusDisp = pStatus;
                }
                catch { //No error 
                }
        }
        /// <summary>
        /// Truncates to whole seconds and shows minutes with no hour part, so 125.7 gives "2:05"
        /// and 3723 gives "62:03".
        /// </summary>
        public static string DoubleToTimeString(double pSeconds)
        {
            int secs = (int)pSeconds;
            return (secs / 60).ToString() + ":" + (secs % 60).ToString("00");
        }
        /// <summary>
        /// Reads the last colon-separated part as seconds, the one before it as minutes and the one
        /// before that as hours, ignoring any earlier parts. Thus "1:02:03" gives 3723 and "90"
        /// gives 90. Blank parts count as 0, and any parse failure returns pDefValue.
        /// </summary>
        public static double TimeStringToDouble(string pTimeString, double pDefValue)
        {
            double rx = pDefValue;
            try
            {
                string[] parts = pTimeString.Split(':');
                int i = parts.Length - 1;
                int j = i - 1;
                int k = j - 1;
                double rslt = 0;
                if (parts[i].Trim() != "")
                    rslt = Convert.ToDouble(parts[i].Trim());
                if (j > -1) if (parts[j].Trim() != "")
                        rslt = rslt + (Convert.ToDouble(parts[j].Trim()) * 60);
                if (k > -1) if (parts[k].Trim() != "")
                        rslt = rslt + (Convert.ToDouble(parts[k].Trim()) * 3600);
                rx = rslt;
            }
            catch
            { } //no error
            return rx;
        }
    }
}
