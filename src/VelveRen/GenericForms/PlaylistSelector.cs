/*
 * Lists saved playlists by name, which are the .PL files in the playlist folder shown without
 * their extension, and lets the user pick one in a modal dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VelveRen.Classes;

namespace VelveRen.GenericForms
{
    public partial class PlaylistSelector : Form
    {
        public PlaylistSelector()
        {
            InitializeComponent();
            foreach (String Fil in Directory.EnumerateFiles(Playlist.PlaylistDir(), "*.PL"))
            {
                lbPlaylists.Items.Add(Path.GetFileNameWithoutExtension(Fil));
            }
        }

        public static String SelectPlaylist()
        {
            using (PlaylistSelector tmpForm = new PlaylistSelector())
            {
                if ((tmpForm.ShowDialog() == DialogResult.OK) && (tmpForm.lbPlaylists.SelectedItem != null))
                {
                    return tmpForm.lbPlaylists.SelectedItem.ToString();
                }
                // Cancel, and OK with no row selected, both come back as an empty string.
                return "";
            }
        }
    }
}
