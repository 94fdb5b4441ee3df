/*
 * Drives the main window's search, paging and download by setting its private controls and calling
 * its click handlers through reflection. Each test opens its own window and then enables the tabs,
 * as a passed check would. Search fills in the words, the sort order and the categories, clicks
 * the search button and returns any message box texts. The results are read back as the
 * ucSearchItem controls in the results panel. Downloads run in the background, so the tests wait
 * on the progress bar text with WaitFor, which keeps the message loop running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using uTubeGrabber.UserControls;
using uTubeGrabber.WorkingClasses;
using Xunit;
using static uTubeGrabber.Tests.TestSupport;

namespace uTubeGrabber.Tests
{
    public class SearchTests
    {
        readonly frmCentre _form;
        readonly ucResults _results;

        public SearchTests()
        {
            Begin();
            _form = OpenMainWindow();
            _results = Get<ucResults>(_form, "ucResults1");
            PastTheCheck(_form);
        }

        /// <summary>
        /// orderBy is an index into the sort combo box. Categories are only ever checked here and
        /// never cleared, so the checks from an earlier call in the same test stay set.
        /// </summary>
        List<string> Search(string words, int orderBy, params int[] categories)
        {
            Get<TextBox>(_form, "txtSearch").Text = words;
            Get<ComboBox>(_form, "cboOrderBy").SelectedIndex = orderBy;
            foreach (int i in categories)
            {
                Get<ListView>(_form, "lvwCategories").Items[i].Checked = true;
            }
            return AnswerBoxes(() => Call(_form, "btnSearchuTube_Click", null, null));
        }

        /// <summary>
        /// The items come back in the order of the panel's controls, which is the order the
        /// assertions on titles depend on.
        /// </summary>
        ucSearchItem[] Shown()
        {
            return _results.Controls.OfType<ucSearchItem>().ToArray();
        }

        string[] ShownTitles()
        {
            return Shown().Select(i => i.Title).ToArray();
        }

        [Fact]
        public void SearchFindsWordsInTheCheckedCategoriesInTheChosenOrder()
        {
            // With no category checked and sort index 0, "cat & sofa" gives only the sofa video.
            Search("cat & sofa", 0);
            Assert.Equal(new[] { "Funny Cat Falls Off Sofa" }, ShownTitles());

            // Sort index 3 with categories 2 and 12 puts the cucumber video first. Its author,
            // category, duration in minutes as text and thumbnail address are then checked.
            Search("cat", 3, 2, 12);
            Assert.Equal(new[] { "Cat vs Cucumber Prank", "Funny Cat Falls Off Sofa" }, ShownTitles());
            ucSearchItem first = Shown()[0];
            Assert.Equal("kittylover", first.Author);
            Assert.Equal("Comedy", first.Category);
            Assert.Equal("3", first.Duration);
            Assert.StartsWith("http://i.ytimg.com/", first.Pic);
            Assert.Equal("Completed", Get<ToolStripStatusLabel>(_form, "lblInfo").Text);

            // The earlier checks on categories 2 and 12 would otherwise still apply to the next
            // search.
            Get<ListView>(_form, "lvwCategories").Items.Cast<ListViewItem>().ToList().ForEach(i => i.Checked = false);
            Search("s", 0, 6, 9, 14);
            Assert.Equal(new[] { "Cup Final Winning Goal", "Evening News Roundup", "Election Debate Clip", "Speedrun of a Platform Game", "Skateboard Tricks Compilation" }, ShownTitles());
        }

        [Fact]
        public void EmptyWordsAreRefusedAndNoMatchEndsThePaging()
        {
            // Words of only spaces are refused with a box.
            Assert.Equal(new[] { "You must enter a search value" }, Search(" ", 0));
            // A search with no match shows nothing and disables Next, but the words are still
            // saved among the AutoComplete titles.
            Search("zebra crossing", 0);
            Assert.Empty(Shown());
            Assert.False(Get<ToolStripButton>(_form, "btnNext").Enabled);
            Assert.Contains("zebra crossing", AutoComplete.GetTitles().Select(t => t._title));
        }

        [Fact]
        public void NextAndPreviousPageThroughTheResults()
        {
            ToolStripButton next = Get<ToolStripButton>(_form, "btnNext");
            ToolStripButton previous = Get<ToolStripButton>(_form, "btnPrevious");
            // "e" with sort index 1 gives more than two pages of 10. On page one, Previous is
            // disabled.
            Search("e", 1);
            string[] first = ShownTitles();
            Assert.Equal(10, first.Length);
            Assert.True(next.Enabled);
            Assert.False(previous.Enabled);

            Call(_form, "btnNext_Click", null, null);
            string[] second = ShownTitles();
            Assert.Equal(10, second.Length);
            Assert.Empty(second.Intersect(first));
            Assert.True(previous.Enabled);

            Call(_form, "btnNext_Click", null, null);
            // The third page is a partial one, with 1 to 9 items, which marks the end of the
            // results and disables Next.
            Assert.InRange(Shown().Length, 1, 9);
            Assert.False(next.Enabled);

            Call(_form, "btnPrevious_Click", null, null);
            // The page shown after going back is compared with the second page as a set of titles,
            // without regard to order.
            Assert.Equal(second.OrderBy(t => t), ShownTitles().OrderBy(t => t));

            // Searching again without a new search starts the paging over from page one.
            _results.Search(false);
            Assert.Equal(first, ShownTitles());
            // After the restart, Next gives the same second page in the same order.
            Call(_form, "btnNext_Click", null, null);
            Assert.Equal(second, ShownTitles());
        }

        /// <summary>
        /// Searches for the one video the words find and downloads it until it is converted.
        /// </summary>
        ucSearchItem Download(string words)
        {
            // Sort index 2 is used, and Single fails the test unless the words find exactly one
            // video.
            Search(words, 2);
            ucSearchItem item = Shown().Single();
            // The finished download points the thumbnail at its saved copy, which Mono's picture
            // box refuses while it is still loading the first one; a user sees it first too.
            PictureBox picture = Get<PictureBox>(item, "picImage");
            Assert.True(WaitFor(() => picture.Image != picture.InitialImage));
            item.AbortThread = false;
            Call(item, "Grab", ".mpg");
            // Conversion can take up to 120 seconds. On failure, the progress text is given as the
            // assertion message.
            Assert.True(WaitFor(() => item.ProgBar.Text == "Conversion Succeeded", 120), item.ProgBar.Text);
            return item;
        }

        [Fact]
        public void DownloadSavesConvertsAndAddsTheTrackThenViewFileShowsIt()
        {
            // The output is named after the video's title. The downloaded .flv stays beside the
            // converted .mpg, the thumbnail is saved to an images folder next to them, and the
            // library gains a track at the output path.
            ucSearchItem item = Download("guitar");
            Assert.EndsWith("Guitar Lesson for Beginners.mpg", item.OutFile);
            Assert.Contains("codec_name=mpeg1video", Probe(item.OutFile));
            Assert.True(File.Exists(item.OutFile.Replace(".mpg", ".flv")));
            // The stored paths may use backslashes, so they are turned to '/' before Path splits
            // them.
            string folder = Path.GetDirectoryName(item.OutFile.Replace('\\', '/'));
            Assert.Single(Directory.GetFiles(Path.Combine(folder, "images"), "*.jpg"), f => f == item.Pic.Replace('\\', '/'));
            Assert.Equal(item.OutFile, Tracks.GetTracks().Single(t => t._title == "Guitar Lesson for Beginners")._location);

            // ViewFile switches to the library tab and selects the track for that file.
            Call(_form, "ucResults1_ViewFile", item.OutFile);
            Assert.Same(Get<object>(_form, "tiLibrary"), Get<DevComponents.DotNetBar.TabControl>(_form, "tabControl1").SelectedTab);
            Assert.Equal("Guitar Lesson for Beginners", Get<ListView>(_form, "lvwTracks").SelectedItems[0].Text);
        }

        [Fact]
        public void AFailedMpgStepIsRetriedAsAviAndTheDownloadCountedOnce()
        {
            ucSearchItem item = Download("quiz");
            Assert.EndsWith("World Map Quiz Vol. 2.avi", item.OutFile);
            // After the MPG step fails and AVI succeeds, the download counter reads 0.
            Assert.Equal(0, Get<int>(_results, "DownloadCount"));
        }

        [Fact]
        public void ADownloadWithoutConversionFinishesOnTheFlv()
        {
            Search("piano", 2);
            ucSearchItem item = Shown().Single();
            object[] url = { item.Url };
            // Invoke writes ref and out parameters back into the argument array, so url[0] carries
            // what GetuTubeTitle leaves there into the Downloader below.
            Call(item, "GetuTubeTitle", url);
            string file = Path.Combine(Environment.CurrentDirectory, "unconverted.flv");
            item.OutFile = file;
            bool shown = false;   // the thumbnail is replaced at the end, once its first load is done
            Get<PictureBox>(item, "picImage").LoadCompleted += delegate { shown = true; };
            Assert.True(WaitFor(() => shown));
            // The Downloader is run on the test thread with conversion off. It shows no box,
            // reports success and leaves the file as FLV video.
            Assert.Empty(AnswerBoxes(() => new Downloader(new ManualResetEvent(false), new ManualResetEvent(false), item, (string)url[0], "", file, false, "unconverted", file).Run()));
            Assert.Equal("Conversion Succeeded", item.ProgBar.Text);
            Assert.Contains("codec_name=flv1", Probe(file));
        }

        [Fact]
        public void CancelStopsTheDownloadAndAFailedDownloadWritesNothing()
        {
            Search("piano", 2);
            ucSearchItem item = Shown().Single();
            // Aborting before Grab returns the button to "Download", clears the progress text and
            // adds no track, so GetTracks gives null.
            item.AbortDownload();
            Call(item, "Grab", ".mpg");
            Assert.True(WaitFor(() => item.btnDownload.Text == "Download" && item.ProgBar.Text == ""));
            Assert.Null(Tracks.GetTracks());

            string file = Path.Combine(Path.GetTempPath(), "failed-download.flv");
            // An address with a wrong token makes Run throw a WebException, and no partial file is
            // left at the target path.
            Downloader downloader = new Downloader(new ManualResetEvent(false), new ManualResetEvent(false), item,
                "http://youtube.com/get_video?video_id=EHgaKwVJ7fa&l=6&t=wrongtoken", "", file, true, "failed", file + ".mpg");
            Assert.Throws<WebException>(() => downloader.Run());
            Assert.False(File.Exists(file));
        }
    }
}
