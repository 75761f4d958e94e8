namespace VelveRen.Widgets {
    partial class UC_PlaylistEditor {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_PlaylistEditor));
            this.tvPlaylist = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.aNDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nOTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miAlterGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miAlterGroup_AND = new System.Windows.Forms.ToolStripMenuItem();
            this.miAlterGroup_OR = new System.Windows.Forms.ToolStripMenuItem();
            this.miAlterGroup_NOT = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddRule = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddFileLists = new System.Windows.Forms.ToolStripMenuItem();
            this.miBuildNewWrapper = new System.Windows.Forms.ToolStripMenuItem();
            this.miWrapper_AND = new System.Windows.Forms.ToolStripMenuItem();
            this.miWrapper_OR = new System.Windows.Forms.ToolStripMenuItem();
            this.miWrapper_NOT = new System.Windows.Forms.ToolStripMenuItem();
            this.ilTreelist = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlRule = new System.Windows.Forms.Panel();
            this.pnlSearchStringSettings = new System.Windows.Forms.Panel();
            this.rbIncludes = new System.Windows.Forms.RadioButton();
            this.rbEndsWith = new System.Windows.Forms.RadioButton();
            this.rbStartsWith = new System.Windows.Forms.RadioButton();
            this.rbWholeWord = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlKeyValue2 = new System.Windows.Forms.Panel();
            this.ddlKeyValue2 = new System.Windows.Forms.ComboBox();
            this.tbKeyValue2 = new System.Windows.Forms.TextBox();
            this.lblSearchValue2 = new System.Windows.Forms.Label();
            this.pnlKeyValue = new System.Windows.Forms.Panel();
            this.ddlKeyValue = new System.Windows.Forms.ComboBox();
            this.tbKeyValue = new System.Windows.Forms.TextBox();
            this.lblSearchValue1 = new System.Windows.Forms.Label();
            this.pnlRuleType = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRuleType = new System.Windows.Forms.ComboBox();
            this.miDeleteRule = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteSection = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlRule.SuspendLayout();
            this.pnlSearchStringSettings.SuspendLayout();
            this.pnlKeyValue2.SuspendLayout();
            this.pnlKeyValue.SuspendLayout();
            this.pnlRuleType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvPlaylist
            // 
            this.tvPlaylist.AllowDrop = true;
            this.tvPlaylist.ContextMenuStrip = this.contextMenuStrip1;
            this.tvPlaylist.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvPlaylist.HideSelection = false;
            this.tvPlaylist.ImageIndex = 0;
            this.tvPlaylist.ImageList = this.ilTreelist;
            this.tvPlaylist.Location = new System.Drawing.Point(0, 0);
            this.tvPlaylist.Name = "tvPlaylist";
            this.tvPlaylist.SelectedImageIndex = 0;
            this.tvPlaylist.Size = new System.Drawing.Size(244, 249);
            this.tvPlaylist.TabIndex = 0;
            this.tvPlaylist.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvPlaylist_ItemDrag);
            this.tvPlaylist.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPlaylist_AfterSelect);
            this.tvPlaylist.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvPlaylist_NodeMouseClick);
            this.tvPlaylist.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvPlaylist_DragDrop);
            this.tvPlaylist.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvPlaylist_DragEnter);
            this.tvPlaylist.DragOver += new System.Windows.Forms.DragEventHandler(this.tvPlaylist_DragOver);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddGroup,
            this.miAlterGroup,
            this.miAddRule,
            this.miAddFileLists,
            this.miBuildNewWrapper,
            this.miDeleteRule,
            this.miDeleteSection});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(182, 180);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // miAddGroup
            // 
            this.miAddGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aNDToolStripMenuItem,
            this.oRToolStripMenuItem,
            this.nOTToolStripMenuItem});
            this.miAddGroup.Name = "miAddGroup";
            this.miAddGroup.Size = new System.Drawing.Size(181, 22);
            this.miAddGroup.Text = "Add Group";
            // 
            // aNDToolStripMenuItem
            // 
            this.aNDToolStripMenuItem.Name = "aNDToolStripMenuItem";
            this.aNDToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.aNDToolStripMenuItem.Text = "AND";
            this.aNDToolStripMenuItem.Click += new System.EventHandler(this.aNDToolStripMenuItem_Click);
            // 
            // oRToolStripMenuItem
            // 
            this.oRToolStripMenuItem.Name = "oRToolStripMenuItem";
            this.oRToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.oRToolStripMenuItem.Text = "OR";
            this.oRToolStripMenuItem.Click += new System.EventHandler(this.oRToolStripMenuItem_Click);
            // 
            // nOTToolStripMenuItem
            // 
            this.nOTToolStripMenuItem.Name = "nOTToolStripMenuItem";
            this.nOTToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.nOTToolStripMenuItem.Text = "NOT";
            this.nOTToolStripMenuItem.Click += new System.EventHandler(this.nOTToolStripMenuItem_Click);
            // 
            // miAlterGroup
            // 
            this.miAlterGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAlterGroup_AND,
            this.miAlterGroup_OR,
            this.miAlterGroup_NOT});
            this.miAlterGroup.Name = "miAlterGroup";
            this.miAlterGroup.Size = new System.Drawing.Size(181, 22);
            this.miAlterGroup.Text = "Alter Group";
            // 
            // miAlterGroup_AND
            // 
            this.miAlterGroup_AND.Name = "miAlterGroup_AND";
            this.miAlterGroup_AND.Size = new System.Drawing.Size(99, 22);
            this.miAlterGroup_AND.Text = "AND";
            this.miAlterGroup_AND.Click += new System.EventHandler(this.miAlterGroup_AND_Click);
            // 
            // miAlterGroup_OR
            // 
            this.miAlterGroup_OR.Name = "miAlterGroup_OR";
            this.miAlterGroup_OR.Size = new System.Drawing.Size(99, 22);
            this.miAlterGroup_OR.Text = "OR";
            this.miAlterGroup_OR.Click += new System.EventHandler(this.miAlterGroup_OR_Click);
            // 
            // miAlterGroup_NOT
            // 
            this.miAlterGroup_NOT.Name = "miAlterGroup_NOT";
            this.miAlterGroup_NOT.Size = new System.Drawing.Size(99, 22);
            this.miAlterGroup_NOT.Text = "NOT";
            this.miAlterGroup_NOT.Click += new System.EventHandler(this.miAlterGroup_NOT_Click);
            // 
            // miAddRule
            // 
            this.miAddRule.Name = "miAddRule";
            this.miAddRule.Size = new System.Drawing.Size(181, 22);
            this.miAddRule.Text = "Add Rule";
            this.miAddRule.Click += new System.EventHandler(this.miAddRule_Click);
            // 
            // miAddFileLists
            // 
            this.miAddFileLists.Name = "miAddFileLists";
            this.miAddFileLists.Size = new System.Drawing.Size(181, 22);
            this.miAddFileLists.Text = "Add File(s)";
            this.miAddFileLists.Click += new System.EventHandler(this.miAddFileLists_Click);
            // 
            // miBuildNewWrapper
            // 
            this.miBuildNewWrapper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWrapper_AND,
            this.miWrapper_OR,
            this.miWrapper_NOT});
            this.miBuildNewWrapper.Name = "miBuildNewWrapper";
            this.miBuildNewWrapper.Size = new System.Drawing.Size(181, 22);
            this.miBuildNewWrapper.Text = "Build Wrapper Node";
            // 
            // miWrapper_AND
            // 
            this.miWrapper_AND.Name = "miWrapper_AND";
            this.miWrapper_AND.Size = new System.Drawing.Size(99, 22);
            this.miWrapper_AND.Text = "AND";
            this.miWrapper_AND.Click += new System.EventHandler(this.miWrapper_AND_Click);
            // 
            // miWrapper_OR
            // 
            this.miWrapper_OR.Name = "miWrapper_OR";
            this.miWrapper_OR.Size = new System.Drawing.Size(99, 22);
            this.miWrapper_OR.Text = "OR";
            this.miWrapper_OR.Click += new System.EventHandler(this.miWrapper_OR_Click);
            // 
            // miWrapper_NOT
            // 
            this.miWrapper_NOT.Name = "miWrapper_NOT";
            this.miWrapper_NOT.Size = new System.Drawing.Size(99, 22);
            this.miWrapper_NOT.Text = "NOT";
            this.miWrapper_NOT.Click += new System.EventHandler(this.miWrapper_NOT_Click);
            // 
            // ilTreelist
            // 
            this.ilTreelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreelist.ImageStream")));
            this.ilTreelist.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTreelist.Images.SetKeyName(0, "musicnote.png");
            this.ilTreelist.Images.SetKeyName(1, "ampersand_blue.png");
            this.ilTreelist.Images.SetKeyName(2, "orsymbol_blue.png");
            this.ilTreelist.Images.SetKeyName(3, "notsymbol_16px.png");
            this.ilTreelist.Images.SetKeyName(4, "book_16.png");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(244, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 249);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlRule
            // 
            this.pnlRule.Controls.Add(this.pnlSearchStringSettings);
            this.pnlRule.Controls.Add(this.button1);
            this.pnlRule.Controls.Add(this.pnlKeyValue2);
            this.pnlRule.Controls.Add(this.pnlKeyValue);
            this.pnlRule.Controls.Add(this.pnlRuleType);
            this.pnlRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRule.Location = new System.Drawing.Point(247, 0);
            this.pnlRule.Name = "pnlRule";
            this.pnlRule.Size = new System.Drawing.Size(360, 249);
            this.pnlRule.TabIndex = 2;
            // 
            // pnlSearchStringSettings
            // 
            this.pnlSearchStringSettings.Controls.Add(this.rbIncludes);
            this.pnlSearchStringSettings.Controls.Add(this.rbEndsWith);
            this.pnlSearchStringSettings.Controls.Add(this.rbStartsWith);
            this.pnlSearchStringSettings.Controls.Add(this.rbWholeWord);
            this.pnlSearchStringSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearchStringSettings.Location = new System.Drawing.Point(0, 129);
            this.pnlSearchStringSettings.Name = "pnlSearchStringSettings";
            this.pnlSearchStringSettings.Size = new System.Drawing.Size(360, 32);
            this.pnlSearchStringSettings.TabIndex = 6;
            // 
            // rbIncludes
            // 
            this.rbIncludes.AutoSize = true;
            this.rbIncludes.Location = new System.Drawing.Point(260, 6);
            this.rbIncludes.Name = "rbIncludes";
            this.rbIncludes.Size = new System.Drawing.Size(65, 17);
            this.rbIncludes.TabIndex = 3;
            this.rbIncludes.TabStop = true;
            this.rbIncludes.Text = "Includes";
            this.rbIncludes.UseVisualStyleBackColor = true;
            this.rbIncludes.CheckedChanged += new System.EventHandler(this.rbIncludes_CheckedChanged);
            // 
            // rbEndsWith
            // 
            this.rbEndsWith.AutoSize = true;
            this.rbEndsWith.Location = new System.Drawing.Point(180, 6);
            this.rbEndsWith.Name = "rbEndsWith";
            this.rbEndsWith.Size = new System.Drawing.Size(74, 17);
            this.rbEndsWith.TabIndex = 2;
            this.rbEndsWith.TabStop = true;
            this.rbEndsWith.Text = "Ends With";
            this.rbEndsWith.UseVisualStyleBackColor = true;
            this.rbEndsWith.CheckedChanged += new System.EventHandler(this.rbEndsWith_CheckedChanged);
            // 
            // rbStartsWith
            // 
            this.rbStartsWith.AutoSize = true;
            this.rbStartsWith.Location = new System.Drawing.Point(97, 6);
            this.rbStartsWith.Name = "rbStartsWith";
            this.rbStartsWith.Size = new System.Drawing.Size(77, 17);
            this.rbStartsWith.TabIndex = 1;
            this.rbStartsWith.TabStop = true;
            this.rbStartsWith.Text = "Starts With";
            this.rbStartsWith.UseVisualStyleBackColor = true;
            this.rbStartsWith.CheckedChanged += new System.EventHandler(this.rbStartsWith_CheckedChanged);
            // 
            // rbWholeWord
            // 
            this.rbWholeWord.AutoSize = true;
            this.rbWholeWord.Location = new System.Drawing.Point(6, 6);
            this.rbWholeWord.Name = "rbWholeWord";
            this.rbWholeWord.Size = new System.Drawing.Size(85, 17);
            this.rbWholeWord.TabIndex = 0;
            this.rbWholeWord.TabStop = true;
            this.rbWholeWord.Text = "Whole Word";
            this.rbWholeWord.UseVisualStyleBackColor = true;
            this.rbWholeWord.CheckedChanged += new System.EventHandler(this.rbWholeWord_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 168);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnlKeyValue2
            // 
            this.pnlKeyValue2.Controls.Add(this.ddlKeyValue2);
            this.pnlKeyValue2.Controls.Add(this.tbKeyValue2);
            this.pnlKeyValue2.Controls.Add(this.lblSearchValue2);
            this.pnlKeyValue2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKeyValue2.Location = new System.Drawing.Point(0, 86);
            this.pnlKeyValue2.Name = "pnlKeyValue2";
            this.pnlKeyValue2.Size = new System.Drawing.Size(360, 43);
            this.pnlKeyValue2.TabIndex = 5;
            // 
            // ddlKeyValue2
            // 
            this.ddlKeyValue2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlKeyValue2.FormattingEnabled = true;
            this.ddlKeyValue2.Location = new System.Drawing.Point(6, 16);
            this.ddlKeyValue2.Name = "ddlKeyValue2";
            this.ddlKeyValue2.Size = new System.Drawing.Size(351, 21);
            this.ddlKeyValue2.TabIndex = 3;
            this.ddlKeyValue2.TextChanged += new System.EventHandler(this.tbKeyValue2_TextChanged);
            // 
            // tbKeyValue2
            // 
            this.tbKeyValue2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbKeyValue2.Location = new System.Drawing.Point(6, 17);
            this.tbKeyValue2.Name = "tbKeyValue2";
            this.tbKeyValue2.Size = new System.Drawing.Size(351, 20);
            this.tbKeyValue2.TabIndex = 1;
            this.tbKeyValue2.TextChanged += new System.EventHandler(this.tbKeyValue2_TextChanged);
            // 
            // lblSearchValue2
            // 
            this.lblSearchValue2.AutoSize = true;
            this.lblSearchValue2.Location = new System.Drawing.Point(3, 1);
            this.lblSearchValue2.Name = "lblSearchValue2";
            this.lblSearchValue2.Size = new System.Drawing.Size(23, 13);
            this.lblSearchValue2.TabIndex = 0;
            this.lblSearchValue2.Text = "To:";
            // 
            // pnlKeyValue
            // 
            this.pnlKeyValue.Controls.Add(this.ddlKeyValue);
            this.pnlKeyValue.Controls.Add(this.tbKeyValue);
            this.pnlKeyValue.Controls.Add(this.lblSearchValue1);
            this.pnlKeyValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKeyValue.Location = new System.Drawing.Point(0, 43);
            this.pnlKeyValue.Name = "pnlKeyValue";
            this.pnlKeyValue.Size = new System.Drawing.Size(360, 43);
            this.pnlKeyValue.TabIndex = 4;
            // 
            // ddlKeyValue
            // 
            this.ddlKeyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlKeyValue.FormattingEnabled = true;
            this.ddlKeyValue.Location = new System.Drawing.Point(6, 16);
            this.ddlKeyValue.Name = "ddlKeyValue";
            this.ddlKeyValue.Size = new System.Drawing.Size(351, 21);
            this.ddlKeyValue.TabIndex = 2;
            this.ddlKeyValue.TextChanged += new System.EventHandler(this.tbKeyValue_TextChanged);
            // 
            // tbKeyValue
            // 
            this.tbKeyValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbKeyValue.Location = new System.Drawing.Point(6, 17);
            this.tbKeyValue.Name = "tbKeyValue";
            this.tbKeyValue.Size = new System.Drawing.Size(351, 20);
            this.tbKeyValue.TabIndex = 1;
            this.tbKeyValue.TextChanged += new System.EventHandler(this.tbKeyValue_TextChanged);
            // 
            // lblSearchValue1
            // 
            this.lblSearchValue1.AutoSize = true;
            this.lblSearchValue1.Location = new System.Drawing.Point(3, 1);
            this.lblSearchValue1.Name = "lblSearchValue1";
            this.lblSearchValue1.Size = new System.Drawing.Size(74, 13);
            this.lblSearchValue1.TabIndex = 0;
            this.lblSearchValue1.Text = "Search Value:";
            // 
            // pnlRuleType
            // 
            this.pnlRuleType.Controls.Add(this.label1);
            this.pnlRuleType.Controls.Add(this.cbRuleType);
            this.pnlRuleType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRuleType.Location = new System.Drawing.Point(0, 0);
            this.pnlRuleType.Name = "pnlRuleType";
            this.pnlRuleType.Size = new System.Drawing.Size(360, 43);
            this.pnlRuleType.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rule Type:";
            // 
            // cbRuleType
            // 
            this.cbRuleType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRuleType.FormattingEnabled = true;
            this.cbRuleType.Items.AddRange(new object[] {
            "Generic",
            "Artist",
            "Album",
            "Genre",
            "Rating",
            "Duration",
            "Tag"});
            this.cbRuleType.Location = new System.Drawing.Point(6, 17);
            this.cbRuleType.Name = "cbRuleType";
            this.cbRuleType.Size = new System.Drawing.Size(351, 21);
            this.cbRuleType.TabIndex = 1;
            this.cbRuleType.SelectedIndexChanged += new System.EventHandler(this.cbRuleType_SelectedIndexChanged);
            // 
            // miDeleteRule
            // 
            this.miDeleteRule.Name = "miDeleteRule";
            this.miDeleteRule.Size = new System.Drawing.Size(181, 22);
            this.miDeleteRule.Text = "Delete Rule";
            this.miDeleteRule.Click += new System.EventHandler(this.miDeleteRule_Click);
            // 
            // miDeleteSection
            // 
            this.miDeleteSection.Name = "miDeleteSection";
            this.miDeleteSection.Size = new System.Drawing.Size(181, 22);
            this.miDeleteSection.Text = "Delete Group";
            this.miDeleteSection.Click += new System.EventHandler(this.miDeleteSection_Click);
            // 
            // UC_PlaylistEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRule);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tvPlaylist);
            this.Name = "UC_PlaylistEditor";
            this.Size = new System.Drawing.Size(607, 249);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlRule.ResumeLayout(false);
            this.pnlSearchStringSettings.ResumeLayout(false);
            this.pnlSearchStringSettings.PerformLayout();
            this.pnlKeyValue2.ResumeLayout(false);
            this.pnlKeyValue2.PerformLayout();
            this.pnlKeyValue.ResumeLayout(false);
            this.pnlKeyValue.PerformLayout();
            this.pnlRuleType.ResumeLayout(false);
            this.pnlRuleType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvPlaylist;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miAddGroup;
        private System.Windows.Forms.ToolStripMenuItem miAddRule;
        private System.Windows.Forms.ToolStripMenuItem miAddFileLists;
        private System.Windows.Forms.ImageList ilTreelist;
        private System.Windows.Forms.ToolStripMenuItem aNDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nOTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miAlterGroup;
        private System.Windows.Forms.ToolStripMenuItem miAlterGroup_AND;
        private System.Windows.Forms.ToolStripMenuItem miAlterGroup_OR;
        private System.Windows.Forms.ToolStripMenuItem miAlterGroup_NOT;
        private System.Windows.Forms.Panel pnlRule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbRuleType;
        private System.Windows.Forms.Panel pnlKeyValue;
        private System.Windows.Forms.TextBox tbKeyValue;
        private System.Windows.Forms.Label lblSearchValue1;
        private System.Windows.Forms.Panel pnlRuleType;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel pnlKeyValue2;
        private System.Windows.Forms.TextBox tbKeyValue2;
        private System.Windows.Forms.Label lblSearchValue2;
        private System.Windows.Forms.Panel pnlSearchStringSettings;
        private System.Windows.Forms.RadioButton rbIncludes;
        private System.Windows.Forms.RadioButton rbEndsWith;
        private System.Windows.Forms.RadioButton rbStartsWith;
        private System.Windows.Forms.RadioButton rbWholeWord;
        private System.Windows.Forms.ToolStripMenuItem miBuildNewWrapper;
        private System.Windows.Forms.ToolStripMenuItem miWrapper_AND;
        private System.Windows.Forms.ToolStripMenuItem miWrapper_OR;
        private System.Windows.Forms.ToolStripMenuItem miWrapper_NOT;
        private System.Windows.Forms.ComboBox ddlKeyValue2;
        private System.Windows.Forms.ComboBox ddlKeyValue;
        private System.Windows.Forms.ToolStripMenuItem miDeleteRule;
        private System.Windows.Forms.ToolStripMenuItem miDeleteSection;
    }
}
