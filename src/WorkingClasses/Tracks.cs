/*
 * Keeps the library's tracks in one shared static list and persists them to LibraryIndex.txt
 * through the serializer. InitTracks loads the file into that list, and Add and Delete change the
 * list and then pass the whole list to the serializer. Call InitTracks before adding or deleting,
 * so changes start from the saved index rather than from the empty initial list.
 */
using System;
using System.Collections.Generic;
using uTubeGrabber.Serializer;
using System.Windows.Forms;

namespace uTubeGrabber.WorkingClasses
{
    public class Tracks
    {
        #region Fields
        /// <summary>
        /// Public and static, so any code can read or replace it; it becomes null when InitTracks
        /// finds no readable index.
        /// </summary>
        public static List<TrackInfo> _myTracks = new List<TrackInfo>();
        #endregion

        #region Methods
        public static void InitTracks()
        {
            _myTracks = GetTracks();
        }
        
        ///<summary>
        ///Retrieve tracks from serialized file
        ///</summary>
        ///<returns>
        ///List<TrackInfo>
        ///</returns>
        public static List<TrackInfo> GetTracks()
        {
            // The result is whatever the deserializer returns, possibly null.
            TrackToSerialize _serialized = Serializer.Serializer.DeSerializeTrackObject("LibraryIndex.txt");
            if (_serialized != null)
            {
                return _serialized.Tracks;
            }
            return null;
        }
        private static bool isDuplicate(string _title)
        {
            bool duplicate = false;
            // Linear scan for an exact, case-sensitive title match that stops at the first hit.
            foreach (TrackInfo _TrackInfo in _myTracks)
            {
                if (_TrackInfo._title == _title)
                {
                    duplicate = true;
                    break;
                }
            }
            return duplicate;
        }
        public static bool Add(string _title, string _seconds, string _mediacategory, string _author, string _content, string _thumbnail, string _location, string _playList)
        {
            TrackInfo _track = new TrackInfo();
            _track._title = _title;
            _track._author = _author;
            _track._content = _content;
            _track._location = _location;
            _track._mediacategory = _mediacategory;
            _track._playList = _playList;
            _track._seconds = _seconds;
            _track._thumbnail = _thumbnail;
            // Recreates the list when InitTracks left it null, so adding still works without a
            // readable index.
            if (_myTracks == null)
            {
                _myTracks = new List<TrackInfo>();
            }
            _myTracks.Add(_track);
            SaveObject();
            // Returns true on every path that does not throw.
            return true;
        }

        ///<summary>
        ///Serialize and save current list of Track Info
        ///</summary>
        private static void SaveObject()
        {
            TrackToSerialize _track = new TrackToSerialize();
            _track.Tracks = _myTracks;
            uTubeGrabber.Serializer.Serializer serializer = new uTubeGrabber.Serializer.Serializer();
            serializer.SerializeObject("LibraryIndex.txt", _track);
        }
        /// <summary>
        /// Delete a TrackInfo object from collection of Tracks
        /// </summary>
        /// <param name="_trackInfo">
        /// Object of type TrackInfo
        /// </param>
        public static void Delete(TrackInfo _trackInfo)
        {
            foreach (TrackInfo _track in _myTracks)
            {
                if (_track._title == _trackInfo._title && _track._url == _trackInfo._url)
                {
                    // The break is needed because continuing a foreach after List.Remove throws
                    // InvalidOperationException; only the first match is removed.
                    _myTracks.Remove(_track);
                    break;
                }
            }
            // Saves even when nothing matched.
            SaveObject();
        }
        #endregion
    }
}
