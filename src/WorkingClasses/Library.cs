/*
 * Builds the library's browsing views from the saved track index: child tree nodes for each
 * distinct category, author or title, and a list view filled with the tracks that match a selected
 * node, or with every track. Each method fetches the index again through Tracks.GetTracks rather
 * than keeping its own copy, so the views show what was last saved to LibraryIndex.txt. Adding and
 * deleting go straight to Tracks, which changes its in-memory list and saves it at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using uTubeGrabber.Serializer;

namespace uTubeGrabber.WorkingClasses
{
    /// <summary>
    /// Holds only static members, so it is used without an instance.
    /// </summary>
    public class Library
    {
        #region Fields
       private static List<TrackInfo> _LibraryTracks = new List<TrackInfo>();
        #endregion

        #region Methods

        /// <summary>
        /// Populates the categories into a tree
        /// </summary>
        /// <param name="_node">The Tree node to add the categories</param>
        public static void DetermineCategories(TreeNode _node)
        {
            // ArrayList.Contains compares with Equals, so categories are deduplicated by exact,
            // case-sensitive match and kept in first-seen order; categories Music, News, Music
            // give two child nodes, Music then News.
            ArrayList categoryList = new ArrayList();
            // Existing children are removed first, so repeated calls replace the list rather than
            // append to it, and an unreadable index leaves the node empty.
            _node.Nodes.Clear();
            // The index file is read anew on each call instead of using Tracks._myTracks, so a
            // track shows up here only after Tracks has saved it.
            List<TrackInfo> _tracks = Tracks.GetTracks();
            if (_tracks != null)
            {
                foreach (TrackInfo _LibraryTrack in _tracks)
                {
                    if (!categoryList.Contains(_LibraryTrack._mediacategory))
                    {
                        categoryList.Add(_LibraryTrack._mediacategory);
                    }
                }
                for (int index = 0; index < categoryList.Count; index++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = categoryList[index].ToString();
                    // Every child node gets the same image index for both its normal and selected
                    // state, taken from the tree's ImageList.
                    tn.ImageIndex = 9;
                    tn.SelectedImageIndex = 9;
                    _node.Nodes.Add(tn);
                }
            }
        }

        
        /// <summary>
        /// Adds a track to the library under the given playlist
        /// </summary>
        /// <param name="_author">Author/uploader</param>
        /// <param name="_outFile">location</param>
        /// <param name="_category">Category</param>
        /// <param name="_duration">Seconds it runs for</param>
        /// <param name="_imageLocation">thumbnail</param>
        /// <param name="_title">Title</param>
        /// <param name="_content">External media description</param>
        public static void SaveTrackToPlayList(string _author, string _outFile, string _category, string _duration, string _imageLocation, string _title, string _content, string _playList)
        {
            // The argument order differs from this method's own: _duration goes to the seconds
            // parameter, _imageLocation to thumbnail and _outFile to location, and Tracks.Add
            // saves the whole index right away.
            Tracks.Add(_title, _duration, _category, _author, _content, _imageLocation, _outFile, _playList);
        }


        /// <summary>
        /// Tracks.Delete removes the first track whose title and URL both match, then saves the
        /// index.
        /// </summary>
        private static void DeleteTrackFromPlayList(TrackInfo _trackInfo)
        {
            Tracks.Delete(_trackInfo);
        }

        public static string GetLibraryPath()
        {
            // Appends a media subfolder to the startup folder with a Windows backslash, so C:\App
            // becomes C:\App\media; the folder is not created here.
            return Application.StartupPath + "\\media";
        }

        #region Sorting options
        public static void LoadAuthor(TreeNode _node,ListView _lv)
        {
            // The list view is cleared first, so each load shows only the new selection, and it
            // stays empty when the index cannot be read.
            _lv.Items.Clear();
            List<TrackInfo> _tracks = Tracks.GetTracks();
            if (_tracks != null)
            {
                foreach (TrackInfo _LibraryTrack in _tracks)
                {
                    // Author must equal the node text exactly, using case-sensitive ordinal
                    // comparison, which matches nodes built by DetermineAuthors from the same
                    // index.
                    if (_LibraryTrack._author == _node.Text)
                    {
                        // General.AddTrack receives the display fields and, last, the TrackInfo
                        // object itself.
                        General.AddTrack( _LibraryTrack._title,
                                        _LibraryTrack._author,
                                        _LibraryTrack._mediacategory,
                                        _LibraryTrack._seconds,
                                        _LibraryTrack._thumbnail,
                                        _LibraryTrack._url,
                                        _lv,_LibraryTrack);
                    }
                }
            }
        }

        //Populates the authors into a tree
        public static void DetermineAuthors(TreeNode _node)
        {
            // Same pattern as DetermineCategories, keyed on author: one child node per distinct
            // author, in first-seen order.
            ArrayList _authorList = new ArrayList();
            _node.Nodes.Clear();
            List<TrackInfo> _tracks = Tracks.GetTracks();
            if (_tracks != null)
            {
                foreach (TrackInfo _LibraryTrack in _tracks)
                {
                    if (!_authorList.Contains(_LibraryTrack._author))
                    {
                        _authorList.Add(_LibraryTrack._author);
                    }
                }
                for (int index = 0; index < _authorList.Count; index++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = _authorList[index].ToString();
                    tn.ImageIndex = 9;
                    tn.SelectedImageIndex = 9;
                    _node.Nodes.Add(tn);
                }
            }
        }
        public static void LoadTitle(TreeNode _node,ListView _lv)
        {
            _lv.Items.Clear();
            List<TrackInfo> _tracks = Tracks.GetTracks();
            if (_tracks != null)
            {
                foreach (TrackInfo _LibraryTrack in _tracks)
                {
                    // Titles are matched exactly, so every track that shares the selected title is
                    // listed, not just one.
                    if (_LibraryTrack._title == _node.Text)
                    {
                        General.AddTrack(_LibraryTrack._title,
                                        _LibraryTrack._author,
                                        _LibraryTrack._mediacategory,
                                        _LibraryTrack._seconds,
                                        _LibraryTrack._thumbnail,
                                        _LibraryTrack._url, 
                                        _lv,_LibraryTrack);
                    }
                }
            }
        }

        //Populates the titles into a tree
        public static void DetermineTitles(TreeNode _node)
        {
            // Tracks with identical titles collapse into one node here, and LoadTitle expands that
            // node back into all of them.
            ArrayList _titleList = new ArrayList();
            _node.Nodes.Clear();
            List<TrackInfo> _tracks = Tracks.GetTracks();
            if (_tracks != null)
            {
                foreach (TrackInfo _LibraryTrack in _tracks)
                {
                    if (!_titleList.Contains(_LibraryTrack._title))
                    {
                        _titleList.Add(_LibraryTrack._title);
                    }
                }
                for (int index = 0; index < _titleList.Count; index++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = _titleList[index].ToString();
                    tn.ImageIndex = 9;
                    tn.SelectedImageIndex = 9;
                    _node.Nodes.Add(tn);
                }
            }
        }
        /// <summary>
        /// Loads selected category into listview
        /// </summary>
        /// <param name="_node">category to load</param>
        /// <param name="_lv"> listview to use</param>
        public static void LoadCategory(TreeNode _node, ListView _lv)
        {
            _lv.Items.Clear();
            List<TrackInfo> _tracks = Tracks.GetTracks();
            if (_tracks != null)
            {
                foreach (TrackInfo _LibraryTrack in _tracks)
                {
                    // The category must match the node text exactly, including case, as produced
                    // by DetermineCategories.
                    if (_LibraryTrack._mediacategory == _node.Text)
                    {
                        General.AddTrack(   _LibraryTrack._title,
                                            _LibraryTrack._author,
                                            _LibraryTrack._mediacategory,
                                            _LibraryTrack._seconds,
                                            _LibraryTrack._thumbnail,
                                            _LibraryTrack._url, 
                                            _lv,_LibraryTrack);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Just load everything into the listview
        /// </summary>
        public static void LoadAllVideos(ListView _lv)
        {
            _lv.Items.Clear();
            List<TrackInfo> _tracks = Tracks.GetTracks();
            if (_tracks != null)
            {
                foreach (TrackInfo _LibraryTrack in _tracks)
                {
                    // No filter is applied: every track in the index is added, in the order the
                    // index holds them.
                    General.AddTrack(_LibraryTrack._title,
                                     _LibraryTrack._author,
                                     _LibraryTrack._mediacategory,
                                     _LibraryTrack._seconds,
                                     _LibraryTrack._thumbnail,
                                     _LibraryTrack._url, 
                                     _lv,_LibraryTrack);
                }
            }

        }
        #endregion
    }
}
