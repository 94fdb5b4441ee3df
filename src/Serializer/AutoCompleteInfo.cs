/*
 * Holds one title string and serializes it through ISerializable under the key "Title", which
 * writing and reading must both use.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Resources;
using uTubeGrabber.Properties;

namespace uTubeGrabber.Serializer
{
    [Serializable]
    public class AutoCompleteInfo : ISerializable
    {
        public String _title;

        public AutoCompleteInfo()
        {
        }

        /// <summary>
        /// Deserialization constructor; GetValue throws if the stored data lacks a Title entry.
        /// </summary>
        public AutoCompleteInfo(SerializationInfo info, StreamingContext ctxt)
        {
            _title = (String)info.GetValue("Title", typeof(String));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Title", this._title);
        }
    }
}
