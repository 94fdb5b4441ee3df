/*
 * Queries the YouTube GData video feed over HTTP and turns each Atom entry in the response into a
 * TrackInfo. The caller supplies the search text, sort order and category argument. Paging comes
 * from the static StartIndex and MaxResults, which must be set before SearchUtube runs and are
 * shared by every caller. Fields missing from an entry keep their default values on its TrackInfo.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Xml;
using uTubeGrabber.Serializer;
using System.Windows.Forms;

namespace uTubeGrabber.WorkingClasses
{
    public class uTube
    {
        #region Fields
        /// <summary>
        /// Static and shared by every search; both start at 0 until set.
        /// </summary>
        private static int _startIndex;
        private static int _maxResults;
        #endregion

        #region Properties

        public static int StartIndex
        {
            get { return uTube._startIndex; }
            set { uTube._startIndex = value; }
        }

        public static int MaxResults
        {
            get { return uTube._maxResults; }
            set { uTube._maxResults = value; }
        }
        #endregion

        #region Methods

        ///<summary>
        ///Search uTube for videos using pattern
        ///</summary>
        ///<param name="_searchPattern">
        ///Text to use in query
        ///</param>
        public static List<TrackInfo> SearchUtube(string _searchPattern, string _orderBy, string _category)
        {
            List<TrackInfo> _tracks = new List<TrackInfo>();
            // For cats & dogs, EscapeDataString gives cats%20%26%20dogs and the Replace turns that
            // into cats+%26+dogs.
            string searchPattern = Uri.EscapeDataString(_searchPattern).Replace("%20", "+");
            // Spaces become plus signs and other reserved characters are escaped, so the whole
            // pattern stays the vq value. The category argument is appended raw after a trailing
            // ampersand, so it must already be a complete key=value pair or empty.
            Uri myUri = new Uri("http://gdata.youtube.com/feeds/api/videos?vq=" + searchPattern + "&orderby=" + _orderBy + "&start-index=" + _startIndex.ToString() + "&max-results=" + MaxResults + "&" + _category);
            // With StartIndex 1, MaxResults 10 and an empty category, the query ends in
            // start-index=1&max-results=10& with nothing after the final ampersand.
            if (myUri.Scheme == Uri.UriSchemeHttp)
            {
                WebRequest request = WebRequest.Create(myUri);
                request.Method = "GET";

                // Network or HTTP failures throw here and are not caught, so the caller must
                // handle them. The response is closed once read, which frees its connection.
                WebResponse response = request.GetResponse();
                StreamReader strmReader = new StreamReader(response.GetResponseStream());
                XmlDocument xmlDoc = new XmlDocument();
                // The whole feed is loaded into memory, so the entries can be walked after the
                // response is closed.
                xmlDoc.Load(strmReader);
                response.Close();

                //start at document element node
                XmlNode node = xmlDoc.DocumentElement;
                // Only direct children of the root are examined, so entry elements nested deeper
                // are skipped.
                foreach (XmlNode _node in node)
                {
                    if (_node.Name == "entry")
                    {
                        // Reset for each entry so that only the entry's first media:thumbnail is
                        // kept.
                        bool thumbNail = false;
                        TrackInfo _track = new TrackInfo();
                        XmlNodeList _children = _node.ChildNodes;
                        foreach (XmlNode _child in _children)
                        {
                            // Names are compared as qualified names with prefixes, so media: and
                            // yt: elements match only when the feed uses exactly those prefixes.
                            switch (_child.Name)
                            {
                                case "title":
                                    _track._title = _child.InnerText;
                                    break;

                                case "published":
                                    _track._published = _child.InnerText;
                                    break;

                                case "updated":
                                    _track._updated = _child.InnerText;
                                    break;

                                case "author":
                                    // Takes the text of the author element's first child, not of
                                    // the whole author element.
                                    _track._author = _child.FirstChild.InnerText;
                                    break;

                                case "media:group":
                                    foreach (XmlNode _nChild in _child)
                                    {
                                        switch (_nChild.Name)
                                        {
                                            case "media:category":
                                                _track._mediacategory = _nChild.InnerText;
                                                break;

                                            case "media:player":
                                                // URL, duration and thumbnail come from attributes,
                                                // and seconds is stored as the feed's string.
                                                _track._url = _nChild.Attributes["url"].InnerText;
                                                break;

                                            case "yt:duration":
                                                _track._seconds = _nChild.Attributes["seconds"].InnerText;
                                                break;
                                            case "media:description":
                                                _track._content = _nChild.InnerText;
                                                break;

                                            case "media:thumbnail":
                                                if (!thumbNail)
                                                {
                                                    _track._thumbnail = _nChild.Attributes["url"].InnerText;
                                                    thumbNail = true;
                                                }
                                                break;
                                        }

                                    }
                                    break;
                            }
                        }
                        // Each entry is added even when some of its fields were absent.
                        _tracks.Add(_track);
                    }
                }
            }
            // A feed with no entries yields an empty list, not null.
            return _tracks;

        }
        #endregion

    }
}
