namespace VelveRen
{
    partial class frmMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.MIP = new VelveRen.Classes.MediaInfoPanel();
            this.WiMP = new AxWMPLib.AxWindowsMediaPlayer();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblCurrentTrackLibHeader = new System.Windows.Forms.Label();
            this.lblStatusRight = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.fbdLibrary = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miLoadPlaylist = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoadListFullLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.libraryManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddDirToLib = new System.Windows.Forms.ToolStripMenuItem();
            this.miImportWiMPLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.playlistsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeletePlaylistRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.miFindDupes = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSelectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbCloseAfterSong = new System.Windows.Forms.LinkLabel();
            this.lbStopAfterTrack = new System.Windows.Forms.LinkLabel();
            this.uC_LibraryLoad1 = new VelveRen.Widgets.UC_LibraryLoad();
            ((System.ComponentModel.ISupportInitialize)(this.WiMP)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MIP
            // 
            this.MIP.Album = "";
            this.MIP.Artist = "";
            this.MIP.BackColor = System.Drawing.Color.Black;
            this.MIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.MIP.Duration = 0D;
            this.MIP.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.MIP.Genre = "";
            this.MIP.IsMute = false;
            this.MIP.Location = new System.Drawing.Point(0, 0);
            this.MIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MIP.Name = "MIP";
            this.MIP.PlayState = WMPLib.WMPPlayState.wmppsUndefined;
            this.MIP.Position = 0D;
            this.MIP.RandomMode = false;
            this.MIP.Size = new System.Drawing.Size(888, 186);
            this.MIP.TabIndex = 1;
            this.MIP.TrackFileName = "";
            this.MIP.TrackName = "";
            this.MIP.UserRating = VelveRen.Classes.RMRatingStars.urNotRated;
            this.MIP.VolumeSetting = 50;
            this.MIP.VolumeTweak = VelveRen.Classes.RMVolumeTweak.vtNormal;
            this.MIP.WiMP = null;
            // 
            // WiMP
            // 
            this.WiMP.Enabled = true;
            this.WiMP.Location = new System.Drawing.Point(357, 25);
            this.WiMP.Name = "WiMP";
            this.WiMP.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WiMP.OcxState")));
            this.WiMP.Size = new System.Drawing.Size(300, 49);
            this.WiMP.TabIndex = 4;
            this.WiMP.Visible = false;
            this.WiMP.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.WiMP_PlayStateChange);
            this.WiMP.MediaChange += new AxWMPLib._WMPOCXEvents_MediaChangeEventHandler(this.WiMP_MediaChange);
            // 
            // tmr
            // 
            this.tmr.Interval = 750;
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlStatus);
            this.pnlTop.Controls.Add(this.MIP);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 24);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(888, 199);
            this.pnlTop.TabIndex = 6;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblCurrentTrackLibHeader);
            this.pnlStatus.Controls.Add(this.lblStatusRight);
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 184);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(888, 15);
            this.pnlStatus.TabIndex = 6;
            // 
            // lblCurrentTrackLibHeader
            // 
            this.lblCurrentTrackLibHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentTrackLibHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTrackLibHeader.Location = new System.Drawing.Point(35, 0);
            this.lblCurrentTrackLibHeader.Name = "lblCurrentTrackLibHeader";
            this.lblCurrentTrackLibHeader.Size = new System.Drawing.Size(818, 15);
            this.lblCurrentTrackLibHeader.TabIndex = 2;
            this.lblCurrentTrackLibHeader.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblStatusRight
            // 
            this.lblStatusRight.AutoSize = true;
            this.lblStatusRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStatusRight.Location = new System.Drawing.Point(853, 0);
            this.lblStatusRight.Name = "lblStatusRight";
            this.lblStatusRight.Size = new System.Drawing.Size(35, 13);
            this.lblStatusRight.TabIndex = 1;
            this.lblStatusRight.Text = "label1";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "label1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLoadPlaylist,
            this.libraryManagementToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(888, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // miLoadPlaylist
            // 
            this.miLoadPlaylist.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLoadListFullLibrary});
            this.miLoadPlaylist.Name = "miLoadPlaylist";
            this.miLoadPlaylist.Size = new System.Drawing.Size(85, 20);
            this.miLoadPlaylist.Text = "Load Playlist";
            // 
            // miLoadListFullLibrary
            // 
            this.miLoadListFullLibrary.Name = "miLoadListFullLibrary";
            this.miLoadListFullLibrary.Size = new System.Drawing.Size(140, 22);
            this.miLoadListFullLibrary.Text = "[Full Library]";
            this.miLoadListFullLibrary.Click += new System.EventHandler(this.miLoadPlaylistItem_Click);
            // 
            // libraryManagementToolStripMenuItem
            // 
            this.libraryManagementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddDirToLib,
            this.miImportWiMPLibrary,
            this.playlistsToolStripMenuItem,
            this.miFindDupes});
            this.libraryManagementToolStripMenuItem.Name = "libraryManagementToolStripMenuItem";
            this.libraryManagementToolStripMenuItem.Size = new System.Drawing.Size(129, 20);
            this.libraryManagementToolStripMenuItem.Text = "Library Management";
            // 
            // miAddDirToLib
            // 
            this.miAddDirToLib.Name = "miAddDirToLib";
            this.miAddDirToLib.Size = new System.Drawing.Size(272, 22);
            this.miAddDirToLib.Text = "Add Directory To Library";
            this.miAddDirToLib.Click += new System.EventHandler(this.miAddDirToLib_Click);
            // 
            // miImportWiMPLibrary
            // 
            this.miImportWiMPLibrary.Name = "miImportWiMPLibrary";
            this.miImportWiMPLibrary.Size = new System.Drawing.Size(272, 22);
            this.miImportWiMPLibrary.Text = "Import Windows Media Player Library";
            this.miImportWiMPLibrary.Click += new System.EventHandler(this.miImportWiMPLibrary_Click);
            // 
            // playlistsToolStripMenuItem
            // 
            this.playlistsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPlaylistToolStripMenuItem,
            this.editPlaylistToolStripMenuItem,
            this.miDeletePlaylistRoot});
            this.playlistsToolStripMenuItem.Name = "playlistsToolStripMenuItem";
            this.playlistsToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.playlistsToolStripMenuItem.Text = "Playlists";
            // 
            // addPlaylistToolStripMenuItem
            // 
            this.addPlaylistToolStripMenuItem.Name = "addPlaylistToolStripMenuItem";
            this.addPlaylistToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addPlaylistToolStripMenuItem.Text = "Add Playlist";
            this.addPlaylistToolStripMenuItem.Click += new System.EventHandler(this.addPlaylistToolStripMenuItem_Click);
            // 
            // editPlaylistToolStripMenuItem
            // 
            this.editPlaylistToolStripMenuItem.Name = "editPlaylistToolStripMenuItem";
            this.editPlaylistToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editPlaylistToolStripMenuItem.Text = "Edit Playlist";
            this.editPlaylistToolStripMenuItem.Click += new System.EventHandler(this.editPlaylistToolStripMenuItem_Click);
            // 
            // miDeletePlaylistRoot
            // 
            this.miDeletePlaylistRoot.Name = "miDeletePlaylistRoot";
            this.miDeletePlaylistRoot.Size = new System.Drawing.Size(152, 22);
            this.miDeletePlaylistRoot.Text = "Delete Playlists";
            // 
            // miFindDupes
            // 
            this.miFindDupes.Name = "miFindDupes";
            this.miFindDupes.Size = new System.Drawing.Size(272, 22);
            this.miFindDupes.Text = "Find Duplicates";
            this.miFindDupes.Click += new System.EventHandler(this.findDuplicatesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileSelectorToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.debugToolStripMenuItem.Text = "Debug";
            this.debugToolStripMenuItem.Visible = false;
            // 
            // fileSelectorToolStripMenuItem
            // 
            this.fileSelectorToolStripMenuItem.Name = "fileSelectorToolStripMenuItem";
            this.fileSelectorToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.fileSelectorToolStripMenuItem.Text = "File Selector";
            this.fileSelectorToolStripMenuItem.Click += new System.EventHandler(this.fileSelectorToolStripMenuItem_Click);
            // 
            // lbCloseAfterSong
            // 
            this.lbCloseAfterSong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCloseAfterSong.AutoSize = true;
            this.lbCloseAfterSong.Location = new System.Drawing.Point(787, 5);
            this.lbCloseAfterSong.Name = "lbCloseAfterSong";
            this.lbCloseAfterSong.Size = new System.Drawing.Size(89, 13);
            this.lbCloseAfterSong.TabIndex = 9;
            this.lbCloseAfterSong.TabStop = true;
            this.lbCloseAfterSong.Text = "Close After Track";
            this.lbCloseAfterSong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCloseAfterSong.Visible = false;
            this.lbCloseAfterSong.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbCloseAfterSong_LinkClicked);
            // 
            // lbStopAfterTrack
            // 
            this.lbStopAfterTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStopAfterTrack.AutoSize = true;
            this.lbStopAfterTrack.Location = new System.Drawing.Point(680, 5);
            this.lbStopAfterTrack.Name = "lbStopAfterTrack";
            this.lbStopAfterTrack.Size = new System.Drawing.Size(85, 13);
            this.lbStopAfterTrack.TabIndex = 10;
            this.lbStopAfterTrack.TabStop = true;
            this.lbStopAfterTrack.Text = "Stop After Track";
            this.lbStopAfterTrack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbStopAfterTrack.Visible = false;
            this.lbStopAfterTrack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbStopAfterTrack_LinkClicked);
            // 
            // uC_LibraryLoad1
            // 
            this.uC_LibraryLoad1.CurrentTrackFileName = "";
            this.uC_LibraryLoad1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_LibraryLoad1.DoNotNav = false;
            this.uC_LibraryLoad1.EditorMode = false;
            this.uC_LibraryLoad1.FilterMode = false;
            this.uC_LibraryLoad1.Location = new System.Drawing.Point(0, 223);
            this.uC_LibraryLoad1.Name = "uC_LibraryLoad1";
            this.uC_LibraryLoad1.RequireDoubleClick = false;
            this.uC_LibraryLoad1.Size = new System.Drawing.Size(888, 192);
            this.uC_LibraryLoad1.SortColumn = "";
            this.uC_LibraryLoad1.TabIndex = 7;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(888, 415);
            this.Controls.Add(this.lbStopAfterTrack);
            this.Controls.Add(this.lbCloseAfterSong);
            this.Controls.Add(this.uC_LibraryLoad1);
            this.Controls.Add(this.WiMP);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Lorrano Media Player";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WiMP)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VelveRen.Classes.MediaInfoPanel MIP;
        private AxWMPLib.AxWindowsMediaPlayer WiMP;
        private System.Windows.Forms.Timer tmr;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.FolderBrowserDialog fbdLibrary;
        private Widgets.UC_LibraryLoad uC_LibraryLoad1;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem libraryManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miAddDirToLib;
        private System.Windows.Forms.ToolStripMenuItem miImportWiMPLibrary;
        private System.Windows.Forms.Label lblStatusRight;
        private System.Windows.Forms.ToolStripMenuItem playlistsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editPlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miLoadPlaylist;
        private System.Windows.Forms.ToolStripMenuItem miLoadListFullLibrary;
        private System.Windows.Forms.LinkLabel lbCloseAfterSong;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSelectorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miDeletePlaylistRoot;
        private System.Windows.Forms.LinkLabel lbStopAfterTrack;
        private System.Windows.Forms.Label lblCurrentTrackLibHeader;
        private System.Windows.Forms.ToolStripMenuItem miFindDupes;
    }
}
