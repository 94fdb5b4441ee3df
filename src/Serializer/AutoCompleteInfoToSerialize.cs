/*
 * Lets binary serialization store a list of AutoCompleteInfo under the single key "Titles":
 * GetObjectData writes the list and the deserializing constructor reads it back by that key.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace uTubeGrabber.Serializer
{
    [Serializable()]
    public class AutoCompleteInfoToSerialize : ISerializable
    {
        private List<AutoCompleteInfo> titles;

        public List<AutoCompleteInfo> Titles
        {
            get { return titles; }
            set { titles = value; }
        }

        // Default constructor
        public AutoCompleteInfoToSerialize(){}

        // Constructor used when deserializing
        public AutoCompleteInfoToSerialize(SerializationInfo info, StreamingContext ctxt){
            // The key has to match the one in GetObjectData; if it is absent, GetValue throws
            // SerializationException.
            titles = (List<AutoCompleteInfo>)info.GetValue("Titles", typeof(List<AutoCompleteInfo>));
        }

        // ISerializable member
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // A null list is stored as null and comes back as null.
            info.AddValue("Titles", Titles);
        }
    }
}
