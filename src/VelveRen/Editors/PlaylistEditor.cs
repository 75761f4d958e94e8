/*
 * Hosts the playlist editor control in a dialog, cleared for a new playlist or loaded by name.
 * Save closes it and refreshes the main form's playlist menu only when a name is set.
 */
using System;
using System.Windows.Forms;
using VelveRen.Classes;

namespace VelveRen.Editors
{
    public partial class PlaylistEditor : Form
    {
        public PlaylistEditor()
        {
            InitializeComponent();
        }

        public void InitForAdd()
        {
            uC_PlaylistEditor1.PlaylistName = "";
        }

        public void LoadPlaylist(String pPlaylistName)
        {
            uC_PlaylistEditor1.LoadPlaylist(pPlaylistName);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            uC_PlaylistEditor1.SavePlaylist();
            // An empty name after saving keeps the dialog open, and the menu is not refreshed.
            if (uC_PlaylistEditor1.PlaylistName == "")
            {
                return;
            }
            PlayerLibUtils.MainForm.LoadPlaylistDropdownMenu();
            this.Close();
        }
    }
}
