/*
 * Wraps a list of PlayListInfo so it can be written and read through ISerializable, storing it as
 * one value under the key "Playlists". The deserialization constructor reads that same key back,
 * so both names must match.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace uTubeGrabber.Serializer
{
    [Serializable()]
    public class PlayListToSerialize : ISerializable
    {
        private List<PlayListInfo> playlists;

        public List<PlayListInfo> Playlists
        {
            get { return playlists; }
            set { playlists = value; }
        }

        // Default constructor
        public PlayListToSerialize(){}

        // Constructor used when deserializing
        public PlayListToSerialize(SerializationInfo info, StreamingContext ctxt){
            // GetValue throws SerializationException if the stream holds no "Playlists" entry.
            playlists = (List<PlayListInfo>)info.GetValue("Playlists", typeof(List<PlayListInfo>));            
        }

        // ISerializable member
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // A null list is stored as null and reads back as null.
            info.AddValue("Playlists", Playlists);
        }
    }
}
