/*
 * Keeps the playlist index, a list of playlist titles stored in PlayListIndex.txt through the
 * Serializer class. Add and Delete each re-read the file into the static _myPlayLists, change it
 * and write the whole list back, so the static list only mirrors the last write. LoadPlayList
 * fills a list view with the tracks of the playlist named by a tree node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using uTubeGrabber.Serializer;






namespace uTubeGrabber.WorkingClasses
{
    public class PlayList
    {
        /// <summary>
        /// Add and Delete both start from the list read from the file, and SaveObject writes it as
        /// the whole index.
        /// </summary>
        public static List<PlayListInfo> _myPlayLists = new List<PlayListInfo>();


        //Get Play Lists
        public static List<PlayListInfo> GetPlayLists()
        {
            // Returns null rather than an empty list when deserialization yields nothing, and
            // callers check for it.
            PlayListToSerialize _pl = Serializer.Serializer.DeSerializePlayListObject("PlayListIndex.txt");
            if (_pl != null)
            {
                return _pl.Playlists;
            }
            else { return null; }
        }

        // Load PlayList into Listview
        public static void LoadPlayList(TreeNode _node, ListView _lv)
        {
            // Cleared first so that an unknown or empty playlist leaves the view empty.
            _lv.Items.Clear();
            List<TrackInfo> _track = PlayListTracks.InitPlayListTracks(_node.Text);
            if (_track != null)
            {
                foreach (TrackInfo t in _track)
                {
                    General.AddTrack(t._title, t._author, t._mediacategory, t._seconds, "", "", _lv, t);
                }

            }
        }




        // Add a Playlist
        private static bool isDuplicate(string _title)
        {
            bool dup = false;
            if (_myPlayLists != null)
            {
                foreach (PlayListInfo _playlist in _myPlayLists)
                {
                    // Plain string equality: titles that differ only in case, such as "Rock" and
                    // "rock", count as different playlists.
                    if (_playlist._title == _title)
                    {
                        dup = true;
                        break;
                    }
                }
            }
            return dup;
        }
        public static bool Add(String _title)
        {
            // Re-reading first means the duplicate check sees every entry already written to the
            // file, and a missing index starts an empty list.
            _myPlayLists = GetPlayLists() ?? new List<PlayListInfo>();
            bool dup = PlayList.isDuplicate(_title);
            if (dup)
            {
                return false;
            }
            else
            {
                PlayListInfo _pl = new PlayListInfo();
                _pl._title = _title;
                _myPlayLists.Add(_pl);
                SaveObject();
                return true;
            }
        }

        // Save PlayList
        private static void SaveObject()
        {
            PlayListToSerialize _pl = new PlayListToSerialize();
            _pl.Playlists = _myPlayLists;
            Serializer.Serializer _s = new Serializer.Serializer();
            _s.SerializeObject("PlayListIndex.txt", _pl);
        }

        // Delete PlayList
        public static void Delete(String _title)
        {
            List<PlayListInfo> _playlists = GetPlayLists();
            foreach (PlayListInfo _pl in _playlists)
            {
                if (_pl._title == _title)
                {
                    // Breaking right after Remove is required, because continuing a foreach over a
                    // changed list throws. Only the first matching title is removed, and nothing
                    // is saved when no title matches.
                    _playlists.Remove(_pl);
                    _myPlayLists = _playlists;
                    SaveObject();
                    break;
                }
            }

        }

    }
}
