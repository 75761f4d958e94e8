namespace VelveRen.Classes {
    partial class MediaInfoPanel {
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
            this.lblTrackName = new System.Windows.Forms.Label();
            this.lblArtist = new System.Windows.Forms.Label();
            this.lblAlbum = new System.Windows.Forms.Label();
            this.lblGenre = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblPlayState = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnPlayPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.cbRandom = new System.Windows.Forms.CheckBox();
            this.cbMute = new System.Windows.Forms.CheckBox();
            this.lblRating = new System.Windows.Forms.Label();
            this.ddlRating = new System.Windows.Forms.ComboBox();
            this.lblVolumeTweak = new System.Windows.Forms.Label();
            this.ddlVolumeTweak = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblTrackName
            // 
            this.lblTrackName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackName.Location = new System.Drawing.Point(12, 8);
            this.lblTrackName.Name = "lblTrackName";
            this.lblTrackName.Size = new System.Drawing.Size(570, 26);
            this.lblTrackName.TabIndex = 0;
            // 
            // lblArtist
            // 
            this.lblArtist.Location = new System.Drawing.Point(14, 40);
            this.lblArtist.Name = "lblArtist";
            this.lblArtist.Size = new System.Drawing.Size(570, 18);
            this.lblArtist.TabIndex = 1;
            // 
            // lblAlbum
            // 
            this.lblAlbum.Location = new System.Drawing.Point(14, 60);
            this.lblAlbum.Name = "lblAlbum";
            this.lblAlbum.Size = new System.Drawing.Size(570, 18);
            this.lblAlbum.TabIndex = 2;
            // 
            // lblGenre
            // 
            this.lblGenre.Location = new System.Drawing.Point(14, 80);
            this.lblGenre.Name = "lblGenre";
            this.lblGenre.Size = new System.Drawing.Size(570, 18);
            this.lblGenre.TabIndex = 3;
            // 
            // lblPosition
            // 
            this.lblPosition.Location = new System.Drawing.Point(14, 104);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(200, 18);
            this.lblPosition.TabIndex = 4;
            // 
            // lblPlayState
            // 
            this.lblPlayState.Location = new System.Drawing.Point(220, 104);
            this.lblPlayState.Name = "lblPlayState";
            this.lblPlayState.Size = new System.Drawing.Size(200, 18);
            this.lblPlayState.TabIndex = 5;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(14, 136);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 27);
            this.btnPrevious.TabIndex = 6;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnPlayPause
            // 
            this.btnPlayPause.Location = new System.Drawing.Point(95, 136);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Size = new System.Drawing.Size(75, 27);
            this.btnPlayPause.TabIndex = 7;
            this.btnPlayPause.Text = "Play";
            this.btnPlayPause.UseVisualStyleBackColor = false;
            this.btnPlayPause.Click += new System.EventHandler(this.btnPlayPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(176, 136);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 27);
            this.btnStop.TabIndex = 8;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(257, 136);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 27);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // cbRandom
            // 
            this.cbRandom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRandom.Location = new System.Drawing.Point(620, 10);
            this.cbRandom.Name = "cbRandom";
            this.cbRandom.Size = new System.Drawing.Size(100, 17);
            this.cbRandom.TabIndex = 10;
            this.cbRandom.Text = "Random";
            this.cbRandom.UseVisualStyleBackColor = true;
            // 
            // cbMute
            // 
            this.cbMute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMute.Location = new System.Drawing.Point(620, 34);
            this.cbMute.Name = "cbMute";
            this.cbMute.Size = new System.Drawing.Size(100, 17);
            this.cbMute.TabIndex = 11;
            this.cbMute.Text = "Mute";
            this.cbMute.UseVisualStyleBackColor = true;
            this.cbMute.CheckedChanged += new System.EventHandler(this.cbMute_CheckedChanged);
            // 
            // lblRating
            // 
            this.lblRating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRating.AutoSize = true;
            this.lblRating.Location = new System.Drawing.Point(620, 64);
            this.lblRating.Name = "lblRating";
            this.lblRating.Size = new System.Drawing.Size(45, 13);
            this.lblRating.TabIndex = 12;
            this.lblRating.Text = "Rating:";
            // 
            // ddlRating
            // 
            this.ddlRating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlRating.FormattingEnabled = true;
            this.ddlRating.Items.AddRange(new object[] {
            "Not Rated",
            "1 Star",
            "2 Stars",
            "3 Stars",
            "4 Stars",
            "5 Stars"});
            this.ddlRating.Location = new System.Drawing.Point(690, 60);
            this.ddlRating.Name = "ddlRating";
            this.ddlRating.Size = new System.Drawing.Size(150, 21);
            this.ddlRating.TabIndex = 13;
            this.ddlRating.SelectedIndexChanged += new System.EventHandler(this.ddlRating_SelectedIndexChanged);
            // 
            // lblVolumeTweak
            // 
            this.lblVolumeTweak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVolumeTweak.AutoSize = true;
            this.lblVolumeTweak.Location = new System.Drawing.Point(620, 94);
            this.lblVolumeTweak.Name = "lblVolumeTweak";
            this.lblVolumeTweak.Size = new System.Drawing.Size(45, 13);
            this.lblVolumeTweak.TabIndex = 14;
            this.lblVolumeTweak.Text = "Volume:";
            // 
            // ddlVolumeTweak
            // 
            this.ddlVolumeTweak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlVolumeTweak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlVolumeTweak.FormattingEnabled = true;
            this.ddlVolumeTweak.Location = new System.Drawing.Point(690, 90);
            this.ddlVolumeTweak.Name = "ddlVolumeTweak";
            this.ddlVolumeTweak.Size = new System.Drawing.Size(150, 21);
            this.ddlVolumeTweak.TabIndex = 15;
            this.ddlVolumeTweak.SelectedIndexChanged += new System.EventHandler(this.ddlVolumeTweak_SelectedIndexChanged);
            // 
            // MediaInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ddlVolumeTweak);
            this.Controls.Add(this.lblVolumeTweak);
            this.Controls.Add(this.ddlRating);
            this.Controls.Add(this.lblRating);
            this.Controls.Add(this.cbMute);
            this.Controls.Add(this.cbRandom);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPlayPause);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.lblPlayState);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lblGenre);
            this.Controls.Add(this.lblAlbum);
            this.Controls.Add(this.lblArtist);
            this.Controls.Add(this.lblTrackName);
            this.Name = "MediaInfoPanel";
            this.Size = new System.Drawing.Size(888, 186);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTrackName;
        private System.Windows.Forms.Label lblArtist;
        private System.Windows.Forms.Label lblAlbum;
        private System.Windows.Forms.Label lblGenre;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblPlayState;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnPlayPause;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.CheckBox cbRandom;
        private System.Windows.Forms.CheckBox cbMute;
        private System.Windows.Forms.Label lblRating;
        private System.Windows.Forms.ComboBox ddlRating;
        private System.Windows.Forms.Label lblVolumeTweak;
        private System.Windows.Forms.ComboBox ddlVolumeTweak;
    }
}
