/*
 * Exercises the library tab of the main window: the tree of stored tracks, playlists and their
 * files, the track list, the context and edit menus, the search words kept between runs, and the
 * close prompt. Each test starts from Begin's work folder with a fresh window on the library tab.
 * Tracks are placeholder files registered through Tracks.Add. Tree clicks are simulated by setting
 * the selected node and then calling the node-click handler, since the handlers read the current
 * selection. Some tests clear a static in-memory list, or dispose the window and open another, to
 * check that data comes back from storage.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using uTubeGrabber.Serializer;
using uTubeGrabber.UserControls;
using uTubeGrabber.WorkingClasses;
using Xunit;
using static uTubeGrabber.Tests.TestSupport;

namespace uTubeGrabber.Tests
{
    public class LibraryTests
    {
        readonly string _work;
        readonly frmCentre _form;
        readonly ListView _tracks;
        readonly TreeView _tree;

        public LibraryTests()
        {
            _work = Begin();
            _form = OpenMainWindow();
            _tracks = Get<ListView>(_form, "lvwTracks");
            _tree = Get<ucLibrary>(_form, "ucLibrary1").tvLibrary;
            Get<DevComponents.DotNetBar.TabControl>(_form, "tabControl1").SelectedTab = Get<DevComponents.DotNetBar.TabItem>(_form, "tiLibrary");
        }

        string AddTrack(string title, string author, string category)
        {
            string file = Path.Combine(_work, title + ".mpg");
            // The track and its thumbnail are small text files; the tests only look at whether the
            // files exist and at what the library lists.
            File.WriteAllText(file, "video");
            File.WriteAllText(file + ".jpg", "thumbnail");
            Tracks.Add(title, "4", category, author, "", file + ".jpg", file, "");
            return file;
        }

        void Click(TreeNode node)
        {
            // The selection is set first because the handler works from the tree's selected node
            // rather than from its argument alone.
            _tree.SelectedNode = node;
            Call(_form, "ucLibrary1_NodeClickEvent", node);
        }

        void Select(string title)
        {
            _tracks.SelectedItems.Clear();
            _tracks.Items.Cast<ListViewItem>().First(i => i.Text == title).Selected = true;
        }

        /// <summary>
        /// Types the name into the tree's label editor and ends the edit, as the user does.
        /// </summary>
        TreeNode TypeLabel(TreeNode node, string name)
        {
            // During a label edit the tree hosts one TextBox; Single fails if no edit has begun,
            // so a rename that never started edit mode is caught.
            _tree.Controls.OfType<TextBox>().Single().Text = name;
            // EndEdit with false commits the typed text, which raises the tree's after-edit
            // handling as a user's Enter would.
            node.EndEdit(false);
            return node;
        }

        TreeNode NewPlaylist(string name)
        {
            // The second root node holds the playlists, so clicking it first makes the new
            // playlist land under it.
            Click(_tree.Nodes[1]);
            Call(Get<ucLibrary>(_form, "ucLibrary1"), "btnNewPlaylist_Click", null, null);
            return TypeLabel(_tree.SelectedNode, name);
        }

        static string[] Titles(List<TrackInfo> tracks)
        {
            return tracks.Select(t => t._title).ToArray();
        }

        [Fact]
        public void TreeBranchesListTheStoredTracksAndRefreshRebuildsIt()
        {
            Click(_tree.Nodes[0]);
            Assert.Empty(_tracks.Items);

            AddTrack("Rally", "motorhead", "Cars & Vehicles");
            AddTrack("Cat", "kitty", "Pets & Animals");
            AddTrack("Truck", "motorhead", "Cars & Vehicles");
            Call(Get<ucLibrary>(_form, "ucLibrary1"), "btnRefresh_Click", null, null);

            TreeNode all = _tree.Nodes[0];
            // Authors and categories are listed in the order first seen, and a repeated author or
            // category gives one node.
            Assert.Equal(new[] { "motorhead", "kitty" }, all.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Cars & Vehicles", "Pets & Animals" }, all.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The third branch holds one node per track, in the order added, which the click on
            // its third node below relies on.
            Assert.Equal(3, all.Nodes[2].Nodes.Count);

            Click(all);
            Assert.Equal(3, _tracks.Items.Count);
            Click(all.Nodes[0].Nodes[0]);
            Assert.Equal(new[] { "Rally", "Truck" }, _tracks.Items.Cast<ListViewItem>().Select(i => i.Text));
            Click(all.Nodes[1].Nodes[1]);
            Assert.Equal(new[] { "Cat" }, _tracks.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The third node of the third branch is Truck, the third track added.
            Click(all.Nodes[2].Nodes[2]);
            Assert.Equal(new[] { "Truck" }, _tracks.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void PlaylistsAreMadeFilledRenamedEmptiedAndDeleted()
        {
            AddTrack("Rally", "motorhead", "Cars & Vehicles");
            AddTrack("Cat", "kitty", "Pets & Animals");
            PlayList.Add("Old");
            // After the memory is cleared, Old appears in the list below only if playlists are
            // read back from storage.
            PlayList._myPlayLists = new List<PlayListInfo>();   // a restart empties the memory
            TreeNode road = NewPlaylist("Road");
            Assert.Equal(new[] { "Old", "Road" }, PlayList.GetPlayLists().Select(p => p._title));
            // Label editing must be switched off again once the new name is committed.
            Assert.False(_tree.LabelEdit);

            // Copy from All Video, paste into the playlist: a missing playlist file is an empty list.
            Click(_tree.Nodes[0]);
            Select("Rally");
            Call(_form, "copyToolStripMenuItem_Click", null, null);
            Click(road);
            Assert.Empty(_tracks.Items);
            Call(_form, "pasteToolStripMenuItem_Click", null, null);
            // The playlist is stored as a file named after it in the PlayLists folder under the
            // program's start-up path.
            string file = Path.Combine(Application.StartupPath, "PlayLists", "Road.8pl");
            Assert.Equal(new[] { "Rally" }, Titles(Serializer.Serializer.DeSerializePlayListTracksObject(file).PlayListTracks));

            // Rename the track in the playlist, then the playlist, then cut the track out of it.
            Select("Rally");
            // The handler is given the new label directly, so the stored playlist is checked
            // before the list item changes.
            Call(_form, "lvwTracks_AfterLabelEdit", _tracks, new LabelEditEventArgs(0, "Rally 2008"));
            _tracks.Items[0].Text = "Rally 2008";   // the list view takes the label after the event
            Assert.Equal(new[] { "Rally 2008" }, Titles(PlayListTracks.GetPlayListTracks("Road")));
            Call(Get<ucLibrary>(_form, "ucLibrary1"), "btnRenamePlayList_Click", null, null);
            TypeLabel(road, "Trip");
            Assert.Equal(new[] { "Old", "Trip" }, PlayList.GetPlayLists().Select(p => p._title));
            // A name already taken is refused and the playlist keeps its own.
            Call(Get<ucLibrary>(_form, "ucLibrary1"), "btnRenamePlayList_Click", null, null);
            // The duplicate name must raise exactly one message box, and the checks after it
            // confirm the node keeps its text and parent and the stored names are unchanged.
            Assert.Single(AnswerBoxes(() => TypeLabel(road, "Old")));
            Assert.Equal("Trip", road.Text);
            Assert.Same(_tree.Nodes[1], road.Parent);
            Assert.Equal(new[] { "Old", "Trip" }, PlayList.GetPlayLists().Select(p => p._title));
            Click(road);
            Assert.Equal(new[] { "Rally 2008" }, _tracks.Items.Cast<ListViewItem>().Select(i => i.Text));
            Select("Rally 2008");
            Call(_form, "cutToolStripMenuItem_Click", null, null);
            Assert.Empty(PlayListTracks.GetPlayListTracks("Trip"));
            Assert.Empty(_tracks.Items);

            Click(road);
            // Deleting asks for confirmation once; answering Yes must remove both the stored
            // playlist and its tree node.
            List<string> boxes = AnswerBoxes(() => Call(Get<ucLibrary>(_form, "ucLibrary1"), "btnDeleteplayList_Click", null, null), DialogResult.Yes);
            Assert.Single(boxes);
            Assert.Equal(new[] { "Old" }, PlayList.GetPlayLists().Select(p => p._title));
            Assert.DoesNotContain(_tree.Nodes[1].Nodes.Cast<TreeNode>(), n => n.Text == "Trip");
        }

        [Fact]
        public void PlaylistTracksComeBackAfterARestart()
        {
            AddTrack("Cat", "kitty", "Pets & Animals");
            TreeNode pets = NewPlaylist("Pets");
            Click(_tree.Nodes[0]);
            Select("Cat");
            Call(_form, "btnCopyTrack_Click", null, null);
            Click(pets);
            Call(_form, "btnPaste_Click", null, null);
            // Disposing the first window leaves only what was written to storage for the second
            // one to read.
            _form.Dispose();

            frmCentre again = OpenMainWindow();
            TreeView tree = Get<ucLibrary>(again, "ucLibrary1").tvLibrary;
            TreeNode node = tree.Nodes[1].Nodes.Cast<TreeNode>().Single(n => n.Text == "Pets");
            tree.SelectedNode = node;
            Call(again, "ucLibrary1_NodeClickEvent", node);
            Assert.Equal(new[] { "Cat" }, Get<ListView>(again, "lvwTracks").Items.Cast<ListViewItem>().Select(i => i.Text));
            again.Dispose();
        }

        [Fact]
        public void RemoveFromLibraryDeletesTrackFileThumbnailAndPlaylistEntries()
        {
            string cat = AddTrack("Cat", "kitty", "Pets & Animals");
            AddTrack("Rally", "motorhead", "Cars & Vehicles");
            Click(_tree.Nodes[0]);
            Select("Cat");
            Call(_form, "btnRemoveFromLibrary_Click", null, null);
            Assert.Equal(new[] { "Rally" }, Titles(Tracks.GetTracks()));
            // Removing from the library deletes the track's file and its thumbnail, not only its
            // entry.
            Assert.False(File.Exists(cat));
            Assert.False(File.Exists(cat + ".jpg"));

            TreeNode a = NewPlaylist("A");
            TreeNode b = NewPlaylist("B");
            foreach (TreeNode node in new[] { a, b })
            {
                Click(_tree.Nodes[0]);
                Select("Rally");
                Call(_form, "btnCopyTrack_Click", null, null);
                Click(node);
                Call(_form, "btnPaste_Click", null, null);
            }
            Click(_tree.Nodes[0]);
            Select("Rally");
            Call(_form, "btnRemoveFromLibrary_Click", null, null);
            // The same removal must also take the track out of every playlist holding it, here A
            // and B.
            Assert.Empty(Tracks.GetTracks());
            Assert.Empty(PlayListTracks.GetPlayListTracks("A"));
            Assert.Empty(PlayListTracks.GetPlayListTracks("B"));
        }

        [Fact]
        public void SearchWordsAreOfferedAgainAfterARestart()
        {
            AutoComplete.Add("cats");
            // With the memory cleared, cats is offered only if it was stored, and cars must not
            // overwrite it.
            AutoComplete._autoCompleteInfo = new List<AutoCompleteInfo>();   // a restart empties the memory
            AutoComplete.Add("cars");
            frmCentre again = OpenMainWindow();
            AutoCompleteStringCollection offered = Get<TextBox>(again, "txtSearch").AutoCompleteCustomSource;
            // Both words appear, in the order they were added.
            Assert.Equal(new[] { "cats", "cars" }, offered.Cast<string>());
            again.Dispose();
        }

        [Fact]
        public void PlaySwitchesToThePlayerOnTheTrack()
        {
            string cat = AddTrack("Cat", "kitty", "Pets & Animals");
            Click(_tree.Nodes[0]);
            Select("Cat");
            Call(_form, "btnPlay_Click", null, null);
            Assert.Same(Get<object>(_form, "tiPlayer"), Get<DevComponents.DotNetBar.TabControl>(_form, "tabControl1").SelectedTab);
            AxWMPLib.AxWindowsMediaPlayer player = Get<AxWMPLib.AxWindowsMediaPlayer>(_form, "axWindowsMediaPlayer1");
            Assert.Equal(cat, player.URL);
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);
        }

        [Fact]
        public void ClosingAsksFirstAndNoKeepsTheWindow()
        {
            // Answering No must cancel the close, so the window stays visible and undisposed.
            var boxes = AnswerBoxes(() => _form.Close(), DialogResult.No);
            Assert.Equal(new[] { "Are you sure you want to exit?" }, boxes);
            Assert.False(_form.IsDisposed);
            Assert.True(_form.Visible);
        }

        [Fact]
        public void TrackMenuOffersWhatTheSelectedNodeAllows()
        {
            AddTrack("Cat", "kitty", "Pets & Animals");
            DevComponents.DotNetBar.ButtonItem copy = Get<DevComponents.DotNetBar.ButtonItem>(_form, "btnCopyTrack");
            DevComponents.DotNetBar.ButtonItem remove = Get<DevComponents.DotNetBar.ButtonItem>(_form, "btnRemoveFromLibrary");
            Click(_tree.Nodes[0]);
            Select("Cat");
            Call(_form, "ContextMenuLibrary_PopupShowing", null, null);
            Assert.True(copy.Enabled && remove.Enabled);

            Call(_form, "btnCopyTrack_Click", null, null);
            TreeNode pets = NewPlaylist("Pets");
            Click(pets);
            Call(_form, "btnPaste_Click", null, null);
            Select("Cat");
            Call(_form, "ContextMenuLibrary_PopupShowing", null, null);
            // In a playlist, copying stays enabled, removing from the library is disabled, and
            // removing from the playlist is enabled instead.
            Assert.True(copy.Enabled);
            Assert.False(remove.Enabled);
            Assert.True(Get<DevComponents.DotNetBar.ButtonItem>(_form, "btnRemoveFromPlayList").Enabled);
            Call(_form, "btnRemoveFromPlayList_Click", null, null);
            Assert.Empty(PlayListTracks.GetPlayListTracks("Pets"));
        }

        [Fact]
        public void EditMenuSelectsAllTracks()
        {
            AddTrack("Rally", "motorhead", "Cars & Vehicles");
            AddTrack("Cat", "kitty", "Pets & Animals");
            Click(_tree.Nodes[0]);
            Call(_form, "selectAllToolStripMenuItem_Click", null, null);
            Assert.Equal(2, _tracks.SelectedItems.Count);
        }
    }
}
