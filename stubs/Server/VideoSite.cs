// Stand-in for the video site hosts: the search feed (gdata.youtube.com), the watch page and
// get_video download (youtube.com, www.youtube.com) and the thumbnails (i.ytimg.com).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace StandInServer
{
    class VideoSite
    {
        const string AtomNs = "http://www.w3.org/2005/Atom";
        const string MediaNs = "http://search.yahoo.com/mrss/";
        const string YtNs = "http://gdata.youtube.com/schemas/2007";
        const string GdNs = "http://schemas.google.com/g/2005";

        readonly List<Video> _videos = new List<Video>();
        readonly string _cache = Path.Combine(Path.GetTempPath(), "StandInServer-videos");
        readonly object _cacheLock = new object();

        class Video
        {
            public int Index;
            public string Id, Title, Author, Category, Published, Description;
            public int Seconds;
            public double Rating;
            public long Views;
        }

        public VideoSite()
        {
            // The catalogue is a fixed tab-separated file beside the assembly, so searches see
            // only its rows, not the whole collection of the live site; each row needs nine fields
            // in the order id, title, author, category, seconds, published, rating, views and
            // description.
            string file = Path.Combine(Path.GetDirectoryName(typeof(VideoSite).Assembly.Location), "catalogue.txt");
            foreach (string line in File.ReadAllLines(file))
            {
                if (line == "" || line.StartsWith("#"))
                {
                    continue;
                }
                string[] f = line.Split('\t');
                Video v = new Video();
                v.Index = _videos.Count;
                v.Id = f[0];
                v.Title = f[1];
                v.Author = f[2];
                v.Category = f[3];
                v.Seconds = int.Parse(f[4]);
                v.Published = f[5];
                v.Rating = double.Parse(f[6], CultureInfo.InvariantCulture);
                v.Views = long.Parse(f[7]);
                v.Description = f[8];
                _videos.Add(v);
            }
        }

        /// <summary>
        /// Answers a request for one of the video hosts, or null when host and path are not served.
        /// </summary>
        public Response Answer(string host, string path, Dictionary<string, string> query)
        {
            if (host == "gdata.youtube.com" && path == "/feeds/api/videos")
            {
                return Feed(query);
            }
            if ((host == "youtube.com" || host == "www.youtube.com") && path == "/watch")
            {
                return Watch(Find(query, "v"));
            }
            if ((host == "youtube.com" || host == "www.youtube.com") && path == "/get_video")
            {
                Video v = Find(query, "video_id");
                string token;
                if (v == null || !query.TryGetValue("t", out token) || token != Token(v.Id))
                {
                    return null;
                }
                return new Response("200 OK", "video/x-flv", File.ReadAllBytes(Flv(v)));
            }
            if (host == "i.ytimg.com" && path.StartsWith("/vi/") && path.EndsWith("/default.jpg"))
            {
                string id = path.Substring(4, path.Length - 4 - "/default.jpg".Length);
                Video v = _videos.Find(x => x.Id == id);
                return v == null ? null : new Response("200 OK", "image/jpeg", File.ReadAllBytes(Thumbnail(v)));
            }
            return null;
        }

        Video Find(Dictionary<string, string> query, string key)
        {
            string id;
            return query.TryGetValue(key, out id) ? _videos.Find(x => x.Id == id) : null;
        }

        // An entry matches when every word of vq is found in its title, description or author.
        Response Feed(Dictionary<string, string> query)
        {
            string value;
            string[] words = (query.TryGetValue("vq", out value) ? value : "").ToLowerInvariant()
                .Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> categories = query.TryGetValue("category", out value)
                ? value.Split(',').Select(c => c.Trim()).ToList() : null;
            int startIndex = 1;
            int maxResults = 25;
            if ((query.TryGetValue("start-index", out value) && !int.TryParse(value, out startIndex))
                || (query.TryGetValue("max-results", out value) && !int.TryParse(value, out maxResults))
                || startIndex < 1 || maxResults < 0)
            {
                return Response.Text("400 Bad Request", "Invalid start-index or max-results");
            }

            IEnumerable<Video> found = _videos.Where(v =>
                (categories == null || categories.Contains(v.Category))
                && words.All(w => Hits(v, w) > 0));
            switch (query.TryGetValue("orderby", out value) ? value : "relevance")
            {
                case "published":
                    found = found.OrderByDescending(v => v.Published, StringComparer.Ordinal);
                    break;
                case "rating":
                    found = found.OrderByDescending(v => v.Rating);
                    break;
                case "relevance":
                    found = found.OrderByDescending(v => words.Sum(w => Hits(v, w)));
                    break;
                case "viewCount":
                    found = found.OrderByDescending(v => v.Views);
                    break;
                default:
                    return Response.Text("400 Bad Request", "Invalid value for orderby parameter: " + value);
            }
            List<Video> all = found.ToList();

            MemoryStream ms = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter w = XmlWriter.Create(ms, settings))
            {
                w.WriteStartElement("feed", AtomNs);
                w.WriteAttributeString("xmlns", "media", null, MediaNs);
                w.WriteAttributeString("xmlns", "yt", null, YtNs);
                w.WriteAttributeString("xmlns", "gd", null, GdNs);
                w.WriteElementString("id", AtomNs, "http://gdata.youtube.com/feeds/api/videos");
                w.WriteElementString("updated", AtomNs, DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                w.WriteElementString("title", AtomNs, "YouTube Videos matching query: " + string.Join(" ", words));
                foreach (Video v in all.Skip(startIndex - 1).Take(maxResults))
                {
                    w.WriteStartElement("entry", AtomNs);
                    w.WriteElementString("id", AtomNs, "http://gdata.youtube.com/feeds/api/videos/" + v.Id);
                    w.WriteElementString("published", AtomNs, v.Published);
                    w.WriteElementString("updated", AtomNs, v.Published);
                    w.WriteElementString("title", AtomNs, v.Title);
                    w.WriteStartElement("author", AtomNs);
                    w.WriteElementString("name", AtomNs, v.Author);
                    w.WriteElementString("uri", AtomNs, "http://gdata.youtube.com/feeds/api/users/" + v.Author);
                    w.WriteEndElement();
                    w.WriteStartElement("media", "group", MediaNs);
                    w.WriteElementString("media", "title", MediaNs, v.Title);
                    w.WriteElementString("media", "category", MediaNs, v.Category);
                    w.WriteElementString("media", "description", MediaNs, v.Description);
                    w.WriteStartElement("media", "player", MediaNs);
                    w.WriteAttributeString("url", "http://www.youtube.com/watch?v=" + v.Id);
                    w.WriteEndElement();
                    w.WriteStartElement("media", "thumbnail", MediaNs);
                    w.WriteAttributeString("url", "http://i.ytimg.com/vi/" + v.Id + "/default.jpg");
                    w.WriteAttributeString("width", "130");
                    w.WriteAttributeString("height", "97");
                    w.WriteEndElement();
                    w.WriteStartElement("yt", "duration", YtNs);
                    w.WriteAttributeString("seconds", v.Seconds.ToString());
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteStartElement("gd", "rating", GdNs);
                    w.WriteAttributeString("average", v.Rating.ToString(CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                    w.WriteStartElement("yt", "statistics", YtNs);
                    w.WriteAttributeString("viewCount", v.Views.ToString());
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return new Response("200 OK", "application/atom+xml; charset=UTF-8", ms.ToArray());
        }

        static int Hits(Video v, string word)
        {
            string text = (v.Title + "\n" + v.Author + "\n" + v.Description).ToLowerInvariant();
            int hits = 0;
            for (int i = text.IndexOf(word, StringComparison.Ordinal); i >= 0; i = text.IndexOf(word, i + word.Length, StringComparison.Ordinal))
            {
                hits++;
            }
            return hits;
        }

        Response Watch(Video v)
        {
            if (v == null)
            {
                return null;
            }
            string html = "<html><head><title>" + v.Title + "</title></head><body>\n"
                + "<script type=\"text/javascript\">\n"
                + "var fullscreenUrl = '/watch_fullscreen?video_id=" + v.Id + "&l=" + v.Seconds + "&t=" + Token(v.Id) + "&title=" + v.Title + "';\n"
                + "</script>\n"
                + "<p>" + v.Description + "</p>\n</body></html>\n";
            return new Response("200 OK", "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html));
        }

        static string Token(string id)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(id + "stand-in salt"));
                return BitConverter.ToString(hash, 0, 6).Replace("-", "").ToLowerInvariant();
            }
        }

        // The video is made once per id from a test pattern and a tone, then kept in the cache.
        string Flv(Video v)
        {
            string[] patterns = { "testsrc", "testsrc2", "smptebars" };
            string file = Path.Combine(_cache, v.Id + ".flv");
            // The picture and sound are a generated pattern and tone whose length is the
            // catalogue's seconds, where the live site serves the uploaded recording itself.
            Make(file, "-f lavfi -i " + patterns[v.Index % 3] + "=size=320x240:rate=25"
                + " -f lavfi -i sine=frequency=" + (330 + 40 * v.Index) + ":sample_rate=44100"
                + " -t " + v.Seconds + " -c:v flv1 -c:a libmp3lame -ar 44100 -b:a 64k -f flv");
            return file;
        }

        string Thumbnail(Video v)
        {
            string file = Path.Combine(_cache, v.Id + ".jpg");
            Make(file, "-i \"" + Flv(v) + "\" -frames:v 1 -s 130x97 -f image2");
            return file;
        }

        void Make(string file, string ffmpegArgs)
        {
            lock (_cacheLock)
            {
                if (File.Exists(file))
                {
                    return;
                }
                Directory.CreateDirectory(_cache);
                string temp = file + "." + Guid.NewGuid().ToString("N") + ".tmp";
                ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-nostdin -y -loglevel error " + ffmpegArgs + " \"" + temp + "\"");
                psi.UseShellExecute = false;
                using (Process ffmpeg = Process.Start(psi))
                {
                    ffmpeg.WaitForExit();
                    if (ffmpeg.ExitCode != 0)
                    {
                        throw new Exception("ffmpeg failed making " + file);
                    }
                }
                if (!File.Exists(file))
                {
                    File.Move(temp, file);
                }
                else
                {
                    File.Delete(temp);
                }
            }
        }
    }
}
