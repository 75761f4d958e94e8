using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Calteto.Management
{
    public partial class frmFindDupes : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbDur;
        private System.Windows.Forms.Panel pnlDur;
        private System.Windows.Forms.Panel pnlTrack1;
        private System.Windows.Forms.ListBox lbTrack1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.ListBox lbTrack2;
        private System.Windows.Forms.CheckBox cbShowResolved;
        private AxWMPLib.AxWindowsMediaPlayer WiMP1;
        private AxWMPLib.AxWindowsMediaPlayer WiMP2;
        private System.Windows.Forms.Label lblTrack2;
        private System.Windows.Forms.Label lblTrack1;
        private System.Windows.Forms.LinkLabel linkIgnore;
        private System.Windows.Forms.LinkLabel linkDel2;
        private System.Windows.Forms.LinkLabel linkDel1;

        public static string InfoDirPath()
        {
            string lstrFolder = System.Windows.Forms.Application.ExecutablePath;
            string lstrInfoFolder = Path.GetDirectoryName(lstrFolder);
            lstrInfoFolder = Path.Combine(lstrInfoFolder, "Info", "Duplicates");

            return lstrInfoFolder;
        }

        public static string TartarusDirPath()   // This is where deleted files go, in the Info/Tartarus directory.
        {
            string lstrFolder = System.Windows.Forms.Application.ExecutablePath;
            string lstrInfoFolder = Path.GetDirectoryName(lstrFolder);
            lstrInfoFolder = Path.Combine(lstrInfoFolder, "Info", "Tartarus");

            return lstrInfoFolder;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFindDupes));
            this.lbDur = new System.Windows.Forms.ListBox();
            this.pnlDur = new System.Windows.Forms.Panel();
            this.pnlTrack1 = new System.Windows.Forms.Panel();
            this.lbTrack1 = new System.Windows.Forms.ListBox();
            this.WiMP1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.linkDel2 = new System.Windows.Forms.LinkLabel();
            this.linkDel1 = new System.Windows.Forms.LinkLabel();
            this.linkIgnore = new System.Windows.Forms.LinkLabel();
            this.lblTrack2 = new System.Windows.Forms.Label();
            this.lblTrack1 = new System.Windows.Forms.Label();
            this.lbTrack2 = new System.Windows.Forms.ListBox();
            this.cbShowResolved = new System.Windows.Forms.CheckBox();
            this.WiMP2 = new AxWMPLib.AxWindowsMediaPlayer();
            this.pnlDur.SuspendLayout();
            this.pnlTrack1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WiMP1)).BeginInit();
            this.pnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WiMP2)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDur
            // 
            this.lbDur.FormattingEnabled = true;
            this.lbDur.Location = new System.Drawing.Point(32, 16);
            this.lbDur.Name = "lbDur";
            this.lbDur.Size = new System.Drawing.Size(120, 95);
            this.lbDur.TabIndex = 0;
            this.lbDur.SelectedIndexChanged += new System.EventHandler(this.lbDur_SelectedIndexChanged);
            // 
            // pnlDur
            // 
            this.pnlDur.Controls.Add(this.lbDur);
            this.pnlDur.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDur.Location = new System.Drawing.Point(0, 17);
            this.pnlDur.Name = "pnlDur";
            this.pnlDur.Size = new System.Drawing.Size(116, 321);
            this.pnlDur.TabIndex = 1;
            // 
            // pnlTrack1
            // 
            this.pnlTrack1.Controls.Add(this.lbTrack1);
            this.pnlTrack1.Controls.Add(this.WiMP1);
            this.pnlTrack1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTrack1.Location = new System.Drawing.Point(119, 17);
            this.pnlTrack1.Name = "pnlTrack1";
            this.pnlTrack1.Size = new System.Drawing.Size(346, 237);
            this.pnlTrack1.TabIndex = 2;
            this.pnlTrack1.Resize += new System.EventHandler(this.pnlTrack1_Resize);
            // 
            // lbTrack1
            // 
            this.lbTrack1.FormattingEnabled = true;
            this.lbTrack1.Location = new System.Drawing.Point(32, 16);
            this.lbTrack1.Name = "lbTrack1";
            this.lbTrack1.Size = new System.Drawing.Size(120, 95);
            this.lbTrack1.TabIndex = 0;
            this.lbTrack1.SelectedIndexChanged += new System.EventHandler(this.lbTrack1_SelectedIndexChanged);
            // 
            // WiMP1
            // 
            this.WiMP1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.WiMP1.Enabled = true;
            this.WiMP1.Location = new System.Drawing.Point(0, 191);
            this.WiMP1.Name = "WiMP1";
            this.WiMP1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WiMP1.OcxState")));
            this.WiMP1.Size = new System.Drawing.Size(346, 46);
            this.WiMP1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(116, 17);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 321);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(465, 17);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 237);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.linkDel2);
            this.pnlControl.Controls.Add(this.linkDel1);
            this.pnlControl.Controls.Add(this.linkIgnore);
            this.pnlControl.Controls.Add(this.lblTrack2);
            this.pnlControl.Controls.Add(this.lblTrack1);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControl.Location = new System.Drawing.Point(119, 254);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(717, 84);
            this.pnlControl.TabIndex = 5;
            // 
            // linkDel2
            // 
            this.linkDel2.AutoSize = true;
            this.linkDel2.Location = new System.Drawing.Point(352, 62);
            this.linkDel2.Name = "linkDel2";
            this.linkDel2.Size = new System.Drawing.Size(85, 13);
            this.linkDel2.TabIndex = 4;
            this.linkDel2.TabStop = true;
            this.linkDel2.Text = "Delete Track #2";
            this.linkDel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDel2_LinkClicked);
            // 
            // linkDel1
            // 
            this.linkDel1.AutoSize = true;
            this.linkDel1.Location = new System.Drawing.Point(3, 62);
            this.linkDel1.Name = "linkDel1";
            this.linkDel1.Size = new System.Drawing.Size(85, 13);
            this.linkDel1.TabIndex = 3;
            this.linkDel1.TabStop = true;
            this.linkDel1.Text = "Delete Track #1";
            this.linkDel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDel1_LinkClicked);
            // 
            // linkIgnore
            // 
            this.linkIgnore.AutoSize = true;
            this.linkIgnore.Location = new System.Drawing.Point(3, 39);
            this.linkIgnore.Name = "linkIgnore";
            this.linkIgnore.Size = new System.Drawing.Size(146, 13);
            this.linkIgnore.TabIndex = 2;
            this.linkIgnore.TabStop = true;
            this.linkIgnore.Text = "These are not the same track";
            this.linkIgnore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIgnore_LinkClicked);
            // 
            // lblTrack2
            // 
            this.lblTrack2.AutoSize = true;
            this.lblTrack2.BackColor = System.Drawing.Color.Transparent;
            this.lblTrack2.Location = new System.Drawing.Point(3, 16);
            this.lblTrack2.Name = "lblTrack2";
            this.lblTrack2.Size = new System.Drawing.Size(35, 13);
            this.lblTrack2.TabIndex = 1;
            this.lblTrack2.Text = "label2";
            // 
            // lblTrack1
            // 
            this.lblTrack1.AutoSize = true;
            this.lblTrack1.BackColor = System.Drawing.Color.Transparent;
            this.lblTrack1.Location = new System.Drawing.Point(3, 3);
            this.lblTrack1.Name = "lblTrack1";
            this.lblTrack1.Size = new System.Drawing.Size(35, 13);
            this.lblTrack1.TabIndex = 0;
            this.lblTrack1.Text = "label1";
            // 
            // lbTrack2
            // 
            this.lbTrack2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTrack2.FormattingEnabled = true;
            this.lbTrack2.Location = new System.Drawing.Point(468, 17);
            this.lbTrack2.Name = "lbTrack2";
            this.lbTrack2.Size = new System.Drawing.Size(368, 191);
            this.lbTrack2.TabIndex = 6;
            this.lbTrack2.SelectedIndexChanged += new System.EventHandler(this.lbTrack2_SelectedIndexChanged);
            // 
            // cbShowResolved
            // 
            this.cbShowResolved.AutoSize = true;
            this.cbShowResolved.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowResolved.Location = new System.Drawing.Point(0, 0);
            this.cbShowResolved.Name = "cbShowResolved";
            this.cbShowResolved.Size = new System.Drawing.Size(836, 17);
            this.cbShowResolved.TabIndex = 7;
            this.cbShowResolved.Text = "Show Resolved Items";
            this.cbShowResolved.UseVisualStyleBackColor = true;
            this.cbShowResolved.Visible = false;
            // 
            // WiMP2
            // 
            this.WiMP2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.WiMP2.Enabled = true;
            this.WiMP2.Location = new System.Drawing.Point(468, 208);
            this.WiMP2.Name = "WiMP2";
            this.WiMP2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("WiMP2.OcxState")));
            this.WiMP2.Size = new System.Drawing.Size(368, 46);
            this.WiMP2.TabIndex = 8;
            // 
            // frmFindDupes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 338);
            this.Controls.Add(this.lbTrack2);
            this.Controls.Add(this.WiMP2);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.pnlTrack1);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlDur);
            this.Controls.Add(this.cbShowResolved);
            this.Name = "frmFindDupes";
            this.ShowInTaskbar = false;
            this.Text = "Find Duplicates";
            this.pnlDur.ResumeLayout(false);
            this.pnlTrack1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WiMP1)).EndInit();
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WiMP2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
