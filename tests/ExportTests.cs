/*
 * Checks the export and conversion paths of the main window against real media files made in the
 * work folder. Probe output is searched for codec names and durations. Some tests fill the export
 * panel through its handlers, start a conversion by name and poll the progress bar's text for the
 * outcome message. Others call a conversion method directly with a source file and an output base
 * path. The FLV reader and the WAV writer are also exercised on their own, including the messages
 * they raise on bad input.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;
using Xunit;
using static uTubeGrabber.Tests.TestSupport;

namespace uTubeGrabber.Tests
{
    public class ExportTests
    {
        readonly string _work;
        readonly frmCentre _form;
        readonly string _mpg;

        public ExportTests()
        {
            // Begin gives the work folder; the window is opened and taken past its start-up check,
            // and the library tab is selected before any clip is made.
            _work = Begin();
            _form = OpenMainWindow();
            PastTheCheck(_form);
            Get<DevComponents.DotNetBar.TabControl>(_form, "tabControl1").SelectedTab = Get<DevComponents.DotNetBar.TabItem>(_form, "tiLibrary");
            // Only the MPEG path is kept; the FLV made next to it shares the base name Clip.
            _mpg = MakeVideo(Path.Combine(_work, "Clip.mpg"), "-target pal-vcd");
            MakeVideo(Path.Combine(_work, "Clip.flv"), "-c:v flv1 -c:a libmp3lame -ar 44100");
        }

        /// <summary>
        /// Fills the export panel as the user does: the track chosen by Export Video, the folder
        /// and the name.
        /// </summary>
        void ChooseExport(string name)
        {
            Tracks.Add("Clip", "2", "Music", "someone", "", "", _mpg, "");
            Get<UserControls.ucLibrary>(_form, "ucLibrary1").FirstClick();
            Get<ListView>(_form, "lvwTracks").Items[0].Selected = true;
            Call(_form, "btnExportVideo_Click", null, null);
            // The export button stays disabled until both the folder and the file name are filled,
            // and the two asserts around the folder step check exactly that order.
            Assert.False(Get<Button>(_form, "btnExportVideo2Drive").Enabled);
            Get<TextBox>(_form, "txtSplicePath").Text = _work;
            Assert.False(Get<Button>(_form, "btnExportVideo2Drive").Enabled);
            Get<TextBox>(_form, "txSpliceFileName").Text = name;
            Assert.True(Get<Button>(_form, "btnExportVideo2Drive").Enabled);
        }

        string Converted(string method, string extension)
        {
            string output = _work + "\\out" + extension;
            // The source is the Tag of the selected-file box, set by the Export Video handler, and
            // the output path is built with a Windows separator.
            Call(_form, method, Get<TextBox>(_form, "txtSelectedFile").Tag.ToString(), output);
            Control bar = Get<Control>(_form, "prgsplice");
            // The conversion reports through the progress bar's text, so a non-empty text means it
            // finished; the wait gives up after 60.
            Assert.True(WaitFor(() => bar.Text != "", 60));
            return bar.Text;
        }

        [Fact]
        public void WmvAndAacExportsRunTheConverter()
        {
            ChooseExport("out");
            Assert.Equal("Clip", Get<TextBox>(_form, "txtSelectedFile").Text);
            Assert.Equal("Conversion Completed", Converted("ConvertToWMV", ".wmv"));
            Assert.Contains("codec_name=wmav2", Probe(Path.Combine(_work, "out.wmv")));
            // The text is cleared so the next wait does not return at once on the first
            // conversion's message.
            Get<Control>(_form, "prgsplice").Text = "";
            Assert.Equal("Conversion Completed", Converted("ConvertToAAC", ".aac"));
            Assert.Contains("codec_name=aac", Probe(Path.Combine(_work, "out.aac")));
        }

        [Fact]
        public void ExportReportsFailureWhenNoFileCameOut()
        {
            ChooseExport("out");
            // With the source gone no output file appears, and the handler must report failure
            // instead of completion.
            File.Delete(_mpg);
            Assert.Equal("Conversion failed", Converted("ConvertToMP4", ".mp4"));
        }

        [Fact]
        public void Mp3ExportTakesTheAudioOfTheDownloadedFlv()
        {
            Call(_form, "ConvertToMP3", _mpg, _work + "\\song");
            string probe = Probe(Path.Combine(_work, "song.mp3"));
            Assert.Contains("codec_name=mp3", probe);
            // The clip lasts two seconds (50 frames at 25 per second, as the timecode test shows),
            // and the range allows for a little audio padding.
            Assert.InRange(double.Parse(probe.Split('\n').First(l => l.StartsWith("duration=")).Substring(9), System.Globalization.CultureInfo.InvariantCulture), 1.9, 2.2);
        }

        [Fact]
        public void AviExtractionWritesVideoAudioAndTimecodes()
        {
            Call(_form, "ConvertToAVI", _mpg, _work + "\\movie");
            Assert.Contains("codec_name=flv1", Probe(Path.Combine(_work, "movie.avi")));
            Assert.Contains("codec_name=mp3", Probe(Path.Combine(_work, "movie.mp3")));
            string[] timecodes = File.ReadAllLines(Path.Combine(_work, "movie.txt"));
            Assert.Equal("# timecode format v2", timecodes[0]);
            // One header line plus one line per frame: 50 frames of a two-second clip at 25 frames
            // per second give 51 lines.
            Assert.Equal(51, timecodes.Length);
            // Timecodes are in milliseconds, so frames 25 per second apart step by 1000 / 25 = 40.
            Assert.Equal(40, int.Parse(timecodes[3]) - int.Parse(timecodes[2]));
        }

        [Fact]
        public void AFileThatIsNotFlvIsRefused()
        {
            File.WriteAllText(Path.Combine(_work, "text.flv"), "not a video at all");
            Exception e = Assert.ThrowsAny<Exception>(() => new FLVFile(Path.Combine(_work, "text.flv")).ExtractStreams(true, false, false, Path.Combine(_work, "text")));
            Assert.Equal("This isn't a flv file!", e.Message);
        }

        [Fact]
        public void WavWriterChecksItsFormatAndFixesTheSizesOnClose()
        {
            string path = Path.Combine(_work, "tone.wav");
            // Each bad argument must fail in the constructor with its own message: 12 bits, 0
            // channels and a rate of 0.
            Assert.Equal("Bits per sample is invalid", Assert.ThrowsAny<Exception>(() => new WAVTools.WAVWriter(path, 12, 2, 44100)).Message);
            Assert.Equal("Channel count is invalid", Assert.ThrowsAny<Exception>(() => new WAVTools.WAVWriter(path, 16, 0, 44100)).Message);
            Assert.Equal("Sample rate is invalid", Assert.ThrowsAny<Exception>(() => new WAVTools.WAVWriter(path, 16, 2, 0)).Message);

            WAVTools.WAVWriter writer = new WAVTools.WAVWriter(path, 16, 2, 8000);
            // The count is in sample frames: 1000 frames of 2 channels at 16 bits fill the 4000
            // bytes.
            writer.Write(new byte[4000], 1000);
            writer.Close();
            byte[] wav = File.ReadAllBytes(path);
            Assert.Equal(44 + 4000, wav.Length);
            // The RIFF size at offset 4 is the file length less 8 (44 + 4000 − 8), and the data
            // size at offset 40 is 4000; both are right only once Close has written them.
            Assert.Equal(36 + 4000, BitConverter.ToInt32(wav, 4));
            Assert.Equal(4000, BitConverter.ToInt32(wav, 40));
            // 1000 frames at 8000 per second last 0.125 seconds.
            Assert.Contains("duration=0.125", Probe(path));
        }
    }
}
