/*
 * Lets binary serialization store a list of TrackInfo under the key "PlayListTracks":
 * GetObjectData writes it and the deserializing constructor reads it back under the same key.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace uTubeGrabber.Serializer
{
    [Serializable()]
    public class PlayListTracksToSerialize : ISerializable
    {
        private List<TrackInfo> playListTracks;

        public List<TrackInfo> PlayListTracks
        {
            get { return playListTracks; }
            set { playListTracks = value; }
        }

        // Default constructor
        public PlayListTracksToSerialize(){}

        // Constructor used when deserializing
        public PlayListTracksToSerialize(SerializationInfo info, StreamingContext ctxt){
            // A renamed key here or in GetObjectData makes GetValue throw SerializationException
            // for files already saved.
            playListTracks = (List<TrackInfo>)info.GetValue("PlayListTracks", typeof(List<TrackInfo>));
        }

        // ISerializable member
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("PlayListTracks", PlayListTracks);
        }
    }
}
