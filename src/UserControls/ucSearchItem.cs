/*
 * Shows one search result (thumbnail, title, author, category and length) and drives its download
 * and conversion through a button whose caption doubles as its state: Download starts Grab, Cancel
 * sets AbortThread and ViewFile raises ViewFile. Grab turns the page URL into a direct get_video
 * link and a title, builds the .flv input and output paths, registers a WorkerClass thread in
 * General's thread list and raises DownloadCount. ConvertMedia reports back from its own thread
 * through the public delegate fields and Control.Invoke, so the UI updates run on the control's
 * thread. ThreadFinished judges success by the output file on disk. It retries a failed .mpg
 * conversion as .avi and, on success, saves the thumbnail locally and records the track.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using uTubeGrabber.WorkingClasses;
using System.Threading;
using DevComponents.DotNetBar.Controls;

namespace uTubeGrabber.UserControls
{
    public partial class ucSearchItem : UserControl
    {
        /// <summary>
        /// Signatures for callbacks that other threads pass to Invoke; each one matches a private
        /// handler below.
        /// </summary>
        public delegate void DelegateUpdateProgressBarValue(double _val);
        public delegate void DelegateThreadFinished(bool _success);
        public delegate void DelegateUpdateProgressBarText(string _val);
        public delegate void DelegateThreadAborted();

        /// <summary>
        /// These are public so objects holding this control can pass them to Invoke; all four are
        /// bound in the constructor.
        /// </summary>
        public DelegateThreadAborted _delegateThreadAborted;
        public DelegateUpdateProgressBarText _delegateUpdateProgressBarText;
        public DelegateThreadFinished _delegateThreadFinished;
        public DelegateUpdateProgressBarValue _delegateUpdateProgressBarValue;

        /// <summary>
        /// Raised with +1 when a download or a conversion retry starts and with -1 when one ends or
        /// is aborted, so a subscriber can keep a running total.
        /// </summary>
        public delegate void ButtonEventHandler(object source, int _val);
        public event ButtonEventHandler DownloadCount;

        /// <summary>
        /// Key of this item's download thread in General._arrThreads, copied from
        /// General._threadCounter in Grab.
        /// </summary>
        long _index = 0;

        /// <summary>
        /// The source argument is ignored and null is sent. The event is raised directly, so an
        /// owner has to subscribe before any download starts.
        /// </summary>
        public void UpdateDownloadCount(object source, int _val)
        {
            DownloadCount(null, _val);
        }

        /// <summary>
        /// Raised with the output path when the button reads ViewFile.
        /// </summary>
        public delegate void ViewFileEventHandler(string _movieName);
        public event ViewFileEventHandler ViewFile;
        /// <summary>
        /// _url is the video page address; _outFile first holds only the extension given to Grab,
        /// then the full output path.
        /// </summary>
        string _url = "";
        string _outFile = "";

        /// <summary>
        /// Path of the downloaded .flv, kept so a failed .mpg conversion can be retried from the
        /// same input.
        /// </summary>
        string _inFileName = "";

        /// <summary>
        /// Background colour used on mouse leave; it holds default(Color) until MyColor is set.
        /// </summary>
        Color _color;

        public ucSearchItem()
        {
            InitializeComponent();

            // Bound once here; ConvertMedia passes these to Invoke from its own thread.
            _delegateUpdateProgressBarValue = UpdateProgressBarValue;
            _delegateThreadFinished = ThreadFinished;
            _delegateUpdateProgressBarText = UpdateProgressBarText;
            _delegateThreadAborted = ThreadAborted;

            // Captions come from the resource table, and btnDownload_Click compares the button
            // text against the same ReadResourceValue keys.
            lblAuthorCaption.Text = General.ReadResourceValue("Author");
            lblCategoryCaption.Text = General.ReadResourceValue("Category");
            lblLengthCaption.Text = General.ReadResourceValue("Duration");
            lblTitleCaption.Text = General.ReadResourceValue("Title");
            btnDownload.Text = General.ReadResourceValue("Download");

        }
       /// <summary>
       /// Convert.ToInt16 rounds half to even, so 42.5 shows as 42 and 43.5 as 44.
       /// </summary>
       private void UpdateProgressBarValue(double _val)
        {
            progressBarX1.Value = Convert.ToInt16(_val);
        }

        private void UpdateProgressBarText(string _val)
        {
            progressBarX1.Text = _val;
        }


        #region "Public Properties"

        /// <summary>
        /// Set in Grab to the key under which the thread was stored in General._arrThreads.
        /// </summary>
        public long ThreadIndex
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Returns the item to its idle state: the button reads Download again, the bar is emptied
        /// and one active download is taken off the count.
        /// </summary>
        private void ThreadAborted()
        {
            btnDownload.Text = General.ReadResourceValue("Download");
            progressBarX1.Value = 0;
            progressBarX1.Text = "";
            UpdateDownloadCount(null, -1);
        }


        /// <summary>
        /// Runs on the UI thread through Invoke. The file check overrules the flag that is passed
        /// in: a missing or zero-length output file counts as failure even when true arrives.
        /// </summary>
        private void ThreadFinished(bool _success)
        {
            try
            {
                // The count drops before the outcome is known; a retry adds one back below.
                UpdateDownloadCount(null, -1);
                // Set first; the final failure branch puts the caption back to Download, while
                // success and retry keep ViewFile.
                btnDownload.Text = General.ReadResourceValue("ViewFile");
                System.IO.FileInfo outFileInfo = new System.IO.FileInfo(_outFile);
                if (outFileInfo.Exists)
                {
                    if (outFileInfo.Length == 0)
                        _success = false;
                }
                else
                    _success = false;

                if (!_success)
                {
                    // An empty output is removed so the retry writes a fresh file.
                    if (outFileInfo.Exists)
                        outFileInfo.Delete();

                    // Checks the last four characters. For C:\dl\Clip.mpg that gives .mpg, so one
                    // .avi retry follows; a failed .avi goes to the else branch, which ends the
                    // chain.
                    if (_outFile.Substring(_outFile.Length - 4, 4) == ".mpg")
                    {
                        progressBarX1.Text = General.ReadResourceValue("ConversionFailedTryingDiffentFormat");

                        // With C:\dl\Clip.mpg this gives C:\dl\Clip.avi.
                        _outFile = _outFile.Replace(".mpg", ".avi");
                        // The retry counts as a download again, since its Exited handler comes
                        // back here and takes one off.
                        UpdateDownloadCount(null, 1);

                        // ConvertToAVI starts the converter and returns; the process exit brings
                        // control back into this method.
                        ConvertMedia cm = new ConvertMedia();
                        cm._inFile = _inFileName;
                        cm._outFile = _outFile;
                        cm._uc = this;
                        Thread t = new Thread(cm.ConvertToAVI);
                        t.Start();
                    }
                    else
                    {
                        progressBarX1.Text = General.ReadResourceValue("ConversionFailed");
                        btnDownload.Text = General.ReadResourceValue("Download");
                    }
                }
                else
                {
                    // The thumbnail is saved before Tracks.Add, so the record gets the local image
                    // path rather than the remote address.
                    SaveImageToLocalFS();
                    progressBarX1.Text = General.ReadResourceValue("ConversionSucceeded");
                    Tracks.Add(Title, Duration, Category, Author, "", picImage.ImageLocation, _outFile, "");
                }
            }
            catch (Exception ex)
            {
                // Any exception here, including one from deleting the file, is reported under this
                // code, and the UI stays as it was when the exception was thrown.
                General.ErrorHandler(ex, "Code #103");
            }
        }

        /// <summary>
        /// Runs the external converter on the .flv file and reports the outcome back into the
        /// owning control.
        /// </summary>
        public class ConvertMedia
        {
            public ucSearchItem _uc;
            public string _outFile = "";
            public string _inFile = "";

            public ConvertMedia()
            {
            }

            public void ConvertToAVI()
            {
                // Invoke blocks until the UI thread has set the text.
                _uc.Invoke(_uc._delegateUpdateProgressBarText, new object[] { General.ReadResourceValue("ConvertingToAVI") });
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                // Both paths are quoted so that spaces survive, for example -i "C:\dl\Clip.flv"
                // "C:\dl\Clip.avi".
                myProcess.StartInfo.Arguments = " -i \"" + _inFile + "\" \"" + _outFile + "\"";
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                myProcess.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
                // Exited only fires with this set; without it ThreadFinished would never run for
                // the retry and the download count would stay raised.
                myProcess.EnableRaisingEvents = true;

                myProcess.Exited += new EventHandler(ffmpeg_Exited);
                myProcess.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler(ffmpeg_ErrorDataReceived);

                myProcess.Start();
            }

            void ffmpeg_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
            {
            }

            /// <summary>
            /// Always reports true; ThreadFinished decides the real outcome from the output file.
            /// The process is disposed only after Invoke returns.
            /// </summary>
            void ffmpeg_Exited(object sender, EventArgs e)
            {
                _uc.Invoke(_uc._delegateThreadFinished, new object[] { true });
                ((System.Diagnostics.Process)sender).Dispose();
            }

        }

        /// <summary>
        /// Carries one download's settings onto a new thread and hands them, with two reset events,
        /// to Downloader.
        /// </summary>
        public class WorkerClass
        {
            public string _url;
            public string _folder;
            public string _inFileName;
            public bool _convert;
            public string _title;
            public string _outFile;

            public uTubeGrabber.UserControls.ucSearchItem frm;
            /// <summary>
            /// Both events start unsignalled and are reset again when the thread starts; here they
            /// are only passed on to Downloader.
            /// </summary>
            private ManualResetEvent _eventStopThread;
            private ManualResetEvent _eventThreadStopped;

            public WorkerClass()
            {
                _eventStopThread = new ManualResetEvent(false);
                _eventThreadStopped = new ManualResetEvent(false);
            }

            // Thread function (section is executed by thread)
            public  void WorkerThreadFunction()
            {
                try
                {
                    _eventStopThread.Reset();
                    _eventThreadStopped.Reset();

                    // frm is passed so that Downloader can reach this control.
                    Downloader downloader = new Downloader( _eventStopThread, _eventThreadStopped, frm, _url, _folder, _inFileName, _convert, _title, _outFile);

                    downloader.Run();
                }
                catch (Exception ex)
                {
                    // Exceptions on this thread are caught here, because an unhandled one on a
                    // worker thread would end the process.
                    General.ErrorHandler(ex, "Code #105");
                }
            }
        }

        /// <summary>
        /// Lets the owner read or replace the bar that the progress and text delegates write to.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ProgressBarX ProgBar
        {
            set
            {
                progressBarX1 = value;
            }
            get
            {
                return progressBarX1;
            }
        }

        public string OutFile
        {
            set
            {
                _outFile = value;
            }
            get
            {
                return _outFile;
            }
        }

        /// <summary>
        /// Setting ImageLocation makes the PictureBox load the image from that address;
        /// SaveImageToLocalFS later reads this value as the download source.
        /// </summary>
        public string Pic
        {
            set
            {
                picImage.ImageLocation = value;
            }
            get
            {
                return picImage.ImageLocation;
            }
        }

        /// <summary>
        /// Title, Author, Category and Duration read and write the labels directly, so Tracks.Add
        /// stores whatever the labels show.
        /// </summary>
        public string Title
        {
            set
            {
                lblTitle.Text = value;
            }
            get
            {
                return lblTitle.Text;
            }
        }

        public string Author
        {
            set
            {
                lblAuthor.Text = value;
            }
            get
            {
                return lblAuthor.Text;
            }
        }

        public string Category
        {
            set
            {
                lblCategory.Text = value;
            }
            get
            {
                return lblCategory.Text;
            }
        }

        public string Duration
        {
            set
            {
                lblDuration.Text = value;
            }
            get
            {
                return lblDuration.Text;
            }
        }

        /// <summary>
        /// Page address of the video. Grab copies it into a local before GetuTubeTitle rewrites
        /// that copy, so this value stays the page URL.
        /// </summary>
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
        #endregion

        string convert(string url)
        {
            url = url.Replace("www.youtube.com", "youtube.com");
            if (url.IndexOf("http://youtube.com/v/") >= 0)
                url = url.Replace("http://youtube.com/v/", "http://youtube.com/watch?v=");
            if (url.IndexOf("http://youtube.com/watch?v=") < 0)
                url = "";

            return url;
        }

        /// <summary>
        /// Posts a fixed form body to the page and returns its HTML. On any exception it returns
        /// the localized Error text plus the message instead, and callers detect this by that
        /// prefix.
        /// </summary>
        string getContent(string url)
        {
            string content;

            try
            {
                string where = "where=46038";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // The body is plain ASCII, so its character count equals its byte count.
                request.ContentLength = where.Length;
                request.ContentType = "application/x-www-form-urlencoded";
                System.IO.StreamWriter streamWriterWhere = new System.IO.StreamWriter(request.GetRequestStream());
                streamWriterWhere.Write(where);
                // Closing the request stream finishes the body before GetResponse is called.
                streamWriterWhere.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                System.IO.StreamReader streamReader = new System.IO.StreamReader(response.GetResponseStream());

                content = streamReader.ReadToEnd();
                streamReader.Close();
            }
            catch (Exception e)
            {
                content = General.ReadResourceValue("Error") + ": " + e.Message.ToString();
            }

            return content;
        }

        /// <summary>
        /// Returns the video title and, through ref, replaces url with a direct get_video link. An
        /// empty result means the link was no watch URL or the page could not be read, and url is
        /// then left normalized or empty.
        /// </summary>
        string GetuTubeTitle(ref string url)
        {
            string _videoTitle = "";

            url = convert(url);

            if (url != "")
            {
                string _content = getContent(url);  //Get name from html page

                // Parsing is skipped when getContent returned its error text.
                if (_content.IndexOf(General.ReadResourceValue("Error") + ":") < 0)
                {
                    int start_position = 0;
                    int end_position = 0;
                    string tag_beginning = "/watch_fullscreen?";
                    string tag_end = ";";

                    // Takes the text between /watch_fullscreen? and the next semicolon. For
                    // video_id=abc&l=30&t=xyz&title=My Clip' this gives video_id=abc, &l=30,
                    // &t=xyz and the title My Clip. If a marker is missing, Substring throws, and
                    // the exception reaches Grab's catch.
                    start_position = _content.IndexOf(tag_beginning, StringComparison.CurrentCultureIgnoreCase);
                    end_position = _content.IndexOf(tag_end, start_position, StringComparison.CurrentCultureIgnoreCase);
                    string uri = _content.Substring(start_position + tag_beginning.Length, end_position - (start_position + tag_beginning.Length));

                    // Only the l and t pieces keep a leading &, so joining the three pieces
                    // rebuilds a query string.
                    string url_id = uri.Substring(uri.IndexOf("video_id"), uri.IndexOf("&", uri.IndexOf("video_id")) - uri.IndexOf("video_id"));
                    string url_l = uri.Substring(uri.IndexOf("&l"), uri.IndexOf("&", uri.IndexOf("&l") + 1) - uri.IndexOf("&l"));
                    string url_t = uri.Substring(uri.IndexOf("&t"), uri.IndexOf("&", uri.IndexOf("&t") + 1) - uri.IndexOf("&t"));

                    // +7 skips the seven characters of &title=; the next line drops one trailing
                    // character.
                    _videoTitle = uri.Substring(uri.IndexOf("&title=") + 7);
                    _videoTitle = _videoTitle.Substring(0, _videoTitle.Length - 1);
                    
                    

                    // The title becomes a file name, so characters that Windows forbids in file
                    // names, plus the apostrophe and parentheses, are turned into spaces.
                    _videoTitle = _videoTitle.Replace("\\", " ").Replace("/", " ")
                        .Replace("'", " ").Replace("(", " ")
                        .Replace(")", " ").Replace("*", " ")
                        .Replace("?", " ").Replace("\"", " ")
                        .Replace("<", " ").Replace(">", " ")
                        .Replace("|", " ");

                    url = "http://youtube.com/get_video?" + url_id + url_l + url_t;
                }
            }

            return _videoTitle;

        }

        /// <summary>
        /// _oFile is an extension such as .mpg that is appended to the title. Returns false only
        /// when the user declines to overwrite; an empty title or an exception still returns true.
        /// </summary>
        bool Grab(string _oFile)
        {
            try
            {
                progressBarX1.Text = General.ReadResourceValue("StartingDownload");
                string _folderName = DownloadLibrary.GetFolderName();

                string url = _url;

                string _title = GetuTubeTitle(ref url);
                _title = General.RemoveIllegalCharacters(_title);
                // No title means the page could not be read or is no video page.
                if (_title == "")
                {
                    progressBarX1.Text = General.ReadResourceValue("AnErrorHasOccurredPleaseTryAgain");
                    return true;
                }

                // With folder C:\dl and title My Clip, the input is C:\dl\My Clip.flv and the
                // output is C:\dl\My Clip.mpg.
                _inFileName = _folderName + "\\" + _title + ".flv";
                _outFile = _folderName + "\\" + _title + _oFile;

                if (System.IO.File.Exists(_outFile))
                {
                    if (MessageBox.Show(General.ReadResourceValue("FileAlreadyExistsOverwrite"), General.ReadResourceValue("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return false;
                }

                // A leftover .flv from an earlier run is deleted so the new download starts from
                // nothing.
                if (System.IO.File.Exists(_inFileName))
                    System.IO.File.Delete(_inFileName);

                // Switching to Cancel before the thread starts means the next click aborts rather
                // than starting a second download.
                btnDownload.Text = General.ReadResourceValue("Cancel");

                OutFile = _outFile;

                WorkerClass work = new WorkerClass();
                work.frm = this;
                work._convert = true;
                work._folder = _folderName;
                work._inFileName = _inFileName;
                work._outFile = _outFile;
                work._title = _title;
                work._url = url;

                Thread thread = new Thread(work.WorkerThreadFunction);

                // Order matters: ThreadIndex and the stored key both read the counter before it is
                // incremented, so with a counter of 5 both get 5 and the next download gets 6.
                ThreadIndex = General._threadCounter;

                General.ThreadObjects ThreadObj = new General.ThreadObjects();

                ThreadObj._thread = thread;
                ThreadObj._key = General._threadCounter;
                General._threadCounter++;
                General._arrThreads.Add(ThreadObj);

                thread.Name = "Tube Grabber";
                thread.Start();

                // Counted after Start; ThreadFinished or ThreadAborted later subtract it.
                UpdateDownloadCount(null, 1);
            }
            catch (Exception e)
            {
                General.ErrorHandler(e, "Code #104");
            }

            return true;

        }


        /// <summary>
        /// A single ReadBytes call returns at most 500000 bytes of the response.
        /// </summary>
        private static byte[] GetBytesFromUrl(string url)
        {
            byte[] b;
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);

            WebResponse myResp = myReq.GetResponse();

            System.IO.Stream stream = myResp.GetResponseStream();
            using (System.IO.BinaryReader br = new System.IO.BinaryReader(stream))
            {
                b = br.ReadBytes(500000);
                br.Close();
            }
            myResp.Close();
            return b;
        }
        /// <summary>
        /// FileMode.Create replaces any existing file of that name.
        /// </summary>
        private static void WriteBytesToFile(string fileName, byte[] content)
        {
            System.IO.FileStream fs = new System.IO.FileStream(fileName,
            System.IO.FileMode.Create);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(fs);
            try
            {
                w.Write(content);
            }
            finally
            {
                fs.Close();
                w.Close();
            }
        }

        /// <summary>
        /// Copies the thumbnail into an images subfolder next to the output file, under a name
        /// built from the current time, then points the PictureBox at the local copy. The parts are
        /// not zero-padded, so month 3 adds 3 and millisecond 45 adds 45.
        /// </summary>
        private void SaveImageToLocalFS()
        {
            string _newFile
                = DateTime.Now.Year.ToString()
                + DateTime.Now.Month.ToString()
                + DateTime.Now.Day.ToString()
                + DateTime.Now.Hour.ToString()
                + DateTime.Now.Minute.ToString()
                + DateTime.Now.Second.ToString()
                + DateTime.Now.Millisecond.ToString();


            System.IO.FileInfo _outFileInfo = new System.IO.FileInfo(OutFile);
            string _path = _outFileInfo.Directory.FullName;

            if (!System.IO.Directory.Exists(_path + "\\images\\"))
                System.IO.Directory.CreateDirectory(_path + "\\images\\");

            WriteBytesToFile(_path + "\\images\\" + _newFile + ".jpg", GetBytesFromUrl(Pic));
            picImage.ImageLocation = _path + "\\images\\" + _newFile + ".jpg";

        }

        /// <summary>
        /// This handler and all the MouseEnter and MouseLeave handlers below only forward to
        /// MouseEnterOn or MouseLeaveOn.
        /// </summary>
        private void ucSearchItem_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void labelX2_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void labelX3_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblTitle_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblAuthor_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblCategory_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void labelX4_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void lblDuration_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void progressBarX1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void btnDownload_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void btnPlayPause_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void picImage_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        private void picImage_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX1_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX2_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX3_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblTitle_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblAuthor_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblCategory_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void labelX4_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void lblDuration_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void progressBarX1_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void btnDownload_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        private void btnPlayPause_MouseLeave(object sender, EventArgs e)
        {
            MouseLeaveOn();
        }

        public Color MyColor
        {
            set
            {
                _color = value;
            }
            get
            {
                return _color;
            }
        }

        /// <summary>
        /// Paints the control and its labels in the system highlight colours; the picture, the
        /// button and the progress bar keep their own colours.
        /// </summary>
        private void MouseEnterOn()
        {
            this.BackColor = System.Drawing.SystemColors.Highlight;
            lblAuthor.BackColor = System.Drawing.SystemColors.Highlight;
            lblCategory.BackColor = System.Drawing.SystemColors.Highlight;
            lblDuration.BackColor = System.Drawing.SystemColors.Highlight;
            lblTitle.BackColor = System.Drawing.SystemColors.Highlight;

            lblAuthorCaption.BackColor = System.Drawing.SystemColors.Highlight;
            lblCategoryCaption.BackColor = System.Drawing.SystemColors.Highlight;
            lblLengthCaption.BackColor = System.Drawing.SystemColors.Highlight;
            lblTitleCaption.BackColor = System.Drawing.SystemColors.Highlight;
            lblLine.BackColor = System.Drawing.SystemColors.Highlight;

            lblAuthor.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblCategory.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblDuration.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblTitle.ForeColor = System.Drawing.SystemColors.HighlightText;

            lblAuthorCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblCategoryCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblLengthCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblTitleCaption.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblLine.ForeColor = System.Drawing.SystemColors.HighlightText;

        }

        /// <summary>
        /// Restores MyColor as the background; the value labels get black text, and the captions
        /// and line get the control text colour.
        /// </summary>
        private void MouseLeaveOn()
        {
            this.BackColor = MyColor;
            lblAuthor.BackColor = MyColor;
            lblCategory.BackColor = MyColor;
            lblDuration.BackColor = MyColor;
            lblTitle.BackColor = MyColor;
            lblLine.BackColor = MyColor;

            lblTitleCaption.BackColor = MyColor;
            lblLengthCaption.BackColor = MyColor;
            lblCategoryCaption.BackColor = MyColor;
            lblAuthorCaption.BackColor = MyColor;


            lblAuthor.ForeColor = System.Drawing.Color.Black;
            lblCategory.ForeColor = System.Drawing.Color.Black;
            lblDuration.ForeColor = System.Drawing.Color.Black;
            lblTitle.ForeColor = System.Drawing.Color.Black;
            lblLine.ForeColor = SystemColors.ControlText;

            lblTitleCaption.ForeColor = SystemColors.ControlText;
            lblLengthCaption.ForeColor = SystemColors.ControlText;
            lblCategoryCaption.ForeColor = SystemColors.ControlText;
            lblAuthorCaption.ForeColor = SystemColors.ControlText;
        }

        private void ucSearchItem_MouseEnter(object sender, EventArgs e)
        {
            MouseEnterOn();
        }

        /// <summary>
        /// Only sets the flag; nothing here touches the thread or the UI.
        /// </summary>
        public void AbortDownload()
        {
            AbortThread = true;
        }

       

        public bool AbortThread = false;
  
        /// <summary>
        /// The button caption acts as the state, so these comparisons have to match the captions
        /// set in Grab, ThreadFinished and ThreadAborted.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the activation check passes.
            if (!WorkingClasses.Activator.CheckActivation())
                return;

            if (btnDownload.Text == General.ReadResourceValue("Download"))
            {
                AbortThread = false;
                // Only the extension is passed; Grab replaces _outFile with the full path.
                _outFile = ".mpg";
                Grab(_outFile);
            }
            else if (btnDownload.Text == General.ReadResourceValue("Cancel"))
            {
                AbortThread = true;
            }
            else if (btnDownload.Text == General.ReadResourceValue("ViewFile"))
            {
                // ViewFile is raised directly, so it needs a subscriber by the time the button can
                // read ViewFile.
                this.ViewFile(_outFile);
            }
        }
    }
}
