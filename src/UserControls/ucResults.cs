/*
 * Shows search results ten at a time as ucSearchItem controls, fetching each new batch through
 * uTube and caching every created item in _arr so pages already fetched can be shown again without
 * another request. Search(bool) empties the cache and loads the first page, then SearchForward and
 * SearchBackWard move _currentIndex in steps of ten and raise the button events that tell the host
 * which directions are open. Item events come back through DownloadCounter and _uc_ViewFile, and
 * Info carries status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMPLib;
using uTubeGrabber.Serializer;
using AxWMPLib;
using System.Drawing;
using System.Collections;
using uTubeGrabber.WorkingClasses;

namespace uTubeGrabber.UserControls
{
    public partial class ucResults : UserControl
    {
        #region EventHandlers
        /// <summary>
        /// These events are raised without a null check, so the host must attach handlers before
        /// paging; an empty invocation list throws NullReferenceException.
        /// </summary>
        public event DisableBackButtonHandler DisableBackButton;
        public event DisableFrontButtonHandler DisableFrontButton;

        public event EnableBackButtonHandler EnableBackButton;
        public event EnableFrontButtonHandler EnableFrontButton;

        public delegate void DisableBackButtonHandler();
        public delegate void DisableFrontButtonHandler();

        public delegate void EnableBackButtonHandler();
        public delegate void EnableFrontButtonHandler();
        #endregion

        #region flags & Counters


        private bool _toggle = false;
        private int _currentIndex = 0;
        #endregion

        #region Events & Handlers
        public event ViewFileEventHandler ViewFile;
        public event InfoHandler Info;

        public delegate void ViewFileEventHandler(string _movieName);
        public delegate void InfoHandler(string _message);


        #endregion

        #region Properties

        #region int properties
        /// <summary>
        /// Running total of the values reported by each item's DownloadCount event; the timer
        /// switches itself off only when it is zero.
        /// </summary>
        private int DownloadCount = 0;
        public Timer _timer = new Timer();
        #endregion

        #region string properties
        private int _top = 0;

        #endregion

        #region List<TrackInfo> properties
        private List<TrackInfo> _tracks;
        #endregion

        #region string properties

        private string _category;
        private string _orderby;
        private string _title;
        #endregion

        #region bool properties

        #endregion

        #region ArrayList properties
        /// <summary>
        /// Holds every ucSearchItem created since the last Search(bool), in result order, so page n
        /// (counting from 0) occupies indices 10n to 10n+9.
        /// </summary>
        private ArrayList _arr = new ArrayList();
        #endregion

        #endregion
        /// <summary>
        /// _fromIndex is the 1-based start of the next fetch and _toIndex counts items cached so
        /// far; after Search(bool) and one full page they are 11 and 10.
        /// </summary>
        private int _fromIndex = 1;
        private int _toIndex = 1;

        public ucResults()
        {
            InitializeComponent();
            // The timer is armed only by AbortAllDownloads and then checks once a second whether
            // the download count is back to zero.
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Enabled = false;
            _timer.Interval = 1000;
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            if (DownloadCount == 0)
            {
                _timer.Enabled = false;
            }
        }

        /// <summary>
        /// Size of the latest fetched batch, not of the whole cache; throws NullReferenceException
        /// until a search has run, because _tracks starts null.
        /// </summary>
        public int Count
        {
            get
            {
                return _tracks.Count;
            }
        }

        private void LoadSearchItem(ucSearchItem _uc, TrackInfo _trk)
        {

            _uc.Url = _trk._url;
            _uc.Title = _trk._title;
            _uc.Author = _trk._author;
            _uc.Category = _trk._mediacategory;
            _uc.Duration = _trk._seconds;
            _uc.Pic = _trk._thumbnail;
            _uc.Visible = true;
        }

        /// <summary>
        /// Stops all downloads
        /// </summary>
        public void AbortAllDownloads()
        {
            // Start polling so the timer can stop itself once the aborted downloads have brought
            // the count back to zero.
            _timer.Enabled = true;
            foreach (ucSearchItem _uc in _arr)
            {
                _uc.AbortDownload();
            }
        }

        /// <summary>
        /// Each item reports a signed amount through its DownloadCount event; this sum is what
        /// _timer_Tick checks.
        /// </summary>
        private void DownloadCounter(object source, int _val)
        {
            DownloadCount += _val;
            if (DownloadCount == 0)
            {
            }
        }

        #region private methods

        private void HideSearchItems()
        {

            foreach (ucSearchItem _uc in this.Controls)
            {
            }
        }

        private void ShowSearchItems()
        {
            foreach (ucSearchItem _uc in this.Controls)
            {
                _uc.Visible = true;
            }
        }



        #endregion

        #region properties

        public string Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }

        public string Orderby
        {
            get
            {
                return _orderby;
            }
            set
            {
                _orderby = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method paints the screen known or new color's
        /// </summary>
        /// <param name="_ucStored"></param>
        private void ToggleBackColor(ucSearchItem _ucStored)
        {
            // Because _toggle is reset to false before every page, the first item takes the else
            // branch and becomes White, the second AliceBlue, and so on.
            if (_toggle)
            {
                _toggle = false;
                _ucStored.BackColor = Color.AliceBlue;
                _ucStored.MyColor = Color.AliceBlue;
            }
            else
            {
                _toggle = true;
                _ucStored.BackColor = Color.White;
                _ucStored.MyColor = Color.White;
            }
        }

        public void SearchForward()
        {
            this.Controls.Clear();
            // The shown page is the last cached one when it ends at _toIndex, e.g. _currentIndex 0
            // and _toIndex 10, so the next ten must be fetched; otherwise the following page is
            // already in _arr.
            if (_currentIndex + 10 == _toIndex)
            {// Get NEW results from the internet
                Search(_fromIndex);
            }

            else
            {
                // Use EXISTING results from the cache
                _toggle = false;// Use for color toggling
                _currentIndex += 10;
                for (int _i = _currentIndex; _i < _currentIndex + 10; _i++)
                {
                    ucSearchItem _uc = (ucSearchItem)_arr[_i];
                    // Parent must be set, since each item is sized to the parent's width and then
                    // stacked with DockStyle.Top.
                    _uc.Width = this.Parent.Width;
                    _uc.Dock = DockStyle.Top;
                    this._top += _uc.Height;
                    ToggleBackColor(_uc);
                    this.Controls.Add(_uc); 
                }
            }
            if (_currentIndex == 0)
            {
                this.DisableBackButton();
            }
            else
            {
                EnableBackButton();
            }
        }

        public void SearchBackWard()
        {
            this.Controls.Clear();
            _toggle = false;// Use for color toggling
            // Earlier pages stay in _arr because only Search(bool) clears it; the caller must go
            // back only when _currentIndex is at least 10, or a negative index into _arr throws.
            _currentIndex -= 10;
            for (int _i = _currentIndex; _i < _currentIndex + 10; _i++)
            {
                ucSearchItem _uc = (ucSearchItem)_arr[_i];
                _uc.Width = this.Parent.Width;
                _uc.Dock = DockStyle.Top;
                this._top += _uc.Height;
                ToggleBackColor(_uc);
                this.Controls.Add(_uc);
            }
           
            this.ResumeLayout();
            if (_currentIndex == 0)
            {
                this.DisableBackButton();
            }
            else
            {
                EnableBackButton();
            }
        }

        private void Search(int _from)
        {
            try
            {
                this.SuspendLayout();
                // StartIndex is 1-based and is advanced once per returned item, so after the loop
                // it equals _toIndex + 1.
                uTube.StartIndex = _from;
                uTube.MaxResults = 10;
                _tracks = uTube.SearchUtube(Title, Orderby, Category);
                ucSearchItem _uc;
                foreach (TrackInfo _trk in _tracks)
                {
                    _uc = new ucSearchItem();
                    _uc.DownloadCount += new ucSearchItem.ButtonEventHandler(DownloadCounter);
                    LoadSearchItem(_uc, _trk);

                    _arr.Insert(_arr.Count, _uc);
                    _uc.ViewFile += new ucSearchItem.ViewFileEventHandler(_uc_ViewFile);
                    _toIndex++;
                    uTube.StartIndex++;
                }

                _toggle = false;// Use for color toggling
                // For the second page, _from 11 gives _currentIndex 10 and shows _arr[10] up to
                // _toIndex - 1, which is fewer than ten items when the fetch came back short.
                _currentIndex = _from - 1;
                for (int _i = _from - 1; _i < (_toIndex); _i++)
                {
                    _uc = (ucSearchItem)_arr[_i];
                    _uc.Width = this.Parent.Width;
                    _uc.Dock = DockStyle.Top;
                    this._top += _uc.Height;
                    ToggleBackColor(_uc);
                    this.Controls.Add(_uc);
                }
                _fromIndex += 10;
                // A batch shorter than ten means the results are exhausted, so forward paging is
                // switched off.
                if (_tracks.Count < 10)
                {
                    this.DisableFrontButton();
                }
                else
                {
                    EnableFrontButton();
                }
                Info(WorkingClasses.General.ReadResourceValue("Completed"));
            }
            catch
            {
                // Any failure during fetching or display, including an unattached button event, is
                // reported through Info rather than thrown; Info itself needs a handler for this
                // to work.
                Info(WorkingClasses.General.ReadResourceValue("AnErrorHasOccurredPleaseTryAgain"));
            }
            this.ResumeLayout();

        }

        public void _uc_ViewFile(string _movieName)
        {
            ViewFile(_movieName);
        }

        /// <summary>
        /// Title, Orderby and Category must be set beforehand, because Search(1) passes them
        /// straight to uTube.SearchUtube; either branch restarts at result 1.
        /// </summary>
        public void Search(bool _newSearch)
        {
            this.Controls.Clear();
            if(_newSearch)
            {
                _arr.Clear();
                _fromIndex = 1;
                _toIndex = 0;
            }
            else
            {
                HideSearchItems();
                // Page one is fetched again, so the cache starts over with it instead of keeping
                // the pages after it.
                _arr.Clear();
                _fromIndex = 1;
                _toIndex = 0;
            }
            Info(WorkingClasses.General.ReadResourceValue("Searching"));
            Search(1);
            

        }

        public void ChangeLanguage()
        {
            // Walks the whole cache rather than the visible page, so items shown later by paging
            // also carry the new captions.
            for (int _i = 0; _i < _arr.Count; _i++)
            {
                ucSearchItem _uc = (ucSearchItem)_arr[_i];
                _uc.lblTitleCaption.Text = WorkingClasses.General.ReadResourceValue("Title");
                _uc.lblLengthCaption.Text = WorkingClasses.General.ReadResourceValue("Duration");
                _uc.lblCategoryCaption.Text = WorkingClasses.General.ReadResourceValue("Category");
                _uc.lblAuthorCaption.Text = WorkingClasses.General.ReadResourceValue("Author");
                _uc.btnDownload.Text = WorkingClasses.General.ReadResourceValue("Download");
            }
        }

        #endregion
    }
}
