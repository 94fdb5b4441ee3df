/*
 * Shows the video library as a tree. The first root holds Author, Category and Title branches
 * filled from the library, and the second root holds one child per playlist title from the index
 * file. Rename and New Playlist turn on label editing, and tvLibrary_AfterLabelEdit finishes the
 * work according to the code left in _mode. Clicks, pastes and changes are passed on through
 * NodeClickEvent, PasteClickEvent and RetainStateEvent. These events are raised directly, so
 * handlers must be attached before the user can trigger them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace uTubeGrabber.UserControls
{
    public partial class ucLibrary : UserControl
    {
        # region Fields

        /// <summary>
        /// Holds "R" after Rename and "N" after New Playlist; tvLibrary_AfterLabelEdit branches on
        /// it, and the starting value matches neither code.
        /// </summary>
        String _mode = "Rename";
        # endregion

        # region Constructor

        // Constructor
        public ucLibrary()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it clears and fills the designer's nodes by
            // index.
            InitLibrary();
        }
        # endregion

        # region Public methods

        // Set language-dependend strings
        public void SetLanguage()
        {
            // Relies on the designer layout: Nodes[0] with Author, Category and Title at child
            // indexes 0, 1 and 2, and Nodes[1] for playlists. The My PlayLists text set here is
            // what btnCmFolders_PopupShowing compares against.
            btnCaption.Text = WorkingClasses.General.ReadResourceValue("VideoLibrary");
            tvLibrary.Nodes[0].Text = WorkingClasses.General.ReadResourceValue("AllVideo");
            tvLibrary.Nodes[0].Nodes[0].Text = WorkingClasses.General.ReadResourceValue("Author");
            tvLibrary.Nodes[0].Nodes[1].Text = WorkingClasses.General.ReadResourceValue("Category");
            tvLibrary.Nodes[0].Nodes[2].Text = WorkingClasses.General.ReadResourceValue("Title");
            tvLibrary.Nodes[1].Text = WorkingClasses.General.ReadResourceValue("MyPlayLists");

            btnNewPlaylist.Text = WorkingClasses.General.ReadResourceValue("NewPlaylist");
            btnRenameFolder.Text = WorkingClasses.General.ReadResourceValue("RenameFolder");
            btnDeleteplayList.Text = WorkingClasses.General.ReadResourceValue("DeleteplayList");
            btnPaste.Text = WorkingClasses.General.ReadResourceValue("Paste");
        }

        // initialize Library
        public void InitLibrary()
        {
            // Any failure while rebuilding goes to the shared error handler with its code, and the
            // tree can then be left partly filled.
            try
            {
                // Reset Library
                tvLibrary.Nodes[0].Nodes[0].Nodes.Clear();
                tvLibrary.Nodes[0].Nodes[1].Nodes.Clear();
                tvLibrary.Nodes[0].Nodes[2].Nodes.Clear();
                tvLibrary.Nodes[1].Nodes.Clear();

                // Set Library
                WorkingClasses.Library.DetermineCategories(tvLibrary.Nodes[0].Nodes[1]);
                WorkingClasses.Library.DetermineAuthors(tvLibrary.Nodes[0].Nodes[0]);
                WorkingClasses.Library.DetermineTitles(tvLibrary.Nodes[0].Nodes[2]);

                // GetPlayLists gives null when no index could be read, and the playlist branch
                // then stays empty.
                List<Serializer.PlayListInfo> _pl = WorkingClasses.PlayList.GetPlayLists();
                if (_pl != null)
                {
                    foreach (Serializer.PlayListInfo item in _pl)
                    {
                        // Only titles go into the tree; the node text is later used as the
                        // playlist key by LoadPlayList, Delete and the rename code.
                        tvLibrary.Nodes[1].Nodes.Add(item._title);
                    }
                }
            }
            catch (Exception ex)
            {
                WorkingClasses.General.ErrorHandler(ex, "Code #101");
            }
        }
        # endregion

        # region Private Methods
      

        private void btnRenamePlayList_Click(object sender, EventArgs e)
        {
            // Works on whichever node is selected; btnCmFolders_PopupShowing enables this item
            // only for children of My PlayLists.
            _mode = "R";
            tvLibrary.LabelEdit = true;
            tvLibrary.SelectedNode.BeginEdit();
            RetainStateEvent();
        }

        private void btnNewPlaylist_Click(object sender, EventArgs e)
        {
            TreeNode _tn = new TreeNode();
            _mode = "N";
            // The default name can clash with an existing playlist; AfterLabelEdit then shows the
            // duplicate message and removes the node.
            _tn.Text = WorkingClasses.General.ReadResourceValue("NewFolder");
            _tn.ImageIndex = 1;
            // Playlists are stored flat, so the node goes under My PlayLists even when a playlist
            // is selected.
            tvLibrary.Nodes[1].Nodes.Add(_tn);
            // Switched on before BeginEdit, because the tree starts an edit only while LabelEdit
            // is true.
            tvLibrary.LabelEdit = true;
            tvLibrary.SelectedNode = _tn;
            _tn.EnsureVisible();
            _tn.BeginEdit();
        }

        private void btnDeleteplayList_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(WorkingClasses.General.ReadResourceValue("AreYouSureYouWantToDeleteThisFolderAndItsContents"), WorkingClasses.General.ReadResourceValue("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    // PlayList.Delete removes the index entry first, so the node stays in the tree
                    // if the file update throws.
                    WorkingClasses.PlayList.Delete(tvLibrary.SelectedNode.Text);
                    tvLibrary.SelectedNode.Remove();
                }

            }
            catch (Exception ex)
            {
                WorkingClasses.General.ErrorHandler(ex, "Code #102");
            }
            // Raised even when the user answers No or the delete fails.
            RetainStateEvent();
        }



        # endregion

        #region RetainState

        public delegate void RetainStateEventHandler();

        public event RetainStateEventHandler RetainStateEvent;

        #endregion

        /// <summary>
        /// Worked example for renaming "Rock" to "Jazz": Add("Jazz") puts Jazz in the index, Rock's
        /// tracks are saved under Jazz, and Delete("Rock") drops the old entry, leaving Jazz only.
        /// If Jazz already exists, Add returns false and CancelEdit keeps the node as Rock.
        /// </summary>
        private void tvLibrary_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Edits start only from Rename and New Playlist, which turn LabelEdit on again.
                tvLibrary.LabelEdit = false;
                // e.Label is null when the user ends the edit without changing the text or presses
                // Escape.
                if (e.Label == null && e.Node.Text == null)
                    return;

                if (_mode == "R")
                {
                    if ((e.Label == null) || (e.Label.Trim() == ""))
                    {
                        e.CancelEdit = true;
                    }
                    else
                    {
                        // Add returns false for a title already in the index file, and saves
                        // the index file on success.
                        if (WorkingClasses.PlayList.Add(e.Label) == false)
                        {
                            MessageBox.Show(WorkingClasses.General.ReadResourceValue("PlayListAlreayExists"));
                            // The playlist keeps its old name.
                            e.CancelEdit = true;
                        }
                        else
                        {
                            // The node still has its old name here: its tracks move to the new one.
                            WorkingClasses.PlayListTracks.InitPlayListTracks(e.Node.Text);
                            WorkingClasses.PlayListTracks.SaveObject(e.Label);
                            // The old entry is dropped last, after the new title is in the index
                            // and the tracks have been saved under it.
                            WorkingClasses.PlayList.Delete(e.Node.Text);
                        }
                    }
                }
                else if (_mode == "N")
                {
                    // A new node without text is removed, and nothing is added to the index.
                    if (e.Node.Text == null)
                    {
                        tvLibrary.Nodes.Remove(e.Node);
                    }
                    else
                    {
                        // The typed name is in Label; the node takes it only after this event.
                        if (WorkingClasses.PlayList.Add(e.Label ?? e.Node.Text) == false)
                        {
                            MessageBox.Show(WorkingClasses.General.ReadResourceValue("PlayListAlreayExists"));
                            tvLibrary.Nodes.Remove(e.Node);
                        }

                    }
                }
                else
                {
                    // Reached only when _mode holds neither code, as it does at its starting
                    // value; the result of Add is not checked here.
                    WorkingClasses.PlayList.Add(e.Label);
                }
                // Raised after every branch, including cancelled edits, but skipped when an
                // exception is caught below.
                RetainStateEvent();
            }
            catch (Exception exce)
            {
                // Errors here show the full exception text instead of going through the shared
                // error handler.
                MessageBox.Show(exce.ToString());
            }

        }
        #region NodeClickEvent

        public delegate void NodeClickEventHandler(TreeNode node);

        public event NodeClickEventHandler NodeClickEvent;

        #endregion

        private void tvLibrary_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting the clicked node first means a right-click also sets the node that the
            // context menu and its handlers act on.
            tvLibrary.SelectedNode = e.Node;
            NodeClickEvent(e.Node);
            RetainStateEvent();
        }



        // Set Selection to to Root
        public void FirstClick()
        {
            // Selects the All Video root and raises the same events as a user click on it.
            tvLibrary.SelectedNode = tvLibrary.Nodes[0];
            NodeClickEvent(tvLibrary.SelectedNode);
            RetainStateEvent();
        }

        //Enable or disable the paste button of the context menu
        public void TogglePasteButton(bool _enable)
        {
            // Only this method changes the paste item; btnCmFolders_PopupShowing leaves it as it
            // was set.
            btnPaste.Enabled = _enable;
        }

        //Decide on Rename, Delete, New for my playlists content menu on right click
        private void btnCmFolders_PopupShowing(object sender, EventArgs e)
        {
            // With no node selected, the exception is caught and the three buttons are disabled.
            try
            {
                // Compares node text with the resource value, so the checks match only while the
                // tree shows the texts set by SetLanguage. The My PlayLists root allows only New
                // Playlist, a playlist under it allows all three items, and every other node
                // allows none.
                if (tvLibrary.SelectedNode.Text == WorkingClasses.General.ReadResourceValue("MyPlayLists"))
                {
                    btnRenameFolder.Enabled = false;
                    btnDeleteplayList.Enabled = false;
                    btnNewPlaylist.Enabled = true;
                }
                else if (tvLibrary.SelectedNode.Parent != null)
                {
                    if (tvLibrary.SelectedNode.Parent.Text == WorkingClasses.General.ReadResourceValue("MyPlayLists"))
                    {
                        btnRenameFolder.Enabled = true;
                        btnDeleteplayList.Enabled = true;
                        btnNewPlaylist.Enabled = true;
                    }
                    else
                    {
                        btnRenameFolder.Enabled = false;
                        btnDeleteplayList.Enabled = false;
                        btnNewPlaylist.Enabled = false;
                    }
                }
                else
                {
                    btnRenameFolder.Enabled = false;
                    btnDeleteplayList.Enabled = false;
                    btnNewPlaylist.Enabled = false;
                }
            }
            catch
            {
                btnRenameFolder.Enabled = false;
                btnDeleteplayList.Enabled = false;
                btnNewPlaylist.Enabled = false;
            }
        }

        #region PasteClickEvent

        public delegate void PasteClickEventHandler(TreeNode node);

        public event PasteClickEventHandler PasteClickEvent;

        #endregion

        private void btnPaste_Click(object sender, EventArgs e)
        {
            PasteClickEvent(tvLibrary.SelectedNode);
            RetainStateEvent();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            InitLibrary();
        }
    }
}
