using System;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using uTubeGrabber.Serializer;

using uTubeGrabber.WorkingClasses;

namespace uTubeGrabber
{
    public class frmCentre : Form
    {
        /// <summary>
        /// Loading stays true until the end of construction. This makes lvwCategories_ItemChecked
        /// ignore the check changes raised while SetLanguage rebuilds the lookup lists.
        /// </summary>
        public frmCentre()
        {
            InitializeComponent();
            Loading = true;
            SetLanguage();
            ucLibrary1.SetLanguage();
            // The tabs stay disabled until activation passes. The same check runs again after a
            // key is entered and before every export.
            if (uTubeGrabber.WorkingClasses.Activator.CheckActivation())
            {
                tabControl1.Enabled = true;
            }
            else
            {
                tabControl1.Enabled = false;
            }
            if (General.IsShareware)
            {
                this.Text = "Tube Grabber! [Demo version] Only 50% will download";
            }
            else
            {
                this.Text = "Tube Grabber! [Full version]";
            }

            // cboExportExt is sorted, so index 0 is the alphabetically first format, "AAC [iTune
            // Format]".
            cboExportExt.SelectedIndex = 0;
            // These delegates let the converter Exited handlers, which run off the UI thread,
            // reach the form through Invoke.
            _delegateUpdateProgressBarText = new DelegateUpdateProgressBarText(UpdateProgressBarText);
            _resetExport = new DelegateResetExport(ResetExport);
            // The search reads cboOrderBy.SelectedIndex, not this text. The order sent therefore
            // depends on the item's position in the list built by PopulateLookUps.
            cboOrderBy.Text = "relevance";
            ucResults1.EnableBackButton += new uTubeGrabber.UserControls.ucResults.EnableBackButtonHandler(EnableBackButton);
            ucResults1.DisableBackButton += new uTubeGrabber.UserControls.ucResults.DisableBackButtonHandler(DisableBackButton);
            ucResults1.Info += new uTubeGrabber.UserControls.ucResults.InfoHandler(ucResults1_Info);
            ucResults1.EnableFrontButton += new uTubeGrabber.UserControls.ucResults.EnableFrontButtonHandler(ucResults1_EnableFrontButton);
            ucResults1.DisableFrontButton += new uTubeGrabber.UserControls.ucResults.DisableFrontButtonHandler(ucResults1_DisableFrontButton);
            ucResults1.ViewFile += new uTubeGrabber.UserControls.ucResults.ViewFileEventHandler(ucResults1_ViewFile);
            ucLibrary1.PasteClickEvent += new uTubeGrabber.UserControls.ucLibrary.PasteClickEventHandler(ucLibrary1_PasteClickEvent);
            ucLibrary1.NodeClickEvent += new uTubeGrabber.UserControls.ucLibrary.NodeClickEventHandler(ucLibrary1_NodeClickEvent);
            ucLibrary1.RetainStateEvent += new uTubeGrabber.UserControls.ucLibrary.RetainStateEventHandler(ucLibrary1_RetainStateEvent);

            // Fills txtSearch's suggestion list from the stored search titles before the form is
            // shown.
            ReloadAutoComplete();
            uTubeGrabber.WorkingClasses.Tracks.InitTracks();
            txtSearch.Focus();
            Loading = false;
        }
        /// <summary>
        /// Matches ResetExport; used with Control.Invoke from the converter Exited handlers.
        /// </summary>
        public delegate void DelegateResetExport();
        /// <summary>
        /// Matches UpdateProgressBarText; used with Control.Invoke from the converter Exited
        /// handlers.
        /// </summary>
        public delegate void DelegateUpdateProgressBarText(string _val);

        public DelegateUpdateProgressBarText _delegateUpdateProgressBarText;
        public DelegateResetExport _resetExport;
        /// <summary>
        /// Holds the ListViewItem objects taken by Cut or Copy. Each Cut or Copy clears it first,
        /// but Paste does not, so the same items stay available after a paste.
        /// </summary>
        private System.Collections.ArrayList _arrPasteItems = new System.Collections.ArrayList();
        /// <summary>
        /// While true, lvwCategories_ItemChecked returns at once. It is set around construction and
        /// language switches, when the category list is rebuilt.
        /// </summary>
        private bool Loading = true;

        #region "Move to Library"

        /// <summary>
        /// Opens the Library tab and selects the first row whose track location equals the given
        /// file name exactly. FirstClick runs before the scan, and only rows present in lvwTracks
        /// afterwards can match. With no match, the tab still switches but nothing is selected.
        /// </summary>
        private void ucResults1_ViewFile(string _movieName)
        {
            ucLibrary1.FirstClick();
            for (int i = 0; i < lvwTracks.Items.Count; i++)
            {
                TrackInfo _trackInfo = (TrackInfo)lvwTracks.Items[i].Tag;
                if (_trackInfo._location == _movieName)
                {
                    lvwTracks.Items[i].Selected = true;
                    break;
                }
            }
            tabControl1.SelectedTab = tiLibrary;
            lvwTracks.Select();
        }
        /// <summary>
        /// Disables only the editing entries. Play and Export Video keep whatever state they
        /// already had.
        /// </summary>
        private void DisableTrackMenu()
        {
            btnCut.Enabled = false;
            btnCopyTrack.Enabled = false;
            btnRenameTrack.Enabled = false;
            btnRemoveFromPlayList.Enabled = false;
            btnRemoveFromLibrary.Enabled = false;
            btnPaste.Enabled = false;

        }
        private void EnablePasteButton()
        {
            if (_arrPasteItems.Count > 0)
                btnPaste.Enabled = true;
            else
                btnPaste.Enabled = false;

        }

        #endregion


        /// <summary>
        /// One document is shared by ExamineNodes and CreateAttribute. _root must already be set by
        /// ExamineNodes before CreateAttribute appends to it.
        /// </summary>
        private XmlDocument _doc = new XmlDocument();

        #region "Track Library Methods"

        private void ucLibrary1_RetainStateEvent()
        {
        }
        /// <summary>
        /// The tree's paste request is routed to the same handler as the menu. The null sender and
        /// args are never read there.
        /// </summary>
        private void ucLibrary1_PasteClickEvent(System.Windows.Forms.TreeNode node)
        {
            btnPaste_Click(null,null);
        }
        /// <summary>
        /// Rebuilds lvwTracks for the clicked node. Node kinds are recognised by comparing captions
        /// with the current language's resource strings. The tree must therefore be labelled in the
        /// same language as General's resources.
        /// </summary>
        private void ucLibrary1_NodeClickEvent(System.Windows.Forms.TreeNode node)
        {
            try
            {
                lvwTracks.SuspendLayout();
                // The list is cleared first, so every branch below starts from an empty view.
                lvwTracks.Items.Clear();

                if (node.Text == General.ReadResourceValue("AllVideo"))
                {
                    Library.LoadAllVideos(lvwTracks);
                    ucLibrary1.TogglePasteButton(false);
                    General.ToggleLibraryItems(lvwTracks);
                }
                else if (node.Parent != null)
                {
                    // Children of the Category, Author and Title group nodes are loaded by that
                    // field. Any other child node is treated as a playlist.
                    if (node.Parent.Text == General.ReadResourceValue("Category"))
                    {
                        Library.LoadCategory(node, lvwTracks);
                    }
                    else if (node.Parent.Text == General.ReadResourceValue("Author"))
                    {
                        Library.LoadAuthor(node, lvwTracks);
                    }
                    else if (node.Parent.Text == General.ReadResourceValue("Title"))
                    {
                        Library.LoadTitle(node, lvwTracks);
                    }
                    else
                    {
                        PlayList.LoadPlayList(node, lvwTracks);


                        // This tests the tree's SelectedNode, not the clicked node passed in.
                        if (ucLibrary1.tvLibrary.SelectedNode.FullPath.Contains(General.ReadResourceValue("AllVideo")))
                        {
                            ////make sure that we can't add them back 
                            ////in to the source tree all video
                            btnPaste.Enabled = false;
                        }
                        else
                        {
                            if (_arrPasteItems.Count > 0)
                            {
                                ucLibrary1.TogglePasteButton(true);
                            }
                        }
                    }
                }
                else
                {
                    //highest in the tree, assume that it is a playlist
                    PlayList.LoadPlayList(node, lvwTracks);
                    // Paste is offered on a top-level node only when something is waiting to be
                    // pasted and the node is not the MyPlayLists group itself.
                    if (_arrPasteItems.Count > 0)
                    {
                        if (node.Text != General.ReadResourceValue("MyPlayLists"))
                        {
                            ucLibrary1.TogglePasteButton(true);
                        }
                    }
                }

                //remove from play list/lib
                General.ToggleLibraryItems(lvwTracks);
            }
            catch (Exception ex)
            {
                // The full exception text is shown. The catch does not return, so ResumeLayout
                // below still runs.
                MessageBox.Show(ex.ToString());
            }

            lvwTracks.ResumeLayout();

        }
        #endregion

        /// <summary>
        /// ucResults1 raises the Enable/Disable Back and Front events as paging moves, and the
        /// Previous and Next buttons follow them.
        /// </summary>
        private void EnableBackButton()
        {
            btnPrevious.Enabled = true;
        }
        private void DisableBackButton()
        {
            btnPrevious.Enabled = false;
        }
        private void ucResults1_DisableFrontButton()
        {
            btnNext.Enabled = false;
        }
        private void ucResults1_EnableFrontButton()
        {
            btnNext.Enabled = true;
        }

        /// <summary>
        /// Records the expanded state of fixed tree positions: root 0, its first three children and
        /// their children, then root 1 and its children. The fixed indexes require at least two
        /// roots and at least three children under the first root.
        /// </summary>
        private void ExamineNodes()
        {
            XmlDeclaration xmldecl;
            xmldecl = _doc.CreateXmlDeclaration("1.0", null, null);

            _root = _doc.CreateElement("Root");
            _doc.AppendChild(xmldecl);
            _doc.AppendChild(_root);

            //node one
            System.Windows.Forms.TreeNode tn = null;
            tn = ucLibrary1.tvLibrary.Nodes[0];
            CreateAttribute(tn.Text, tn.IsExpanded);

            tn = ucLibrary1.tvLibrary.Nodes[0].Nodes[0];
            CreateAttribute(tn.Text, tn.IsExpanded);

            foreach (System.Windows.Forms.TreeNode node in tn.Nodes)
            {
                CreateAttribute(node.Text, node.IsExpanded);
            }

            //node #2
            tn = ucLibrary1.tvLibrary.Nodes[0].Nodes[1];
            CreateAttribute(tn.Text, tn.IsExpanded);

            foreach (System.Windows.Forms.TreeNode node in tn.Nodes)
            {
                CreateAttribute(node.Text, node.IsExpanded);
            }

            //node #3
            tn = ucLibrary1.tvLibrary.Nodes[0].Nodes[2];
            CreateAttribute(tn.Text, tn.IsExpanded);
            foreach (System.Windows.Forms.TreeNode node in tn.Nodes)
            {
                CreateAttribute(node.Text, node.IsExpanded);
            }

            //Playlist
            tn = ucLibrary1.tvLibrary.Nodes[1];
            CreateAttribute(tn.Text, tn.IsExpanded);
            foreach (System.Windows.Forms.TreeNode node in tn.Nodes)
            {
                CreateAttribute(node.Text, node.IsExpanded);
            }

            _doc.Save("c:\\test.xml");

        }


        /// <summary>
        /// Adds one Node element carrying a single attribute. The attribute's name is the caption
        /// with spaces and question marks removed, so "My Play Lists?" becomes "MyPlayLists", and
        /// its value is "True" or "False". Names that are still not valid XML names throw, and the
        /// exception is shown in a message box.
        /// </summary>
        private void CreateAttribute(string _nodeName, bool _nodeState)
        {
            try
            {
                XmlNode nodeElement = _doc.CreateElement("Node");
                XmlAttribute attr = _doc.CreateAttribute(_nodeName.Replace(" ", "").Replace("?", ""));
                attr.Value = _nodeState.ToString();
                nodeElement.Attributes.Append(attr);
                _root.AppendChild(nodeElement);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// No cancels the close. Yes kills the current process outright, so later closing events
        /// and Dispose do not run.
        /// </summary>
        private void frmCentre_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show(General.ReadResourceValue("AreYouSureWantToExit"), General.ReadResourceValue("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                System.Diagnostics.Process curproc = System.Diagnostics.Process.GetCurrentProcess();
                curproc.Kill();
            }
        }


        #region "Library Methods"
        /// <summary>
        /// FirstClick runs only when nothing is selected, so returning to the tab keeps the user's
        /// current node.
        /// </summary>
        private void tiLibrary_Click(object sender, EventArgs e)
        {
            if (ucLibrary1.tvLibrary.SelectedNode == null)
            {
                ucLibrary1.FirstClick();
            }
        }
        #endregion

        /// <summary>
        /// Set by ExamineNodes; CreateAttribute appends every Node element under it.
        /// </summary>
        private XmlElement _root;

        /// <summary>
        /// The three export text boxes share IsExportedValidated, so the export button is enabled
        /// only while all three are filled.
        /// </summary>
        private void txSpliceFileName_TextChanged(object sender, EventArgs e)
        {
            if (IsExportedValidated())
            {
                btnExportVideo2Drive.Enabled = true;
            }
            else
            {
                btnExportVideo2Drive.Enabled = false;
            }
        }

        /// <summary>
        /// Activation is rechecked only when the dialog returns OK. The title is refreshed either
        /// way. btnExportVideo2Drive_Click also calls this with null arguments.
        /// </summary>
        private void enterLicenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmEnterKey frm = new frmEnterKey();
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    if (uTubeGrabber.WorkingClasses.Activator.CheckActivation())
                    {
                        tabControl1.Enabled = true;
                    }
                    else
                    {
                        tabControl1.Enabled = false;
                    }
                }
                if (General.IsShareware)
                {
                    this.Text = "Tube Grabber! [Demo version] Only 50% will download";
                }
                else
                {
                    this.Text = "Tube Grabber! [Full version]";
                }
            }
            catch (Exception ex)
            {
                General.ErrorHandler(ex, "Code #114");
            }
        }
        /// <summary>
        /// Returns the text after the last '/'. For example, "a/b/clip.flv" gives "clip.flv".
        /// </summary>
        private string GetSessionFileName2(string _url)
        {
            int i = 0;
            try
            {
                i = _url.Length;
                i = _url.Length - 1;
                for (; i > 0; i-- )
                {
                    if (_url.Substring(i, 1) == "/")
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return _url.Substring(i + 1, _url.Length - i - 1);
        }

        /// <summary>
        /// Acts on the first selected row only. The playlist is named by the tree's selected node
        /// text.
        /// </summary>
        private void btnRemoveFromPlayList_Click(object sender, EventArgs e)
        {
            PlayListTracks.Delete(lvwTracks.SelectedItems[0].Text, ucLibrary1.tvLibrary.SelectedNode.Text);
            lvwTracks.Items.Remove(lvwTracks.SelectedItems[0]);

        }
        #region "Language"
        /// <summary>
        /// A saved culture takes precedence. Otherwise the current culture's two-letter code is
        /// used, and DefineCulture maps any unsupported code to English.
        /// </summary>
        private void SetLanguage()
        {
            General.CultureFile = General.GetCulture();
            if (General.CultureFile == "")
            {
                DefineCulture(System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);

            }
            else
            {
                DefineCulture(General.CultureFile);
            }
        }
        /// <summary>
        /// Re-reads every caption and then rebuilds the lookups. Each language switch therefore
        /// clears the category checks and resets the order-by choice to the first entry.
        /// </summary>
        private void LoadLanguage()
        {

            mnuFile.Text = General.ReadResourceValue("File");
            mnuEdit.Text = General.ReadResourceValue("Edit");
            mnuHelp.Text = General.ReadResourceValue("Help");
            mnuExit.Text = General.ReadResourceValue("Exit");
            mnuCut.Text = General.ReadResourceValue("Cut");
            mnuCopy.Text = General.ReadResourceValue("Copy");
            mnuPaste.Text = General.ReadResourceValue("Paste");
            mnuSelect.Text = General.ReadResourceValue("SelectAll");
            mnuLanguage.Text = General.ReadResourceValue("Language");
            mnuAbout.Text = General.ReadResourceValue("About");
            mnuLicenseKey.Text = General.ReadResourceValue("EnterLicenseKey");

            //Languages
            mnuEnglish.Text = General.ReadResourceValue("English");
            mnuSpanish.Text = General.ReadResourceValue("Spanish");
            mnuFrench.Text = General.ReadResourceValue("French");
            mnuGermany.Text = General.ReadResourceValue("Germany");
            mnuItalian.Text = General.ReadResourceValue("Italian");

            //Tabs
            tiSearch.Text = General.ReadResourceValue("Search");
            tiLibrary.Text = General.ReadResourceValue("Library");
            tiPlayer.Text = General.ReadResourceValue("Player");

            //Tool Strips
            btnSearchBoxCaption.Text = General.ReadResourceValue("SearchPanel");

            lblSearch.Text = General.ReadResourceValue("Search");
            btnSearchuTube.Text = General.ReadResourceValue("SearchuTubes");
            lblCategories.Text = General.ReadResourceValue("Category");
            lblOrderBy.Text = General.ReadResourceValue("OrderBy");
            lblPreviousTen.Text = General.ReadResourceValue("Previous10");
            lblNext10.Text = General.ReadResourceValue("Next10");

            btnTrackCaption.Text = General.ReadResourceValue("Tracks");

            mnuCommentsSuggestions.Text = General.ReadResourceValue("CommentsSuggestions");

            //Track column headers
            chTitle.Text = General.ReadResourceValue("Title");
            chAuthor.Text = General.ReadResourceValue("Author");
            chCategory.Text = General.ReadResourceValue("Category");
            chDuration.Text = General.ReadResourceValue("Duration");

            //Context Menu
            btnExportVideo.Text = General.ReadResourceValue("ExportVideo");
            btnPlay.Text = General.ReadResourceValue("Play");
            btnRemoveFromLibrary.Text = General.ReadResourceValue("RemoveFromLibrary");
            btnRemoveFromPlayList.Text = General.ReadResourceValue("RemoveFromPlayList");
            btnRenameTrack.Text = General.ReadResourceValue("RenameTrack");
            btnCut.Text = General.ReadResourceValue("Cut");
            btnCopyTrack.Text = General.ReadResourceValue("CopyTrack");
            btnPaste.Text = General.ReadResourceValue("Paste");

            lblSelectedTrack.Text = General.ReadResourceValue("SelectedTrack");
            lblExportTo.Text = General.ReadResourceValue("ExportTo");
            lblSaveAs.Text = General.ReadResourceValue("SaveAs");
            lblExportProgress.Text = General.ReadResourceValue("ExportProgress");
            lblExportExtension.Text = General.ReadResourceValue("FileExtension");

            btnBrowseSplice.Text = General.ReadResourceValue("Browse");
            btnExportVideo2Drive.Text = General.ReadResourceValue("ExportVideoAudioToDrive");

            //Lookups;
            PopulateLookUps();
        }
        /// <summary>
        /// The texts come from General, but the search maps both lists by position. Order-by must
        /// run 0 published, 1 rating, 2 relevance, 3 viewCount, and categories must run 1 to 15
        /// after "All" at index 0. Both lists must keep that order.
        /// </summary>
        private void PopulateLookUps()
        {
            //Categories
            lvwCategories.Items.Clear();

            //OrderBy
            cboOrderBy.Items.Clear();
            cboOrderBy.Items.Clear();

            //Clear
            lvwCategories.Items.Clear();

            //OrderBy
            System.Collections.ArrayList arrOrderBy = General.GetOrderedBy();
            for (int i = 0; i < arrOrderBy.Count; i++)
            {
                cboOrderBy.Items.Add(arrOrderBy[i].ToString());
            }
            // This throws if General.GetOrderedBy returns an empty list, because index 0 would not
            // exist.
            cboOrderBy.SelectedIndex = 0;

            //Categories
            System.Collections.ArrayList arrCategories = General.PopulateCategories();
            for (int i = 0; i < arrCategories.Count; i++)
            {
                System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem();
                li.Text = arrCategories[i].ToString();
                lvwCategories.Items.Add(li);
            }

        }
        /// <summary>
        /// Supported codes are en, fr, es, de and it; any other code falls back to English.
        /// CultureFile is set to the code actually applied, so later reads see the resolved value.
        /// </summary>
        private void DefineCulture(string _culture)
        {
            switch (_culture)
            {
                case "en":
                    General.SetCulture("en");
                    General.CultureFile = "en";
                    LoadLanguage();
                    break;
                case "fr":
                    General.SetCulture("fr");
                    General.CultureFile = "fr";
                    LoadLanguage();
                    break;
                case "es":
                    General.SetCulture("es");
                    General.CultureFile = "es";
                    LoadLanguage();
                    break;
                case "de":
                    General.SetCulture("de");
                    General.CultureFile = "de";
                    LoadLanguage();
                    break;
                case "it":
                    General.SetCulture("it");
                    General.CultureFile = "it";
                    LoadLanguage();
                    break;
                default:
                    General.SetCulture("en");
                    General.CultureFile = "en";
                    LoadLanguage();
                    break;
            }
        }
        #endregion

        private void ucResults1_Info(string _message)
        {
            lblInfo.Text = _message;
        }

        /// <summary>
        /// Restores the export button and a standard progress bar. It is called through
        /// _resetExport from the Exited handlers and directly after an MPG copy.
        /// </summary>
        private void ResetExport()
        {
            btnExportVideo2Drive.Enabled = true;
            prgsplice.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
        }
        private void UpdateProgressBarText(string _val)
        {
            prgsplice.Text = _val;
        }
        /// <summary>
        /// Application.Exit raises FormClosing, so the exit confirmation in frmCentre_FormClosing
        /// still appears.
        /// </summary>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Starts a new search from the first page. It uses the order-by position, the checked
        /// categories and the search text, then records the text for autocomplete.
        /// </summary>
        private void btnSearchuTube_Click(object sender, EventArgs e)
        {
            if (txtSearch.Text.Trim() == "")
            {
                MessageBox.Show(General.ReadResourceValue("YouMustEnteraSearchValue"));
                txtSearch.Focus();
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // With nothing checked, "All" is checked. Loading is false here, so
            // lvwCategories_ItemChecked then checks every other category too, and the category
            // string is never empty.
            if (lvwCategories.CheckedItems.Count == 0)
            {
                lvwCategories.Items[0].Checked = true;
            }

            btnPrevious.Enabled = false;

            lblInfo.Text = General.ReadResourceValue("Searching");

            // A new search always restarts paging at result 1.
            uTube.StartIndex = 1;
            switch (cboOrderBy.SelectedIndex)
            {
                case 0:
                    ucResults1.Orderby = "published";
                    break;
                case 1:
                    ucResults1.Orderby = "rating";
                    break;
                case 2:
                    ucResults1.Orderby = "relevance";
                    break;
                case 3:
                    ucResults1.Orderby = "viewCount";
                    break;
            }

            ucResults1.Title = txtSearch.Text;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string _category = "";
            // The loop starts at 1. "All" adds nothing itself; its effect comes from the
            // individual categories it checked.
            for (int i = 1; i < lvwCategories.Items.Count; i++)
            {
                if (lvwCategories.Items[i].Checked == true)
                {
                    switch (i)
                    {
                        case 0:
                            // Each category name ends with "%2C", the URL-encoded comma. The
                            // trailing one is stripped after the loop.
                            sb.Append("All%2C");
                            break;
                        case 1:
                            sb.Append("Cars & Vehicles%2C");
                            break;
                        case 2:
                            sb.Append("Comedy%2C");
                            break;
                        case 3:
                            sb.Append("Education%2C");
                            break;
                        case 4:
                            sb.Append("Entertainment%2C");
                            break;
                        case 5:
                            sb.Append("Film & Animation%2C");
                            break;
                        case 6:
                            sb.Append("Gaming%2C");
                            break;
                        case 7:
                            sb.Append("Howto & Style%2C");
                            break;
                        case 8:
                            sb.Append("Music%2C");
                            break;
                        case 9:
                            sb.Append("News & Politics%2C");
                            break;
                        case 10:
                            sb.Append("Non-profits & Activismm%2C");
                            break;
                        case 11:
                            sb.Append("People & Blogs%2C");
                            break;
                        case 12:
                            sb.Append("Pets & Animals%2C");
                            break;
                        case 13:
                            sb.Append("Science & Technology%2C");
                            break;
                        case 14:
                            sb.Append("Sport%2C");
                            break;
                        case 15:
                            sb.Append("Travel & Events%2C");
                            break;
                    }
                }
            }
            // Drops the last three characters (the final "%2C"), then encodes '&' and spaces. For
            // example, "Comedy%2CPets & Animals%2C" becomes
            // "category=Comedy%2CPets%20%26%20Animals".
            _category = "category=" + sb.ToString().Substring(0, sb.ToString().Length - 3).Replace("&", "%26").Replace(" ", "%20");
            ucResults1.Category = _category;
            ucResults1.Search(true);
            this.Cursor = System.Windows.Forms.Cursors.Default;

            //Update AutoComplete
            AutoComplete.Add(txtSearch.Text);
            ReloadAutoComplete();
        }

        /// <summary>
        /// Builds a fresh collection and replaces the whole custom source. A null result from
        /// GetTitles leaves the current suggestions as they are.
        /// </summary>
        private void ReloadAutoComplete()
        {
            //Update AutoComplete
            AutoCompleteStringCollection _titleCollection = new AutoCompleteStringCollection();

            System.Collections.Generic.List<AutoCompleteInfo> _autoCompletes = AutoComplete.GetTitles();
            if (_autoCompletes == null)
            {
                return;
            }
            foreach (AutoCompleteInfo info in _autoCompletes)
            {
                _titleCollection.Add(info._title);
            }
            txtSearch.AutoCompleteCustomSource = _titleCollection;
        }
        /// <summary>
        /// Re-entry guard. Setting Checked inside lvwCategories_ItemChecked raises ItemChecked
        /// again.
        /// </summary>
        private bool _ignore = false;
        /// <summary>
        /// Keeps "All" at index 0 in step with the rest. Toggling "All" sets every other item to
        /// match. Toggling any other item checks "All" only when every other item is checked.
        /// </summary>
        private void lvwCategories_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                if (Loading == true)
                {
                    return;
                }
                if (_ignore == true)
                {
                    return;
                }
                _ignore = true;

                if (e.Item.Index == 0)
                {
                    if (lvwCategories.Items[0].Checked == true)
                    {
                        for (int i = 1; i < lvwCategories.Items.Count; i++)
                        {

                            lvwCategories.Items[i].Checked = true;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < lvwCategories.Items.Count; i++)
                        {
                            lvwCategories.Items[i].Checked = false;
                        }
                    }
                }
                else
                {
                    bool _isChecked = true;
                    for (int i = 1; i < lvwCategories.Items.Count; i++)
                    {
                        if (lvwCategories.Items[i].Checked == false)
                        {
                            _isChecked = false;
                            break;
                        }
                    }

                    if (_isChecked == true)
                    {
                        lvwCategories.Items[0].Checked = true;
                    }
                    else
                    {
                        lvwCategories.Items[0].Checked = false;
                    }

                }
            }
            catch
            { }

            // This runs after the empty catch as well, so the guard is never left set after an
            // exception.
            _ignore = false;
        }
        /// <summary>
        /// Enter runs the search. The button is passed as sender and e is null; the handler reads
        /// neither.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnSearchuTube_Click(this.btnSearchuTube, null);
            }

        }
        private void frmCentre_Load(object sender, EventArgs e)
        {
            txtSearch.SelectAll();
            txtSearch.Focus();
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ucResults1.SearchForward();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ucResults1.SearchBackWard();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void txtSplicePath_TextChanged(object sender, EventArgs e)
        {
            if (IsExportedValidated())
            {
                btnExportVideo2Drive.Enabled = true;
            }
            else
            {
                btnExportVideo2Drive.Enabled = false;
            }
        }

        private void txtSelectedFile_TextChanged(object sender, EventArgs e)
        {
            if (IsExportedValidated())
            {
                btnExportVideo2Drive.Enabled = true;
            }
            else
            {
                btnExportVideo2Drive.Enabled = false;
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAll();
        }
        /// <summary>
        /// The selection is cleared, then each row is selected, so the whole list ends up selected.
        /// Focus moves to the list afterwards.
        /// </summary>
        private void SelectAll()
        {
            lvwTracks.SelectedItems.Clear();
            for (int i = 0; i < lvwTracks.Items.Count; i++)
            {
                lvwTracks.Items[i].Selected = true;
            }
            lvwTracks.Focus();
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog();
        }
        /// <summary>
        /// The box shows the title with illegal characters removed. Tag carries the track's real
        /// file location, and that is the export source. Editing the box text does not change the
        /// source.
        /// </summary>
        private void btnExportVideo_Click(object sender, EventArgs e)
        {
            txtSelectedFile.Text = General.RemoveIllegalCharacters(this.lvwTracks.SelectedItems[0].Text);
            txtSelectedFile.Tag = ((TrackInfo)this.lvwTracks.SelectedItems[0].Tag)._location;
        }


        /// <summary>
        /// Only empty strings fail. Whitespace-only values pass.
        /// </summary>
        private bool IsExportedValidated()
        {
            if (txtSelectedFile.Text == "")
            {
                return false;
            }
            if (txtSplicePath.Text == "")
            {
                return false;
            }
            if (txSpliceFileName.Text == "")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs synchronously on the UI thread. ".mpg" in the source is replaced by ".flv" so the
        /// FLV file is read. _dir is the target path without extension, as built by the caller. The
        /// button and bar are reset whether or not extraction throws.
        /// </summary>
        private void ConvertToMP3(string _titleIn, string _dir)
        {
            try
            {
                prgsplice.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
                FLVFile flvFile = new FLVFile(_titleIn.Replace(".mpg", ".flv"));
                flvFile.ExtractStreams(true, false, true, _dir);
            }
            catch (Exception ex)
            {
                General.ErrorHandler(ex, "Code #109");
            }
            btnExportVideo2Drive.Enabled = true;
            prgsplice.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
        }
        /// <summary>
        /// Same flow as ConvertToMP3; only the second ExtractStreams flag differs. _dir is again
        /// the target path without extension.
        /// </summary>
        private void ConvertToAVI(string _titleIn, string _dir)
        {
            try
            {
                prgsplice.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
                FLVFile flvFile = new FLVFile(_titleIn.Replace(".mpg", ".flv"));
                flvFile.ExtractStreams(true, true, true, _dir);
            }
            catch (Exception ex)
            {
                General.ErrorHandler(ex, "Code #110");
            }
            btnExportVideo2Drive.Enabled = true;
            prgsplice.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
        }

        /// <summary>
        /// Starts convertor.exe from the startup folder with -i "in" "out". Double quotes are
        /// stripped from both paths so they cannot break the argument quoting. It returns at once,
        /// and completion is reported by ffmpeg_ExitedWMV.
        /// </summary>
        private void ConvertToWMV(string _titleIn, string _titleOut)
        {
            try
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.Arguments = " -i \"" + _titleIn.Replace("\"", "") + "\" \"" + _titleOut.Replace("\"", "") + "\"";
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
                proc.EnableRaisingEvents = true;
                proc.Exited += new EventHandler(ffmpeg_ExitedWMV);
                proc.Start();
            }
            catch
            { }
        }
        /// <summary>
        /// Exited is raised on a thread-pool thread, so UI updates go through Invoke. Success is
        /// judged only by whether the output file exists, not by the exit code. The path is rebuilt
        /// from the text boxes at exit time. Afterwards the process object is disposed.
        /// </summary>
        private void ffmpeg_ExitedWMV(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".wmv") == false)
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion failed");
            }
            else
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
            }

            this.Invoke(_resetExport);
            ((System.Diagnostics.Process)sender).Dispose();
        }

        /// <summary>
        /// This one has no try. A failure in Start reaches the catch in btnExportVideo2Drive_Click,
        /// which re-enables the button.
        /// </summary>
        private void ConvertToMP4(string _titleIn, string _titleOut)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.Arguments = " -i \"" + _titleIn.Replace("\"", "") + "\" \"" + _titleOut.Replace("\"", "") + "\"";
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
            proc.EnableRaisingEvents = true;
            proc.Exited += new EventHandler(ffmpeg_ExitedMP4);
            proc.Start();
        }
        /// <summary>
        /// Same checks as ffmpeg_ExitedWMV, but for the .mp4 output.
        /// </summary>
        private void ffmpeg_ExitedMP4(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mp4") == false)
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion failed");
            }
            else
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
            }

            this.Invoke(_resetExport);
            ((System.Diagnostics.Process)sender).Dispose();
        }




        
        /// <summary>
        /// Same launch pattern as ConvertToWMV; ffmpeg_ExitedMPA reports the result.
        /// </summary>
        private void ConvertToMPA(string _titleIn, string _titleOut)
        {
            try
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.Arguments = " -i \"" + _titleIn.Replace("\"", "") + "\" \"" + _titleOut.Replace("\"", "") + "\"";
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
                proc.EnableRaisingEvents = true;
                proc.Exited += new EventHandler(ffmpeg_ExitedMPA);
                proc.Start();
            }
            catch
            { }
        }
        /// <summary>
        /// Same checks as ffmpeg_ExitedWMV, but for the .mpa output.
        /// </summary>
        private void ffmpeg_ExitedMPA(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".mpa") == false)
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion failed");
            }
            else
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
            }

            this.Invoke(_resetExport);
            ((System.Diagnostics.Process)sender).Dispose();
        }

        /// <summary>
        /// Same launch pattern as ConvertToWMV; ffmpeg_ExitedAAC reports the result.
        /// </summary>
        private void ConvertToAAC(string _titleIn, string _titleOut)
        {
            try
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.Arguments = " -i \"" + _titleIn.Replace("\"", "") + "\" \"" + _titleOut.Replace("\"", "") + "\"";
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                proc.StartInfo.FileName = Application.StartupPath + "\\convertor.exe";
                proc.EnableRaisingEvents = true;
                proc.Exited += new EventHandler(ffmpeg_ExitedAAC);
                proc.Start();
            }
            catch
            { }
        }
        /// <summary>
        /// Same checks as ffmpeg_ExitedWMV, but for the .aac output.
        /// </summary>
        private void ffmpeg_ExitedAAC(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(txtSplicePath.Text + "\\" + txSpliceFileName.Text + ".aac") == false)
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion failed");
            }
            else
            {
                this.Invoke(_delegateUpdateProgressBarText, "Conversion Completed");
            }

            this.Invoke(_resetExport);
            ((System.Diagnostics.Process)sender).Dispose();
        }

       
        /// <summary>
        /// Activation is checked first. If it fails, the tabs are disabled and the key dialog opens
        /// instead of exporting. The button stays disabled until ResetExport, a Convert method or
        /// the catch below re-enables it.
        /// </summary>
        private void btnExportVideo2Drive_Click(object sender, EventArgs e)
        {
            //Check Activator
            if (!uTubeGrabber.WorkingClasses.Activator.CheckActivation())
            {
                tabControl1.Enabled = false;
                enterLicenseKeyToolStripMenuItem_Click(null, null);
                return;
            }
            else
            {
                tabControl1.Enabled = true;
            }
            btnExportVideo2Drive.Enabled = false;

            try
            {
                this.prgsplice.Text = "";
                if (IsExportedValidated())
                {
                    prgsplice.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;


                    //check and convert selected file
                    if (cboExportExt.Text.Substring(0, 3) == "MPG")
                    {
                        //simple copy
                        //first
                        if (this.txtSplicePath.Text.EndsWith("\\") == false)
                        {
                            txtSplicePath.Text = txtSplicePath.Text + "\\";
                        }

                        // File.Copy without the overwrite flag throws if the target exists, so any
                        // old file is deleted first.
                        if (System.IO.File.Exists(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mpg") == true)
                        {
                            System.IO.File.Delete(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mpg");
                        }
                        // MPG is a plain copy from the Tag path. It finishes synchronously, so the
                        // result is reported here.
                        System.IO.File.Copy(this.txtSelectedFile.Tag.ToString(), this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mpg");
                        UpdateProgressBarText("Conversion Completed");
                        ResetExport();
                    }
                    else if (cboExportExt.Text.Substring(0, 3) == "WMV")
                    {
                        // The old output is removed before the converter starts, so the existence
                        // check in the Exited handler sees only the new file.
                        if (System.IO.File.Exists(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".wmv") == true)
                        {
                            System.IO.File.Delete(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".wmv");
                        }
                        ConvertToWMV(this.txtSelectedFile.Tag.ToString(), this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".wmv");
                    }
                    else if (cboExportExt.Text.Substring(0, 3) == "MP3")
                    {
                        if (System.IO.File.Exists(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mp3") == true)
                        {
                            System.IO.File.Delete(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mp3");
                        }
                        // MP3 and AVI receive the target path without an extension.
                        ConvertToMP3(this.txtSelectedFile.Tag.ToString(), this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text);
                    }

                    else if (cboExportExt.Text.Substring(0, 3) == "MPA")
                    {
                        if (System.IO.File.Exists(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mpa") == true)
                        {
                            System.IO.File.Delete(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mpa");
                        }
                        ConvertToMPA(this.txtSelectedFile.Tag.ToString(), this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mpa");
                    }
                    else if (cboExportExt.Text.Substring(0, 3) == "MP4")
                    {
                        if (System.IO.File.Exists(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mp4") == true)
                        {
                            System.IO.File.Delete(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mp4");
                        }
                        ConvertToMP4(this.txtSelectedFile.Tag.ToString(), this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".mp4");
                    }
                    else if (cboExportExt.Text.Substring(0, 3) == "AAC")
                    {
                        if (System.IO.File.Exists(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".aac") == true)
                        {
                            System.IO.File.Delete(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".aac");
                        }
                        ConvertToAAC(this.txtSelectedFile.Tag.ToString(), this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".aac");
                    }
                    else if (cboExportExt.Text.Substring(0, 3) == "AVI")
                    {
                        if (System.IO.File.Exists(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".avi") == true)
                        {
                            System.IO.File.Delete(this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text + ".avi");
                        }
                        ConvertToAVI(this.txtSelectedFile.Tag.ToString(), this.txtSplicePath.Text + "\\" + this.txSpliceFileName.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // Resets the button and bar itself, because a failure here means no Exited handler
                // or Convert method will do it.
                General.ErrorHandler(ex, "Code #111");
                btnExportVideo2Drive.Enabled = true;
                prgsplice.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
            }

        }

        private void lvwTracks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PlayVideo();

        }
        /// <summary>
        /// The Player tab opens even when nothing is selected. Only the first selected track is
        /// played.
        /// </summary>
        private void PlayVideo()
        {
            tabControl1.SelectedTab = tiPlayer;
            if (this.lvwTracks.SelectedItems.Count > 0)
            {
                TrackInfo _selectedTrack = (TrackInfo)lvwTracks.SelectedItems[0].Tag;
                this.axWindowsMediaPlayer1.URL = _selectedTrack._location;
                this.axWindowsMediaPlayer1.Ctlcontrols.play();
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            PlayVideo();
        }

        /// <summary>
        /// The path changes only when the dialog returns OK. txtSplicePath is read-only, so this is
        /// the only way to set it from the UI.
        /// </summary>
        private void btnBrowseSplice_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtSplicePath.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                General.ErrorHandler(ex, "Code #112");
            }

        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnPaste_Click(null, null);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCopyTrack_Click(null, null);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCut_Click(null, null);
        }

        /// <summary>
        /// The rename is stored under the playlist named by the tree's selected node. LabelEdit is
        /// switched off again, so labels can be edited only through Rename Track.
        /// </summary>
        private void lvwTracks_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            PlayListTracks.RenameTrack(this.lvwTracks.SelectedItems[0].Text, e.Label, ucLibrary1.tvLibrary.SelectedNode.Text);
            lvwTracks.LabelEdit = false;
        }

        /// <summary>
        /// Sets the context-menu entries from the selected tree node and whether any rows are
        /// selected. Under MyPlayLists, remove-from-library is off and paste follows the paste
        /// buffer. Under "All video", cut and paste are off. Group nodes such as authors or
        /// categories disable the editing entries. Any exception is ignored and the previous states
        /// remain.
        /// </summary>
        private void ContextMenuLibrary_PopupShowing(object sender, EventArgs e)
        {
            try
            {
                if (ucLibrary1.tvLibrary.SelectedNode != null)
                {
                    //Let's see if this is a play list
                    if (ucLibrary1.tvLibrary.SelectedNode.Parent != null)
                    {
                        if (ucLibrary1.tvLibrary.SelectedNode.Parent.Text == General.ReadResourceValue("MyPlayLists"))
                        {
                            btnRemoveFromLibrary.Enabled = false;
                            if (lvwTracks.SelectedItems.Count > 0)
                            {
                                btnCut.Enabled = true;
                                btnCopyTrack.Enabled = true;
                                btnRenameTrack.Enabled = true;
                                btnRemoveFromPlayList.Enabled = true;
                                btnPlay.Enabled = true;
                                btnExportVideo.Enabled = true;
                            }
                            else
                            {
                                btnPlay.Enabled = false;
                                btnExportVideo.Enabled = false;
                                btnCut.Enabled = false;
                                btnCopyTrack.Enabled = false;
                                btnRenameTrack.Enabled = false;
                                btnRemoveFromPlayList.Enabled = false;
                            }
                            EnablePasteButton();
                        }
                        //Now let's check to see if it's in a video
                        else if (ucLibrary1.tvLibrary.SelectedNode.Parent.Text == General.ReadResourceValue("AllVideo"))
                        {
                            if (lvwTracks.SelectedItems.Count > 0)
                            {
                                btnPlay.Enabled = true;
                                btnExportVideo.Enabled = true;
                                btnRemoveFromLibrary.Enabled = true;
                                btnRemoveFromPlayList.Enabled = false;
                                btnCut.Enabled = false;
                                btnPaste.Enabled = false;
                                btnRenameTrack.Enabled = true;
                                btnCopyTrack.Enabled = true;
                            }
                            else
                            {
                                btnPlay.Enabled = false;
                                btnExportVideo.Enabled = false;
                                btnRemoveFromLibrary.Enabled = false;
                                btnRemoveFromPlayList.Enabled = false;
                                btnCut.Enabled = false;
                                btnPaste.Enabled = false;
                                btnRenameTrack.Enabled = false;
                                btnCopyTrack.Enabled = false;
                            }
                        }

                        else if (ucLibrary1.tvLibrary.SelectedNode.FullPath.Contains(General.ReadResourceValue("AllVideo")))
                        {
                            btnRemoveFromPlayList.Enabled = false;
                            btnCut.Enabled = false;
                            btnPaste.Enabled = false;
                            btnRenameTrack.Enabled = true;
                            if (lvwTracks.SelectedItems.Count > 0)
                            {
                                btnCut.Enabled = true;
                                btnCopyTrack.Enabled = true;
                                btnRenameTrack.Enabled = true;
                                btnRemoveFromPlayList.Enabled = true;
                                btnPlay.Enabled = true;
                                btnExportVideo.Enabled = true;
                            }
                            else
                            {
                                btnPlay.Enabled = false;
                                btnExportVideo.Enabled = false;
                                btnRemoveFromLibrary.Enabled = false;
                                btnRemoveFromPlayList.Enabled = false;
                                btnCut.Enabled = false;
                                btnPaste.Enabled = false;
                                btnRenameTrack.Enabled = false;
                                btnCopyTrack.Enabled = false;
                                btnRenameTrack.Enabled = false;
                            }
                        }
                        else
                        {
                            if (lvwTracks.SelectedItems.Count > 0)
                            {
                                btnCut.Enabled = true;
                                btnCopyTrack.Enabled = true;
                                btnRenameTrack.Enabled = true;
                                btnRemoveFromPlayList.Enabled = true;
                            }
                            else
                            {
                                btnCut.Enabled = false;
                                btnCopyTrack.Enabled = false;
                                btnRenameTrack.Enabled = false;
                                btnRemoveFromPlayList.Enabled = false;
                            }
                        }

                    }
                    else
                    {
                        if (ucLibrary1.tvLibrary.SelectedNode.Text == General.ReadResourceValue("AllVideo"))
                        {
                            if (lvwTracks.SelectedItems.Count > 0)
                            {
                                btnPlay.Enabled = true;
                                btnExportVideo.Enabled = true;
                                btnRemoveFromLibrary.Enabled = true;
                                btnRemoveFromPlayList.Enabled = false;
                                btnCut.Enabled = false;
                                btnPaste.Enabled = false;
                                btnRenameTrack.Enabled = true;
                                btnCopyTrack.Enabled = true;
                            }
                            else
                            {
                                btnPlay.Enabled = false;
                                btnExportVideo.Enabled = false;
                                btnRemoveFromLibrary.Enabled = false;
                                btnRemoveFromPlayList.Enabled = false;
                                btnCut.Enabled = false;
                                btnPaste.Enabled = false;
                                btnRenameTrack.Enabled = false;
                                btnCopyTrack.Enabled = false;
                            }
                        }
                        else
                        {
                            //this will be for stuff like my playlist, author/category/title
                            DisableTrackMenu();
                        }

                    }
                }
                else
                {
                    DisableTrackMenu();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ListViewItem.BeginEdit throws unless LabelEdit is true, so it is turned on first.
        /// lvwTracks_AfterLabelEdit turns it off again.
        /// </summary>
        private void btnRenameTrack_Click(object sender, EventArgs e)
        {
            lvwTracks.LabelEdit = true;
            lvwTracks.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// For each pass, in order: remove the library record, try to delete the thumbnail (errors
        /// ignored), remove the row, remove the track from every playlist, then delete the media
        /// file. Any other exception ends the loop and is reported.
        /// </summary>
        private void btnRemoveFromLibrary_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem lik in lvwTracks.SelectedItems)
                {
                    TrackInfo trackInfo = (TrackInfo)lvwTracks.SelectedItems[0].Tag;

                    //delete from library
                    Tracks.Delete(trackInfo);

                    //delete thumbnail
                    try
                    {
                        System.IO.File.Delete(trackInfo._thumbnail);
                    }
                    catch
                    { }
                    lvwTracks.Items.Remove(lvwTracks.SelectedItems[0]);

                    System.Collections.Generic.List<PlayListInfo> arrPlayList = PlayList.GetPlayLists();


                    if (arrPlayList != null)
                    foreach (PlayListInfo info in arrPlayList)
                    {
                        // Each playlist is loaded into PlayListTracks before Delete runs against
                        // it.
                        PlayListTracks.InitPlayListTracks(info._title);
                        PlayListTracks.Delete(trackInfo._title, info._title);
                    }

                    System.IO.File.Delete(trackInfo._location);
                }
            }
            catch (Exception ex)
            {
                General.ErrorHandler(ex, "Code #113");
            }
        }

        /// <summary>
        /// The items are stored in the paste buffer before they are removed from the current
        /// playlist and the view, so Paste can still add them. Errors are ignored.
        /// </summary>
        private void btnCut_Click(object sender, EventArgs e)
        {
            try
            {
                _arrPasteItems.Clear();
                foreach (ListViewItem li in lvwTracks.SelectedItems)
                {
                    _arrPasteItems.Add(li);
                }
                lvwTracks.SuspendLayout();
                foreach (ListViewItem li in lvwTracks.SelectedItems)
                {
                    PlayListTracks.Delete(li.Text, ucLibrary1.tvLibrary.SelectedNode.Text);
                    lvwTracks.Items.Remove(li);
                }
                lvwTracks.ResumeLayout();
            }
            catch
            { }

        }

        /// <summary>
        /// Replaces the paste buffer with the selected rows. Nothing is removed.
        /// </summary>
        private void btnCopyTrack_Click(object sender, EventArgs e)
        {
            try
            {
                _arrPasteItems.Clear();

                foreach (ListViewItem li in lvwTracks.SelectedItems)
                {
                    _arrPasteItems.Add(li);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each buffered item is added to the view and to PlayListTracks, and the playlist named by
        /// the selected node is saved after every item. Errors are ignored, so items added before a
        /// failure stay.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem li in _arrPasteItems)
                {
                    lvwTracks.Items.Add(li);
                    TrackInfo _trackInfo = (TrackInfo)li.Tag;
                    PlayListTracks.AddTrack(_trackInfo);
                    PlayListTracks.SaveObject(ucLibrary1.tvLibrary.SelectedNode.Text);
                }



            }
            catch
            {
            }
        }

        /// <summary>
        /// Loading is held true during SetLanguage, so rebuilding lvwCategories does not trigger
        /// check syncing. SetLanguage resolves the culture again through General.GetCulture. The
        /// library tree and result captions are relabelled afterwards.
        /// </summary>
        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            Loading = true;
            General.SetCulture("en");
            General.CultureFile = "en";
            SetLanguage();
            Loading = false;
            ucLibrary1.SetLanguage();

            ucResults1.ChangeLanguage();
        }

        /// <summary>
        /// Same sequence as mnuEnglish_Click, with "es".
        /// </summary>
        private void mnuSpanish_Click(object sender, EventArgs e)
        {
            Loading = true;
            General.SetCulture("es");
            General.CultureFile = "es";
            SetLanguage();
            Loading = false;
            ucLibrary1.SetLanguage();

            ucResults1.ChangeLanguage();
        }

        /// <summary>
        /// Same sequence as mnuEnglish_Click, with "fr".
        /// </summary>
        private void mnuFrench_Click(object sender, EventArgs e)
        {
            Loading = true;
            General.SetCulture("fr");
            General.CultureFile = "fr";
            SetLanguage();
            Loading = false;
            ucLibrary1.SetLanguage();

            ucResults1.ChangeLanguage();
        }

        /// <summary>
        /// Same sequence as mnuEnglish_Click, with "de".
        /// </summary>
        private void mnuGermany_Click(object sender, EventArgs e)
        {
            Loading = true;
            General.SetCulture("de");
            General.CultureFile = "de";
            SetLanguage();
            Loading = false;
            ucLibrary1.SetLanguage();

            ucResults1.ChangeLanguage();
        }

        /// <summary>
        /// Same sequence as mnuEnglish_Click, with "it".
        /// </summary>
        private void mnuItalian_Click(object sender, EventArgs e)
        {
            Loading = true;
            General.SetCulture("it");
            General.CultureFile = "it";
            SetLanguage();
            Loading = false;
            ucLibrary1.SetLanguage();

            ucResults1.ChangeLanguage();
        }

        private void mnuCommentsSuggestions_Click(object sender, EventArgs e)
        {
            try 
            {
                frmSuggestions frm = new frmSuggestions();
                frm.ShowDialog(); 
            }
            catch (Exception ex)
            {
                General.ErrorHandler(ex, "Error Code 909");
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the lvwCategories items and cboOrderBy items here matches the index
        /// switches in btnSearchuTube_Click. cboExportExt is sorted, so its display order is
        /// alphabetical, not the AddRange order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCentre));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("All");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Cars & Vehicles");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Comedy");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Education");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Entertainment");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Film & Animation");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Gaming");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Howto & Style");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("Music");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("News & Politics");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("Non-profits & Activism");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("People & Blogs");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("Pets & Animals");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("Science & Technology");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("Sport");
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("Travel & Events");
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpanish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrench = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGermany = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItalian = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLicenseKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommentsSuggestions = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tcp = new DevComponents.DotNetBar.TabControlPanel();
            this.pResults = new System.Windows.Forms.Panel();
            this.ucResults1 = new uTubeGrabber.UserControls.ucResults();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.lblPreviousTen = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblNext10 = new System.Windows.Forms.ToolStripLabel();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.pSearchPanel = new System.Windows.Forms.Panel();
            this.txtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lvwCategories = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.btnSearchuTube = new DevComponents.DotNetBar.ButtonX();
            this.cboOrderBy = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblOrderBy = new DevComponents.DotNetBar.LabelX();
            this.lblCategories = new DevComponents.DotNetBar.LabelX();
            this.lblSearch = new DevComponents.DotNetBar.LabelX();
            this.pSearchBoxLabel = new System.Windows.Forms.Panel();
            this.btnSearchBoxCaption = new DevComponents.DotNetBar.ButtonX();
            this.tiSearch = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.pExport = new System.Windows.Forms.Panel();
            this.lblExportProgress = new DevComponents.DotNetBar.LabelX();
            this.lblExportExtension = new DevComponents.DotNetBar.LabelX();
            this.lblExportTo = new DevComponents.DotNetBar.LabelX();
            this.lblSaveAs = new DevComponents.DotNetBar.LabelX();
            this.lblSelectedTrack = new DevComponents.DotNetBar.LabelX();
            this.txtSplicePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSelectedFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cboExportExt = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cboAAC = new DevComponents.Editors.ComboItem();
            this.cboMP3 = new DevComponents.Editors.ComboItem();
            this.cboMP4 = new DevComponents.Editors.ComboItem();
            this.cboMPG = new DevComponents.Editors.ComboItem();
            this.cboWMV = new DevComponents.Editors.ComboItem();
            this.btnBrowseSplice = new DevComponents.DotNetBar.ButtonX();
            this.prgsplice = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.txSpliceFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnExportVideo2Drive = new DevComponents.DotNetBar.ButtonX();
            this.pTracks = new System.Windows.Forms.Panel();
            this.pTracks2 = new System.Windows.Forms.Panel();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.ContextMenuLibrary = new DevComponents.DotNetBar.ButtonItem();
            this.btnExportVideo = new DevComponents.DotNetBar.ButtonItem();
            this.btnPlay = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemoveFromLibrary = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemoveFromPlayList = new DevComponents.DotNetBar.ButtonItem();
            this.btnRenameTrack = new DevComponents.DotNetBar.ButtonItem();
            this.btnCut = new DevComponents.DotNetBar.ButtonItem();
            this.btnCopyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.btnPaste = new DevComponents.DotNetBar.ButtonItem();
            this.lvwTracks = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chAuthor = new System.Windows.Forms.ColumnHeader();
            this.chCategory = new System.Windows.Forms.ColumnHeader();
            this.chDuration = new System.Windows.Forms.ColumnHeader();
            this.chTN = new System.Windows.Forms.ColumnHeader();
            this.chBlank = new System.Windows.Forms.ColumnHeader();
            this.ilTracks = new System.Windows.Forms.ImageList(this.components);
            this.pTrackTitle = new System.Windows.Forms.Panel();
            this.btnTrackCaption = new DevComponents.DotNetBar.ButtonX();
            this.pPlayLists = new System.Windows.Forms.Panel();
            this.ucLibrary1 = new uTubeGrabber.UserControls.ucLibrary();
            this.tiLibrary = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.tiPlayer = new DevComponents.DotNetBar.TabItem(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tcp.SuspendLayout();
            this.pResults.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pSearchPanel.SuspendLayout();
            this.pSearchBoxLabel.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.pExport.SuspendLayout();
            this.pTracks.SuspendLayout();
            this.pTracks2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.pTrackTitle.SuspendLayout();
            this.pPlayLists.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "published";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "rating";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "relevance";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "viewCount";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(884, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(103, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.toolStripSeparator7,
            this.mnuSelect});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(37, 20);
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuCut
            // 
            this.mnuCut.Image = ((System.Drawing.Image)(resources.GetObject("mnuCut.Image")));
            this.mnuCut.ImageTransparentColor = System.Drawing.Color.Black;
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.Size = new System.Drawing.Size(152, 22);
            this.mnuCut.Text = "Cu&t";
            this.mnuCut.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopy.Image")));
            this.mnuCopy.ImageTransparentColor = System.Drawing.Color.Black;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(152, 22);
            this.mnuCopy.Text = "&Copy";
            this.mnuCopy.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Image = ((System.Drawing.Image)(resources.GetObject("mnuPaste.Image")));
            this.mnuPaste.ImageTransparentColor = System.Drawing.Color.Black;
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(152, 22);
            this.mnuPaste.Text = "&Paste";
            this.mnuPaste.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuSelect
            // 
            this.mnuSelect.Name = "mnuSelect";
            this.mnuSelect.Size = new System.Drawing.Size(152, 22);
            this.mnuSelect.Text = "Select &All";
            this.mnuSelect.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguage,
            this.toolStripSeparator3,
            this.mnuAbout,
            this.toolStripSeparator2,
            this.mnuLicenseKey,
            this.mnuCommentsSuggestions});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnglish,
            this.mnuSpanish,
            this.mnuFrench,
            this.mnuGermany,
            this.mnuItalian});
            this.mnuLanguage.Name = "mnuLanguage";
            this.mnuLanguage.Size = new System.Drawing.Size(197, 22);
            this.mnuLanguage.Text = "Language";
            // 
            // mnuEnglish
            // 
            this.mnuEnglish.Checked = true;
            this.mnuEnglish.CheckOnClick = true;
            this.mnuEnglish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuEnglish.Image = global::uTubeGrabber.Properties.Resources.uk;
            this.mnuEnglish.Name = "mnuEnglish";
            this.mnuEnglish.Size = new System.Drawing.Size(128, 22);
            this.mnuEnglish.Text = "English";
            this.mnuEnglish.Click += new System.EventHandler(this.mnuEnglish_Click);
            // 
            // mnuSpanish
            // 
            this.mnuSpanish.CheckOnClick = true;
            this.mnuSpanish.Image = global::uTubeGrabber.Properties.Resources.spain;
            this.mnuSpanish.Name = "mnuSpanish";
            this.mnuSpanish.Size = new System.Drawing.Size(128, 22);
            this.mnuSpanish.Text = "Spanish";
            this.mnuSpanish.Click += new System.EventHandler(this.mnuSpanish_Click);
            // 
            // mnuFrench
            // 
            this.mnuFrench.CheckOnClick = true;
            this.mnuFrench.Image = global::uTubeGrabber.Properties.Resources.france;
            this.mnuFrench.Name = "mnuFrench";
            this.mnuFrench.Size = new System.Drawing.Size(128, 22);
            this.mnuFrench.Text = "French";
            this.mnuFrench.Click += new System.EventHandler(this.mnuFrench_Click);
            // 
            // mnuGermany
            // 
            this.mnuGermany.CheckOnClick = true;
            this.mnuGermany.Image = global::uTubeGrabber.Properties.Resources.germany;
            this.mnuGermany.Name = "mnuGermany";
            this.mnuGermany.Size = new System.Drawing.Size(128, 22);
            this.mnuGermany.Text = "Germany";
            this.mnuGermany.Click += new System.EventHandler(this.mnuGermany_Click);
            // 
            // mnuItalian
            // 
            this.mnuItalian.CheckOnClick = true;
            this.mnuItalian.Image = global::uTubeGrabber.Properties.Resources.italy;
            this.mnuItalian.Name = "mnuItalian";
            this.mnuItalian.Size = new System.Drawing.Size(128, 22);
            this.mnuItalian.Text = "Italian";
            this.mnuItalian.Click += new System.EventHandler(this.mnuItalian_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(194, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(197, 22);
            this.mnuAbout.Text = "&About ...";
            this.mnuAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(194, 6);
            // 
            // mnuLicenseKey
            // 
            this.mnuLicenseKey.Name = "mnuLicenseKey";
            this.mnuLicenseKey.Size = new System.Drawing.Size(197, 22);
            this.mnuLicenseKey.Text = "Enter License Key";
            this.mnuLicenseKey.Click += new System.EventHandler(this.enterLicenseKeyToolStripMenuItem_Click);
            // 
            // mnuCommentsSuggestions
            // 
            this.mnuCommentsSuggestions.Name = "mnuCommentsSuggestions";
            this.mnuCommentsSuggestions.Size = new System.Drawing.Size(197, 22);
            this.mnuCommentsSuggestions.Text = "Comments/Suggestions";
            this.mnuCommentsSuggestions.Click += new System.EventHandler(this.mnuCommentsSuggestions_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 574);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(884, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // lblInfo
            // 
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tcp);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(884, 550);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tiSearch);
            this.tabControl1.Tabs.Add(this.tiPlayer);
            this.tabControl1.Tabs.Add(this.tiLibrary);
            this.tabControl1.Text = "tabControl1";
            // 
            // tcp
            // 
            this.tcp.Controls.Add(this.pResults);
            this.tcp.Controls.Add(this.pSearchPanel);
            this.tcp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcp.Location = new System.Drawing.Point(0, 26);
            this.tcp.Name = "tcp";
            this.tcp.Padding = new System.Windows.Forms.Padding(1);
            this.tcp.Size = new System.Drawing.Size(884, 524);
            this.tcp.Style.BackColor1.Color = System.Drawing.Color.FromArgb(144, 156, 187);
            this.tcp.Style.BackColor2.Color = System.Drawing.Color.FromArgb(230, 233, 240);
            this.tcp.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tcp.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tcp.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tcp.Style.GradientAngle = 90;
            this.tcp.TabIndex = 1;
            this.tcp.TabItem = this.tiSearch;
            // 
            // pResults
            // 
            this.pResults.AutoScroll = true;
            this.pResults.AutoSize = true;
            this.pResults.BackColor = System.Drawing.Color.Transparent;
            this.pResults.Controls.Add(this.ucResults1);
            this.pResults.Controls.Add(this.toolStrip1);
            this.pResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pResults.Location = new System.Drawing.Point(281, 1);
            this.pResults.Name = "pResults";
            this.pResults.Size = new System.Drawing.Size(602, 522);
            this.pResults.TabIndex = 1;
            // 
            // ucResults1
            // 
            this.ucResults1.AutoScroll = true;
            this.ucResults1.BackColor = System.Drawing.Color.White;
            this.ucResults1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucResults1.Category = null;
            this.ucResults1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucResults1.Location = new System.Drawing.Point(0, 25);
            this.ucResults1.Name = "ucResults1";
            this.ucResults1.Orderby = null;
            this.ucResults1.Size = new System.Drawing.Size(602, 497);
            this.ucResults1.TabIndex = 1;
            this.ucResults1.Title = null;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrevious,
            this.lblPreviousTen,
            this.toolStripSeparator1,
            this.lblNext10,
            this.btnNext});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(602, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnPrevious
            // 
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevious.Image = global::uTubeGrabber.Properties.Resources.ButtonBack;
            this.btnPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(23, 22);
            this.btnPrevious.Text = "toolStripButton1";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblPreviousTen
            // 
            this.lblPreviousTen.AutoSize = false;
            this.lblPreviousTen.Name = "lblPreviousTen";
            this.lblPreviousTen.Size = new System.Drawing.Size(63, 22);
            this.lblPreviousTen.Text = "Previous 10";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // lblNext10
            // 
            this.lblNext10.AutoSize = false;
            this.lblNext10.Name = "lblNext10";
            this.lblNext10.Size = new System.Drawing.Size(63, 22);
            this.lblNext10.Text = "Next 10";
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = global::uTubeGrabber.Properties.Resources.ButtonForward;
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(23, 22);
            this.btnNext.Text = "toolStripButton1";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pSearchPanel
            // 
            this.pSearchPanel.BackColor = System.Drawing.Color.Transparent;
            this.pSearchPanel.Controls.Add(this.txtSearch);
            this.pSearchPanel.Controls.Add(this.lvwCategories);
            this.pSearchPanel.Controls.Add(this.btnSearchuTube);
            this.pSearchPanel.Controls.Add(this.cboOrderBy);
            this.pSearchPanel.Controls.Add(this.lblOrderBy);
            this.pSearchPanel.Controls.Add(this.lblCategories);
            this.pSearchPanel.Controls.Add(this.lblSearch);
            this.pSearchPanel.Controls.Add(this.pSearchBoxLabel);
            this.pSearchPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pSearchPanel.Location = new System.Drawing.Point(1, 1);
            this.pSearchPanel.Name = "pSearchPanel";
            this.pSearchPanel.Size = new System.Drawing.Size(280, 522);
            this.pSearchPanel.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSearch.Border.Class = "TextBoxBorder";
            this.txtSearch.Location = new System.Drawing.Point(11, 53);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(234, 20);
            this.txtSearch.TabIndex = 7;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // lvwCategories
            // 
            this.lvwCategories.Border.Class = "ListViewBorder";
            this.lvwCategories.CheckBoxes = true;
            this.lvwCategories.FullRowSelect = true;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.StateImageIndex = 0;
            listViewItem10.StateImageIndex = 0;
            listViewItem11.StateImageIndex = 0;
            listViewItem12.StateImageIndex = 0;
            listViewItem13.StateImageIndex = 0;
            listViewItem14.StateImageIndex = 0;
            listViewItem15.StateImageIndex = 0;
            listViewItem16.StateImageIndex = 0;
            this.lvwCategories.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16});
            this.lvwCategories.Location = new System.Drawing.Point(11, 144);
            this.lvwCategories.MultiSelect = false;
            this.lvwCategories.Name = "lvwCategories";
            this.lvwCategories.Size = new System.Drawing.Size(169, 289);
            this.lvwCategories.TabIndex = 6;
            this.lvwCategories.UseCompatibleStateImageBehavior = false;
            this.lvwCategories.View = System.Windows.Forms.View.List;
            this.lvwCategories.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwCategories_ItemChecked);
            // 
            // btnSearchuTube
            // 
            this.btnSearchuTube.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearchuTube.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearchuTube.Location = new System.Drawing.Point(11, 79);
            this.btnSearchuTube.Name = "btnSearchuTube";
            this.btnSearchuTube.Size = new System.Drawing.Size(138, 23);
            this.btnSearchuTube.TabIndex = 5;
            this.btnSearchuTube.Text = "Search uTubes!";
            this.btnSearchuTube.Click += new System.EventHandler(this.btnSearchuTube_Click);
            // 
            // cboOrderBy
            // 
            this.cboOrderBy.DisplayMember = "Text";
            this.cboOrderBy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderBy.FormattingEnabled = true;
            this.cboOrderBy.Items.AddRange(new object[] {
            this.comboItem2,
            this.comboItem4,
            this.comboItem1,
            this.comboItem3});
            this.cboOrderBy.Location = new System.Drawing.Point(11, 475);
            this.cboOrderBy.Name = "cboOrderBy";
            this.cboOrderBy.Size = new System.Drawing.Size(169, 21);
            this.cboOrderBy.TabIndex = 4;
            // 
            // lblOrderBy
            // 
            this.lblOrderBy.Location = new System.Drawing.Point(11, 446);
            this.lblOrderBy.Name = "lblOrderBy";
            this.lblOrderBy.Size = new System.Drawing.Size(75, 23);
            this.lblOrderBy.TabIndex = 3;
            this.lblOrderBy.Text = "Order By";
            // 
            // lblCategories
            // 
            this.lblCategories.Location = new System.Drawing.Point(11, 115);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(121, 23);
            this.lblCategories.TabIndex = 2;
            this.lblCategories.Text = "Choose Categories";
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(11, 34);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(75, 23);
            this.lblSearch.TabIndex = 1;
            this.lblSearch.Text = "Enter Search:";
            // 
            // pSearchBoxLabel
            // 
            this.pSearchBoxLabel.Controls.Add(this.btnSearchBoxCaption);
            this.pSearchBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSearchBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.pSearchBoxLabel.Name = "pSearchBoxLabel";
            this.pSearchBoxLabel.Size = new System.Drawing.Size(280, 16);
            this.pSearchBoxLabel.TabIndex = 0;
            // 
            // btnSearchBoxCaption
            // 
            this.btnSearchBoxCaption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearchBoxCaption.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearchBoxCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchBoxCaption.Location = new System.Drawing.Point(0, 0);
            this.btnSearchBoxCaption.Name = "btnSearchBoxCaption";
            this.btnSearchBoxCaption.Size = new System.Drawing.Size(280, 16);
            this.btnSearchBoxCaption.TabIndex = 0;
            this.btnSearchBoxCaption.Text = "Search Panel";
            // 
            // tiSearch
            // 
            this.tiSearch.AttachedControl = this.tcp;
            this.tiSearch.Name = "tiSearch";
            this.tiSearch.Text = "Search";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.pExport);
            this.tabControlPanel1.Controls.Add(this.pTracks);
            this.tabControlPanel1.Controls.Add(this.pPlayLists);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(884, 524);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(144, 156, 187);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(230, 233, 240);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 2;
            this.tabControlPanel1.TabItem = this.tiLibrary;
            // 
            // pExport
            // 
            this.pExport.BackColor = System.Drawing.Color.Transparent;
            this.pExport.Controls.Add(this.lblExportProgress);
            this.pExport.Controls.Add(this.lblExportExtension);
            this.pExport.Controls.Add(this.lblExportTo);
            this.pExport.Controls.Add(this.lblSaveAs);
            this.pExport.Controls.Add(this.lblSelectedTrack);
            this.pExport.Controls.Add(this.txtSplicePath);
            this.pExport.Controls.Add(this.txtSelectedFile);
            this.pExport.Controls.Add(this.cboExportExt);
            this.pExport.Controls.Add(this.btnBrowseSplice);
            this.pExport.Controls.Add(this.prgsplice);
            this.pExport.Controls.Add(this.txSpliceFileName);
            this.pExport.Controls.Add(this.btnExportVideo2Drive);
            this.pExport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pExport.Location = new System.Drawing.Point(269, 379);
            this.pExport.Name = "pExport";
            this.pExport.Size = new System.Drawing.Size(614, 144);
            this.pExport.TabIndex = 11;
            // 
            // lblExportProgress
            // 
            this.lblExportProgress.Location = new System.Drawing.Point(26, 103);
            this.lblExportProgress.Name = "lblExportProgress";
            this.lblExportProgress.Size = new System.Drawing.Size(87, 23);
            this.lblExportProgress.TabIndex = 13;
            this.lblExportProgress.Text = "Export Progress:";
            // 
            // lblExportExtension
            // 
            this.lblExportExtension.Location = new System.Drawing.Point(353, 68);
            this.lblExportExtension.Name = "lblExportExtension";
            this.lblExportExtension.Size = new System.Drawing.Size(75, 23);
            this.lblExportExtension.TabIndex = 12;
            this.lblExportExtension.Text = "File Extension:";
            // 
            // lblExportTo
            // 
            this.lblExportTo.Location = new System.Drawing.Point(26, 44);
            this.lblExportTo.Name = "lblExportTo";
            this.lblExportTo.Size = new System.Drawing.Size(64, 23);
            this.lblExportTo.TabIndex = 11;
            this.lblExportTo.Text = "Export To:";
            // 
            // lblSaveAs
            // 
            this.lblSaveAs.Location = new System.Drawing.Point(26, 68);
            this.lblSaveAs.Name = "lblSaveAs";
            this.lblSaveAs.Size = new System.Drawing.Size(64, 23);
            this.lblSaveAs.TabIndex = 10;
            this.lblSaveAs.Text = "Save As:";
            // 
            // lblSelectedTrack
            // 
            this.lblSelectedTrack.Location = new System.Drawing.Point(26, 19);
            this.lblSelectedTrack.Name = "lblSelectedTrack";
            this.lblSelectedTrack.Size = new System.Drawing.Size(87, 23);
            this.lblSelectedTrack.TabIndex = 9;
            this.lblSelectedTrack.Text = "Selected Track:";
            // 
            // txtSplicePath
            // 
            this.txtSplicePath.BackColor = System.Drawing.Color.White;
            this.txtSplicePath.Border.Class = "TextBoxBorder";
            this.txtSplicePath.Location = new System.Drawing.Point(143, 45);
            this.txtSplicePath.Name = "txtSplicePath";
            this.txtSplicePath.ReadOnly = true;
            this.txtSplicePath.Size = new System.Drawing.Size(352, 20);
            this.txtSplicePath.TabIndex = 2;
            this.txtSplicePath.TextChanged += new System.EventHandler(this.txtSplicePath_TextChanged);
            // 
            // txtSelectedFile
            // 
            this.txtSelectedFile.Border.Class = "TextBoxBorder";
            this.txtSelectedFile.Location = new System.Drawing.Point(143, 19);
            this.txtSelectedFile.Name = "txtSelectedFile";
            this.txtSelectedFile.Size = new System.Drawing.Size(352, 20);
            this.txtSelectedFile.TabIndex = 3;
            this.txtSelectedFile.TextChanged += new System.EventHandler(this.txtSelectedFile_TextChanged);
            // 
            // cboExportExt
            // 
            this.cboExportExt.DisplayMember = "Text";
            this.cboExportExt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboExportExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExportExt.FormattingEnabled = true;
            this.cboExportExt.Items.AddRange(new object[] {
            this.cboAAC,
            this.cboMP3,
            this.cboMP4,
            this.cboMPG,
            this.cboWMV});
            this.cboExportExt.Location = new System.Drawing.Point(434, 70);
            this.cboExportExt.Name = "cboExportExt";
            this.cboExportExt.Size = new System.Drawing.Size(142, 21);
            this.cboExportExt.Sorted = true;
            this.cboExportExt.TabIndex = 0;
            // 
            // cboAAC
            // 
            this.cboAAC.Text = "AAC [iTune Format]";
            // 
            // cboMP3
            // 
            this.cboMP3.Text = "MP3 [iTune Format]";
            // 
            // cboMP4
            // 
            this.cboMP4.Text = "MP4";
            // 
            // cboMPG
            // 
            this.cboMPG.Text = "MPG";
            // 
            // cboWMV
            // 
            this.cboWMV.Text = "WMV";
            // 
            // btnBrowseSplice
            // 
            this.btnBrowseSplice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseSplice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowseSplice.Location = new System.Drawing.Point(512, 42);
            this.btnBrowseSplice.Name = "btnBrowseSplice";
            this.btnBrowseSplice.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseSplice.TabIndex = 8;
            this.btnBrowseSplice.Text = "Browse...";
            this.btnBrowseSplice.Click += new System.EventHandler(this.btnBrowseSplice_Click);
            // 
            // prgsplice
            // 
            this.prgsplice.Location = new System.Drawing.Point(143, 103);
            this.prgsplice.Name = "prgsplice";
            this.prgsplice.Size = new System.Drawing.Size(285, 23);
            this.prgsplice.TabIndex = 1;
            this.prgsplice.TextVisible = true;
            // 
            // txSpliceFileName
            // 
            this.txSpliceFileName.Border.Class = "TextBoxBorder";
            this.txSpliceFileName.Location = new System.Drawing.Point(143, 71);
            this.txSpliceFileName.Name = "txSpliceFileName";
            this.txSpliceFileName.Size = new System.Drawing.Size(193, 20);
            this.txSpliceFileName.TabIndex = 4;
            this.txSpliceFileName.TextChanged += new System.EventHandler(this.txSpliceFileName_TextChanged);
            // 
            // btnExportVideo2Drive
            // 
            this.btnExportVideo2Drive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportVideo2Drive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExportVideo2Drive.Location = new System.Drawing.Point(445, 103);
            this.btnExportVideo2Drive.Name = "btnExportVideo2Drive";
            this.btnExportVideo2Drive.Size = new System.Drawing.Size(158, 23);
            this.btnExportVideo2Drive.TabIndex = 5;
            this.btnExportVideo2Drive.Text = "Export Video/Audio to Drive";
            this.btnExportVideo2Drive.Click += new System.EventHandler(this.btnExportVideo2Drive_Click);
            // 
            // pTracks
            // 
            this.pTracks.BackColor = System.Drawing.Color.Transparent;
            this.pTracks.Controls.Add(this.pTracks2);
            this.pTracks.Controls.Add(this.pTrackTitle);
            this.pTracks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTracks.Location = new System.Drawing.Point(269, 1);
            this.pTracks.Name = "pTracks";
            this.pTracks.Size = new System.Drawing.Size(614, 522);
            this.pTracks.TabIndex = 10;
            // 
            // pTracks2
            // 
            this.pTracks2.Controls.Add(this.contextMenuBar1);
            this.pTracks2.Controls.Add(this.lvwTracks);
            this.pTracks2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTracks2.Location = new System.Drawing.Point(0, 16);
            this.pTracks2.Name = "pTracks2";
            this.pTracks2.Size = new System.Drawing.Size(614, 506);
            this.pTracks2.TabIndex = 10;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ContextMenuLibrary});
            this.contextMenuBar1.Location = new System.Drawing.Point(372, 285);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(91, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar1.TabIndex = 6;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // ContextMenuLibrary
            // 
            this.ContextMenuLibrary.AutoExpandOnClick = true;
            this.ContextMenuLibrary.ImagePaddingHorizontal = 8;
            this.ContextMenuLibrary.Name = "ContextMenuLibrary";
            this.ContextMenuLibrary.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnExportVideo,
            this.btnPlay,
            this.btnRemoveFromLibrary,
            this.btnRemoveFromPlayList,
            this.btnRenameTrack,
            this.btnCut,
            this.btnCopyTrack,
            this.btnPaste});
            this.ContextMenuLibrary.Text = "buttonItem1";
            this.ContextMenuLibrary.PopupShowing += new System.EventHandler(this.ContextMenuLibrary_PopupShowing);
            // 
            // btnExportVideo
            // 
            this.btnExportVideo.ImagePaddingHorizontal = 8;
            this.btnExportVideo.Name = "btnExportVideo";
            this.btnExportVideo.Text = "Export Video";
            this.btnExportVideo.Click += new System.EventHandler(this.btnExportVideo_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BeginGroup = true;
            this.btnPlay.Image = global::uTubeGrabber.Properties.Resources.play;
            this.btnPlay.ImagePaddingHorizontal = 8;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnRemoveFromLibrary
            // 
            this.btnRemoveFromLibrary.Image = global::uTubeGrabber.Properties.Resources.delete;
            this.btnRemoveFromLibrary.ImagePaddingHorizontal = 8;
            this.btnRemoveFromLibrary.Name = "btnRemoveFromLibrary";
            this.btnRemoveFromLibrary.Text = "Remove From Library";
            this.btnRemoveFromLibrary.Click += new System.EventHandler(this.btnRemoveFromLibrary_Click);
            // 
            // btnRemoveFromPlayList
            // 
            this.btnRemoveFromPlayList.ImagePaddingHorizontal = 8;
            this.btnRemoveFromPlayList.Name = "btnRemoveFromPlayList";
            this.btnRemoveFromPlayList.Text = "Remove From PlayList";
            this.btnRemoveFromPlayList.Click += new System.EventHandler(this.btnRemoveFromPlayList_Click);
            // 
            // btnRenameTrack
            // 
            this.btnRenameTrack.Image = global::uTubeGrabber.Properties.Resources.rename;
            this.btnRenameTrack.ImagePaddingHorizontal = 8;
            this.btnRenameTrack.Name = "btnRenameTrack";
            this.btnRenameTrack.Text = "Rename Track";
            this.btnRenameTrack.Click += new System.EventHandler(this.btnRenameTrack_Click);
            // 
            // btnCut
            // 
            this.btnCut.BeginGroup = true;
            this.btnCut.Image = global::uTubeGrabber.Properties.Resources.cut2;
            this.btnCut.ImagePaddingHorizontal = 8;
            this.btnCut.Name = "btnCut";
            this.btnCut.Text = "Cut";
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnCopyTrack
            // 
            this.btnCopyTrack.Image = global::uTubeGrabber.Properties.Resources.copy;
            this.btnCopyTrack.ImagePaddingHorizontal = 8;
            this.btnCopyTrack.Name = "btnCopyTrack";
            this.btnCopyTrack.Text = "Copy Track";
            this.btnCopyTrack.Click += new System.EventHandler(this.btnCopyTrack_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Image = global::uTubeGrabber.Properties.Resources.Paste;
            this.btnPaste.ImagePaddingHorizontal = 8;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Text = "Paste";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // lvwTracks
            // 
            this.lvwTracks.Border.Class = "ListViewBorder";
            this.lvwTracks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTitle,
            this.chAuthor,
            this.chCategory,
            this.chDuration,
            this.chTN,
            this.chBlank});
            this.contextMenuBar1.SetContextMenuEx(this.lvwTracks, this.ContextMenuLibrary);
            this.lvwTracks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwTracks.FullRowSelect = true;
            this.lvwTracks.Location = new System.Drawing.Point(0, 0);
            this.lvwTracks.Name = "lvwTracks";
            this.lvwTracks.Size = new System.Drawing.Size(614, 506);
            this.lvwTracks.SmallImageList = this.ilTracks;
            this.lvwTracks.TabIndex = 7;
            this.lvwTracks.UseCompatibleStateImageBehavior = false;
            this.lvwTracks.View = System.Windows.Forms.View.Details;
            this.lvwTracks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwTracks_MouseDoubleClick);
            this.lvwTracks.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwTracks_AfterLabelEdit);
            // 
            // chTitle
            // 
            this.chTitle.Text = "Title";
            this.chTitle.Width = 230;
            // 
            // chAuthor
            // 
            this.chAuthor.Text = "Author";
            this.chAuthor.Width = 181;
            // 
            // chCategory
            // 
            this.chCategory.Text = "Category";
            this.chCategory.Width = 138;
            // 
            // chDuration
            // 
            this.chDuration.Text = "Duration";
            // 
            // chTN
            // 
            this.chTN.Width = 0;
            // 
            // chBlank
            // 
            this.chBlank.Width = 0;
            // 
            // ilTracks
            // 
            this.ilTracks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTracks.ImageStream")));
            this.ilTracks.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTracks.Images.SetKeyName(0, "movie.gif");
            // 
            // pTrackTitle
            // 
            this.pTrackTitle.Controls.Add(this.btnTrackCaption);
            this.pTrackTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTrackTitle.Location = new System.Drawing.Point(0, 0);
            this.pTrackTitle.Name = "pTrackTitle";
            this.pTrackTitle.Size = new System.Drawing.Size(614, 16);
            this.pTrackTitle.TabIndex = 9;
            // 
            // btnTrackCaption
            // 
            this.btnTrackCaption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTrackCaption.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTrackCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTrackCaption.Location = new System.Drawing.Point(0, 0);
            this.btnTrackCaption.Name = "btnTrackCaption";
            this.btnTrackCaption.Size = new System.Drawing.Size(614, 16);
            this.btnTrackCaption.TabIndex = 8;
            this.btnTrackCaption.Text = "Tracks";
            // 
            // pPlayLists
            // 
            this.pPlayLists.CausesValidation = false;
            this.pPlayLists.Controls.Add(this.ucLibrary1);
            this.pPlayLists.Dock = System.Windows.Forms.DockStyle.Left;
            this.pPlayLists.Location = new System.Drawing.Point(1, 1);
            this.pPlayLists.Name = "pPlayLists";
            this.pPlayLists.Size = new System.Drawing.Size(268, 522);
            this.pPlayLists.TabIndex = 9;
            // 
            // ucLibrary1
            // 
            this.ucLibrary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLibrary1.Location = new System.Drawing.Point(0, 0);
            this.ucLibrary1.Name = "ucLibrary1";
            this.ucLibrary1.Size = new System.Drawing.Size(268, 522);
            this.ucLibrary1.TabIndex = 0;
            // 
            // tiLibrary
            // 
            this.tiLibrary.AttachedControl = this.tabControlPanel1;
            this.tiLibrary.Name = "tiLibrary";
            this.tiLibrary.Text = "Library";
            this.tiLibrary.Click += new System.EventHandler(this.tiLibrary_Click);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.axWindowsMediaPlayer1);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(884, 524);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(144, 156, 187);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(230, 233, 240);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 3;
            this.tabControlPanel2.TabItem = this.tiPlayer;
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(1, 1);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(882, 522);
            this.axWindowsMediaPlayer1.TabIndex = 0;
            // 
            // tiPlayer
            // 
            this.tiPlayer.AttachedControl = this.tabControlPanel2;
            this.tiPlayer.Name = "tiPlayer";
            this.tiPlayer.Text = "Player";
            // 
            // frmCentre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 596);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmCentre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tube Grabber!";
            this.Load += new System.EventHandler(this.frmCentre_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCentre_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tcp.ResumeLayout(false);
            this.tcp.PerformLayout();
            this.pResults.ResumeLayout(false);
            this.pResults.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pSearchPanel.ResumeLayout(false);
            this.pSearchBoxLabel.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.pExport.ResumeLayout(false);
            this.pTracks.ResumeLayout(false);
            this.pTracks2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.pTrackTitle.ResumeLayout(false);
            this.pPlayLists.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuSelect;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolTip ToolTip;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private DevComponents.DotNetBar.TabItem tiPlayer;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tiLibrary;
        private DevComponents.DotNetBar.TabControlPanel tcp;
        private DevComponents.DotNetBar.TabItem tiSearch;
        private System.Windows.Forms.Panel pResults;
        private System.Windows.Forms.Panel pSearchPanel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboOrderBy;
        private DevComponents.DotNetBar.LabelX lblOrderBy;
        private DevComponents.DotNetBar.LabelX lblCategories;
        private DevComponents.DotNetBar.LabelX lblSearch;
        private System.Windows.Forms.Panel pSearchBoxLabel;
        private DevComponents.DotNetBar.ButtonX btnSearchBoxCaption;
        private DevComponents.DotNetBar.ButtonX btnSearchuTube;
        private DevComponents.DotNetBar.Controls.ListViewEx lvwCategories;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel lblPreviousTen;
        private System.Windows.Forms.ToolStripButton btnPrevious;
        private System.Windows.Forms.ToolStripLabel lblNext10;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel lblInfo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearch;
        private uTubeGrabber.UserControls.ucResults ucResults1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboExportExt;
        private DevComponents.DotNetBar.Controls.ProgressBarX prgsplice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSplicePath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSelectedFile;
        private DevComponents.DotNetBar.Controls.TextBoxX txSpliceFileName;
        private DevComponents.DotNetBar.ButtonX btnExportVideo2Drive;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem ContextMenuLibrary;
        private DevComponents.DotNetBar.ButtonItem btnExportVideo;
        private DevComponents.DotNetBar.Controls.ListViewEx lvwTracks;
        private DevComponents.DotNetBar.ButtonItem btnPlay;
        private DevComponents.DotNetBar.ButtonX btnBrowseSplice;
        private DevComponents.DotNetBar.ButtonItem btnRenameTrack;
        private DevComponents.DotNetBar.ButtonItem btnRemoveFromLibrary;
        private DevComponents.DotNetBar.ButtonItem btnRemoveFromPlayList;
        private DevComponents.DotNetBar.ButtonItem btnCut;
        private DevComponents.DotNetBar.ButtonItem btnCopyTrack;
        private DevComponents.DotNetBar.ButtonItem btnPaste;
        private System.Windows.Forms.Panel pExport;
        private System.Windows.Forms.Panel pTracks;
        private System.Windows.Forms.Panel pPlayLists;
        private uTubeGrabber.UserControls.ucLibrary ucLibrary1;
        private System.Windows.Forms.Panel pTracks2;
        private System.Windows.Forms.Panel pTrackTitle;
        private DevComponents.DotNetBar.ButtonX btnTrackCaption;
        private DevComponents.DotNetBar.LabelX lblExportProgress;
        private DevComponents.DotNetBar.LabelX lblExportExtension;
        private DevComponents.DotNetBar.LabelX lblExportTo;
        private DevComponents.DotNetBar.LabelX lblSaveAs;
        private DevComponents.DotNetBar.LabelX lblSelectedTrack;
        private DevComponents.Editors.ComboItem cboMPG;
        private DevComponents.Editors.ComboItem cboMP4;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chAuthor;
        private System.Windows.Forms.ColumnHeader chCategory;
        private System.Windows.Forms.ColumnHeader chDuration;
        private System.Windows.Forms.ColumnHeader chTN;
        private System.Windows.Forms.ColumnHeader chBlank;
        private System.Windows.Forms.ImageList ilTracks;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuLicenseKey;
        private DevComponents.Editors.ComboItem cboWMV;
        private DevComponents.Editors.ComboItem cboMP3;
        private DevComponents.Editors.ComboItem cboAAC;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuEnglish;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuSpanish;
        private System.Windows.Forms.ToolStripMenuItem mnuFrench;
        private System.Windows.Forms.ToolStripMenuItem mnuGermany;
        private System.Windows.Forms.ToolStripMenuItem mnuItalian;
        private System.Windows.Forms.ToolStripMenuItem mnuCommentsSuggestions;

    }
}
