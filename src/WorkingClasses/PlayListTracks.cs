/*
 * Loads, edits and saves the tracks of one playlist at a time in the static _tracks, stored as
 * StartupPath\PlayLists\<name>.8pl through the Serializer. InitPlayListTracks must run first to
 * select the playlist; RenameTrack and Delete save at once, while AddTrack changes only memory
 * until SaveObject is called.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using uTubeGrabber.Serializer;

namespace uTubeGrabber.WorkingClasses
{
    public class PlayListTracks
    {

        private static List<TrackInfo> _tracks = new List<TrackInfo>();

        public static List<TrackInfo> InitPlayListTracks(string _playListName)
        {
            // A null result from the file read becomes an empty list, so the other methods can
            // iterate and add without a null check.
            _tracks = GetPlayListTracks(_playListName);
            if (_tracks == null)
            {
                _tracks = new List<TrackInfo>();
            }
            return _tracks;
        }


        public static void RenameTrack(string _existingName, string _newName, string _playListName)
        {
            foreach (TrackInfo _track in _tracks)
            {
                if (_track._title == _existingName)
                {
                    // Only the first track whose title matches exactly is renamed.
                    _track._title = _newName;
                    SaveObject(_playListName);
                    break;
                }

            }
        }

        public static List<TrackInfo> GetPlayListTracks(string _playListName)
        {
            PlayListTracksToSerialize _des = Serializer.Serializer.DeSerializePlayListTracksObject(Application.StartupPath + "\\PlayLists\\" + _playListName + ".8pl");

            return _des == null ? null : _des.PlayListTracks;


        }

        private static bool isDuplicate(string _title)
        {
            bool _duplicate = false;
            if (_tracks != null)
            {
                foreach (TrackInfo _playListItem in _tracks)
                {
                    if (_playListItem._title == _title)
                    {
                        _duplicate = true;
                        break;
                    }
                }
            }
            return _duplicate;
        }

        /// <summary>
        /// Method to store tracks on the disk
        /// </summary> 
        public static void SaveObject(string _playListName)
        {
            PlayListTracksToSerialize _p = new PlayListTracksToSerialize();
            _p.PlayListTracks = _tracks;
            Serializer.Serializer _s = new Serializer.Serializer();
            // The name passed must be the one loaded by InitPlayListTracks, otherwise the current
            // tracks are written into a different playlist's file.
            _s.SerializeObject(Application.StartupPath + "\\PlayLists\\" + _playListName + ".8pl", _p);
        }

        /// <summary>
        /// Method to delete a single track
        /// </summary> 
        public static void Delete(string _title, string _playListName)
        {
            foreach (TrackInfo _track in _tracks)
            {
                if (_track._title == _title)
                {
                    // The break right after Remove is required, since continuing a foreach over a
                    // modified List throws InvalidOperationException.
                    _tracks.Remove(_track);
                    SaveObject(_playListName);
                    break;
                }
            }

        }

        public static void AddTrack(TrackInfo _track)
        {
            _tracks.Add(_track);
        }
    }    

}
