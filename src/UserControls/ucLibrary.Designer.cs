namespace uTubeGrabber.UserControls
{
    partial class ucLibrary
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Author", 6, 6);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Category", 4, 4);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Title", 14, 14);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("All Video", 3, 3, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("My PlayLists", 8, 8);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLibrary));
            this.btnCmFolders = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewPlaylist = new DevComponents.DotNetBar.ButtonItem();
            this.btnRenameFolder = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteplayList = new DevComponents.DotNetBar.ButtonItem();
            this.btnPaste = new DevComponents.DotNetBar.ButtonItem();
            this.cmFolders = new DevComponents.DotNetBar.ContextMenuBar();
            this.tvLibrary = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCaption = new DevComponents.DotNetBar.ButtonX();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cmFolders)).BeginInit();
            this.panel2.SuspendLayout();
            this.btnCaption.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCmFolders
            // 
            this.btnCmFolders.AutoExpandOnClick = true;
            this.btnCmFolders.ImagePaddingHorizontal = 8;
            this.btnCmFolders.Name = "btnCmFolders";
            this.btnCmFolders.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewPlaylist,
            this.btnRenameFolder,
            this.btnDeleteplayList,
            this.btnPaste});
            this.btnCmFolders.Text = "buttonItem1";
            this.btnCmFolders.PopupShowing += new System.EventHandler(this.btnCmFolders_PopupShowing);
            // 
            // btnNewPlaylist
            // 
            this.btnNewPlaylist.Image = global::uTubeGrabber.Properties.Resources.plus;
            this.btnNewPlaylist.ImagePaddingHorizontal = 8;
            this.btnNewPlaylist.Name = "btnNewPlaylist";
            this.btnNewPlaylist.Text = "New Playlist";
            this.btnNewPlaylist.Click += new System.EventHandler(this.btnNewPlaylist_Click);
            // 
            // btnRenameFolder
            // 
            this.btnRenameFolder.BeginGroup = true;
            this.btnRenameFolder.ImagePaddingHorizontal = 8;
            this.btnRenameFolder.Name = "btnRenameFolder";
            this.btnRenameFolder.Text = "Rename Folder";
            this.btnRenameFolder.Click += new System.EventHandler(this.btnRenamePlayList_Click);
            // 
            // btnDeleteplayList
            // 
            this.btnDeleteplayList.BeginGroup = true;
            this.btnDeleteplayList.Image = global::uTubeGrabber.Properties.Resources.delete;
            this.btnDeleteplayList.ImagePaddingHorizontal = 8;
            this.btnDeleteplayList.Name = "btnDeleteplayList";
            this.btnDeleteplayList.Text = "Delete PlayList";
            this.btnDeleteplayList.Click += new System.EventHandler(this.btnDeleteplayList_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.BeginGroup = true;
            this.btnPaste.Image = global::uTubeGrabber.Properties.Resources.Paste;
            this.btnPaste.ImagePaddingHorizontal = 8;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Text = "Paste";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // cmFolders
            // 
            this.cmFolders.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.cmFolders.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCmFolders});
            this.cmFolders.Location = new System.Drawing.Point(38, 142);
            this.cmFolders.Name = "cmFolders";
            this.cmFolders.Size = new System.Drawing.Size(104, 25);
            this.cmFolders.Stretch = true;
            this.cmFolders.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmFolders.TabIndex = 28;
            this.cmFolders.TabStop = false;
            this.cmFolders.Text = "contextMenuBar1";
            // 
            // tvLibrary
            // 
            this.tvLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.tvLibrary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmFolders.SetContextMenuEx(this.tvLibrary, this.btnCmFolders);
            this.tvLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLibrary.HideSelection = false;
            this.tvLibrary.ImageIndex = 1;
            this.tvLibrary.ImageList = this.imageList1;
            this.tvLibrary.Location = new System.Drawing.Point(0, 0);
            this.tvLibrary.Name = "tvLibrary";
            treeNode1.ImageIndex = 6;
            treeNode1.Name = "nActors";
            treeNode1.SelectedImageIndex = 6;
            treeNode1.Text = "Author";
            treeNode2.ImageIndex = 4;
            treeNode2.Name = "nCategory";
            treeNode2.SelectedImageIndex = 4;
            treeNode2.Text = "Category";
            treeNode3.ImageIndex = 14;
            treeNode3.Name = "nTitle";
            treeNode3.SelectedImageIndex = 14;
            treeNode3.Text = "Title";
            treeNode4.ImageIndex = 3;
            treeNode4.Name = "nRoot";
            treeNode4.SelectedImageIndex = 3;
            treeNode4.Text = "All Video";
            treeNode5.ImageIndex = 8;
            treeNode5.Name = "nMyPlayLists";
            treeNode5.SelectedImageIndex = 8;
            treeNode5.Text = "My PlayLists";
            this.tvLibrary.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5});
            this.tvLibrary.SelectedImageIndex = 1;
            this.tvLibrary.Size = new System.Drawing.Size(150, 325);
            this.tvLibrary.TabIndex = 9;
            this.tvLibrary.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvLibrary_AfterLabelEdit);
            this.tvLibrary.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvLibrary_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico1.ico");
            this.imageList1.Images.SetKeyName(1, "folder.gif");
            this.imageList1.Images.SetKeyName(2, "video.ico");
            this.imageList1.Images.SetKeyName(3, "db.ico");
            this.imageList1.Images.SetKeyName(4, "Categories.ico");
            this.imageList1.Images.SetKeyName(5, "movie.gif");
            this.imageList1.Images.SetKeyName(6, "user.gif");
            this.imageList1.Images.SetKeyName(7, "Media Clip.ico");
            this.imageList1.Images.SetKeyName(8, "Movie Clip.ico");
            this.imageList1.Images.SetKeyName(9, "media-playlist-repeat.png");
            this.imageList1.Images.SetKeyName(10, "media-playlist-repeat.png");
            this.imageList1.Images.SetKeyName(11, "mp3device.ico");
            this.imageList1.Images.SetKeyName(12, "SendArrow.ico");
            this.imageList1.Images.SetKeyName(13, "UserGroup.ico");
            this.imageList1.Images.SetKeyName(14, "Contact.ico");
            this.imageList1.Images.SetKeyName(15, "InfoTip.ico");
            this.imageList1.Images.SetKeyName(16, "plus.gif");
            this.imageList1.Images.SetKeyName(17, "delete.gif");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmFolders);
            this.panel2.Controls.Add(this.tvLibrary);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 325);
            this.panel2.TabIndex = 14;
            // 
            // btnCaption
            // 
            this.btnCaption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCaption.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCaption.Controls.Add(this.btnRefresh);
            this.btnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCaption.Location = new System.Drawing.Point(0, 0);
            this.btnCaption.Name = "btnCaption";
            this.btnCaption.Size = new System.Drawing.Size(150, 15);
            this.btnCaption.TabIndex = 11;
            this.btnCaption.Text = "Video Library";
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnRefresh.Image = global::uTubeGrabber.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(136, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(14, 15);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 15);
            this.panel1.TabIndex = 13;
            // 
            // ucLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ucLibrary";
            this.Size = new System.Drawing.Size(150, 340);
            ((System.ComponentModel.ISupportInitialize)(this.cmFolders)).EndInit();
            this.panel2.ResumeLayout(false);
            this.btnCaption.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonItem btnCmFolders;
        private DevComponents.DotNetBar.ButtonItem btnNewPlaylist;
        private DevComponents.DotNetBar.ButtonItem btnRenameFolder;
        private DevComponents.DotNetBar.ButtonItem btnDeleteplayList;
        private DevComponents.DotNetBar.ButtonItem btnPaste;
        private DevComponents.DotNetBar.ContextMenuBar cmFolders;
        public System.Windows.Forms.TreeView tvLibrary;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.ButtonX btnCaption;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
    }
}
