/*
 * Holds the metadata of one video track as public strings and serializes itself through
 * ISerializable. GetObjectData writes eight named values, and the deserialization constructor
 * reads the same eight names back. The two lists must keep matching names: GetValue throws when
 * asked for a name that was never written.
 */
using System;
using System.Runtime.Serialization;


namespace uTubeGrabber.Serializer
{
    [Serializable()]
    public class TrackInfo : ISerializable
    {
        /// <summary>
        /// Only eight fields are stored; _published, _updated and _url are not among them, so they
        /// come back null after a round trip.
        /// </summary>
        public String _title = null;
        public String _seconds=null;
        public String _mediacategory=null;
        public String _author = null;
        public String _content = null;
        public String _thumbnail = null;
        public String _location = null;
        public String _playList = null;
        public String _published = null;
        public String _updated = null;
        public String _url = null;
        public TrackInfo()
        { }


        //Deserialization constructor.
        public TrackInfo(SerializationInfo info, StreamingContext ctxt)
        {
            // Each name here must match the name used in GetObjectData exactly, including case.
            _title = (string)info.GetValue("Title", typeof(string));
            _seconds = (string)info.GetValue("Seconds", typeof(string));
            _mediacategory = (string)info.GetValue("Mediacategory", typeof(string));
            _author = (string)info.GetValue("Author", typeof(string));
            _content = (string)info.GetValue("Content", typeof(string));
            _thumbnail = (string)info.GetValue("Thumbnail", typeof(string));
            _location = (string)info.GetValue("Location", typeof(string));
            _playList = (string)info.GetValue("PlayList", typeof(string));
        }

        //Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Adding a value here also needs a matching GetValue in the constructor, or the value
            // is lost on reading.
            info.AddValue("Title", _title);
            info.AddValue("Seconds", _seconds);
            info.AddValue("Mediacategory", _mediacategory);
            info.AddValue("Author", _author);
            info.AddValue("Content", _content);
            info.AddValue("Thumbnail", _thumbnail);
            info.AddValue("Location", _location);
            info.AddValue("PlayList", _playList);
        }


    }
}
