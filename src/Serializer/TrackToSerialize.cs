/*
 * Two containers that take part in custom serialization through ISerializable, each writing its
 * data under a fixed name: a track list under "Tracks" and a title under "Title". The runtime
 * calls GetObjectData when saving and the (SerializationInfo, StreamingContext) constructor when
 * loading, so the name used in each pair must stay the same on both sides.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace uTubeGrabber.Serializer
{
    [Serializable()]
    public class TrackToSerialize : ISerializable
    {
        private List<TrackInfo> tracks;
        public List<TrackInfo> Tracks
        {
            get { return tracks; }
            set { tracks = value; }
        }

        public TrackToSerialize()
            : base()
        {
        }

        public TrackToSerialize(SerializationInfo info, StreamingContext ctxt)
        {
            // GetValue throws when "Tracks" is absent, so data stored without that entry cannot be
            // read back into this type.
            tracks = (List<TrackInfo>)info.GetValue("Tracks", typeof(List<TrackInfo>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Tracks", this.Tracks);
        }
    }

    [Serializable()]
    public class PlayListInfo : ISerializable
    {

        public String _title;

        public PlayListInfo()
            : base()
        {
        }

        public PlayListInfo(SerializationInfo info, StreamingContext ctxt)
        {
            _title = (String)info.GetValue("Title", typeof(String));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Title", _title);
        }

    }
}
