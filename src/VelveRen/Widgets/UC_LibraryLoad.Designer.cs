namespace VelveRen.Widgets {
    partial class UC_LibraryLoad {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lvTracks = new System.Windows.Forms.ListView();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chArtist = new System.Windows.Forms.ColumnHeader();
            this.chAlbum = new System.Windows.Forms.ColumnHeader();
            this.chGenre = new System.Windows.Forms.ColumnHeader();
            this.chDuration = new System.Windows.Forms.ColumnHeader();
            this.chRating = new System.Windows.Forms.ColumnHeader();
            this.chFilePath = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvTracks
            // 
            this.lvTracks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTitle,
            this.chArtist,
            this.chAlbum,
            this.chGenre,
            this.chDuration,
            this.chRating,
            this.chFilePath});
            this.lvTracks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTracks.FullRowSelect = true;
            this.lvTracks.HideSelection = false;
            this.lvTracks.Location = new System.Drawing.Point(0, 0);
            this.lvTracks.MultiSelect = false;
            this.lvTracks.Name = "lvTracks";
            this.lvTracks.Size = new System.Drawing.Size(888, 192);
            this.lvTracks.TabIndex = 0;
            this.lvTracks.UseCompatibleStateImageBehavior = false;
            this.lvTracks.View = System.Windows.Forms.View.Details;
            this.lvTracks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvTracks_ColumnClick);
            this.lvTracks.ItemActivate += new System.EventHandler(this.lvTracks_ItemActivate);
            this.lvTracks.SelectedIndexChanged += new System.EventHandler(this.lvTracks_SelectedIndexChanged);
            // 
            // chTitle
            // 
            this.chTitle.Text = "Title";
            this.chTitle.Width = 180;
            // 
            // chArtist
            // 
            this.chArtist.Text = "Artist";
            this.chArtist.Width = 130;
            // 
            // chAlbum
            // 
            this.chAlbum.Text = "Album";
            this.chAlbum.Width = 130;
            // 
            // chGenre
            // 
            this.chGenre.Text = "Genre";
            this.chGenre.Width = 80;
            // 
            // chDuration
            // 
            this.chDuration.Text = "Duration";
            // 
            // chRating
            // 
            this.chRating.Text = "Rating";
            // 
            // chFilePath
            // 
            this.chFilePath.Text = "File Path";
            this.chFilePath.Width = 240;
            // 
            // UC_LibraryLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvTracks);
            this.Name = "UC_LibraryLoad";
            this.Size = new System.Drawing.Size(888, 192);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvTracks;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chArtist;
        private System.Windows.Forms.ColumnHeader chAlbum;
        private System.Windows.Forms.ColumnHeader chGenre;
        private System.Windows.Forms.ColumnHeader chDuration;
        private System.Windows.Forms.ColumnHeader chRating;
        private System.Windows.Forms.ColumnHeader chFilePath;
    }
}
