using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace uTubeGrabber.Serializer
{
    /// <summary>
    /// Writes and reads the library, playlist and history objects as binary-serialized files. A
    /// missing or unreadable file reads back as null.
    /// </summary>
    public class Serializer
    {
        public Serializer()
        {
        }

        public static TrackToSerialize DeSerializeTrackObject(string fileName)
        {
            return Load(fileName) as TrackToSerialize;
        }

        public static PlayListToSerialize DeSerializePlayListObject(string fileName)
        {
            return Load(fileName) as PlayListToSerialize;
        }

        public static PlayListTracksToSerialize DeSerializePlayListTracksObject(string fileName)
        {
            return Load(fileName) as PlayListTracksToSerialize;
        }

        public static AutoCompleteInfoToSerialize DeSerializeAutoCompleteInfoObject(string fileName)
        {
            return Load(fileName) as AutoCompleteInfoToSerialize;
        }

        /// <summary>
        /// Writes a TrackToSerialize, PlayListToSerialize, PlayListTracksToSerialize or
        /// AutoCompleteInfoToSerialize.
        /// </summary>
        public void SerializeObject(string fileName, object objectToSerialize)
        {
            // The playlists folder does not exist on a new install. The callers build paths with
            // backslashes, so both separators end the folder part.
            int folderEnd = fileName.LastIndexOfAny(new char[] { '\\', '/' });
            if (folderEnd > 0)
            {
                Directory.CreateDirectory(fileName.Substring(0, folderEnd));
            }
            using (Stream stream = File.Open(fileName, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, objectToSerialize);
            }
        }

        private static object Load(string fileName)
        {
            try
            {
                using (Stream stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
