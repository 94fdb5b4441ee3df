/*
 * Downloads a web resource to a local file and reports progress to a ucSearchItem control through
 * Invoke, which runs each delegate on the control's thread. Run streams the response in 32 KB
 * chunks and stops early on abort or in shareware mode. It then either reports completion itself
 * or starts convertor.exe, whose exit event reports completion. Activator checks the licence
 * details held by General against a TubeActivator service, prompts for a key when none is stored,
 * and sets General.IsShareware, which Run reads to cap downloads.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Windows.Forms.Layout;
using uTubeGrabber.Properties;
using uTubeGrabber.UserControls;
using System.Net;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;

namespace uTubeGrabber.WorkingClasses
{
    public class Downloader
    {
        private ManualResetEvent m_EventStop, m_EventStopped;
        private ucSearchItem m_form;
        string title, url, folder, inFileName, outFile;
        bool convert;
        /// <summary>
        /// Starts convertor.exe from the startup folder and returns without waiting. Double quotes
        /// are stripped from both paths because the arguments wrap each path in quotes, so an
        /// embedded quote would split the argument.
        /// </summary>
        private void ConvertToMPEG(string _titleIn, string _titleOut)
        {
            m_form.Invoke(m_form._delegateUpdateProgressBarText, "Converting to MPG");

            Process ffmpeg = new Process();
            ffmpeg.StartInfo.Arguments =  " -i \"" + _titleIn.Replace("\"", "") + "\" -target vcd \"" + _titleOut.Replace("\"", "") + "\"";

            ffmpeg.StartInfo.CreateNoWindow = true;
            ffmpeg.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            ffmpeg.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\convertor.exe";
            // Exited fires only when EnableRaisingEvents is true, and its handler is what reports
            // completion on the conversion path.
            ffmpeg.EnableRaisingEvents = true;
            ffmpeg.Exited += new EventHandler(ffmpeg_Exited);
            ffmpeg.ErrorDataReceived += new DataReceivedEventHandler(ffmpeg_ErrorDataReceived);
            ffmpeg.Start();
        }
        private void ffmpeg_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
        }
        /// <summary>
        /// Runs when the converter exits, without checking its exit code, then reports success and
        /// disposes the process object.
        /// </summary>
        private void ffmpeg_Exited(object sender, EventArgs e)
        {

            m_form.Invoke(m_form._delegateThreadFinished,true);
            ((Process)sender).Dispose();

        }
        public Downloader(ManualResetEvent eventStop, ManualResetEvent eventStopped, ucSearchItem form, String _url, string _folder, string _inFileName, bool _convert, string _title, string _outFile)
        {
            m_EventStop = eventStop;
            m_EventStopped = eventStopped;
            m_form = form;
            url = _url;
            folder = _folder;
            inFileName = _inFileName;
            convert = _convert;
            title = _title;
            outFile = _outFile;
        }
        /// <summary>
        /// Picks the unit by comparing kilobytes to 1000: 1,536,000 bytes is 1500 KB, so it is
        /// shown as 1,536,000 / 1,048,576 = 1.46MB. Sizes from 1000 to 1023 KB come out below 1 MB,
        /// and any exception yields an empty string.
        /// </summary>
        private string FormatFileSize(Int64 _size)
        {
            try
            {
                double units = 1024.0;
                double megaUnits = units * units;
                if (_size < units) return _size.ToString("D") + " bytes";
                else if (_size / units < 1000.0) return (_size / units).ToString("N") + "KB";
                else if (_size / units < 1000000.0) return (_size / megaUnits).ToString("N") + "MB";
                else return (_size / megaUnits / units).ToString("N") + "GB";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// If the user aborts, the method returns early, leaving the partial file on disk and
        /// sending the aborted signal instead of completion.
        /// </summary>
        public void Run()
        {
            m_form.Invoke(m_form._delegateUpdateProgressBarText, General.ReadResourceValue("AccessinguTubeWebSite"));
            var request = WebRequest.Create(url);
            WebResponse rp = request.GetResponse();
            // Convert.ToInt32 throws for a length above Int32.MaxValue. A length of -1, which
            // means the server gave no length, makes the later comparison treat every chunk as
            // past the end.
            double totalData = Convert.ToInt32(rp.ContentLength);
            byte[] temp = new byte[32768];
            int written = 0;

            m_form.Invoke(m_form._delegateUpdateProgressBarText, General.ReadResourceValue("ReadingData"));
            m_form.Invoke(m_form._delegateUpdateProgressBarText, inFileName);
            using (Stream str = rp.GetResponseStream())
            {
                using (FileStream fs = new FileStream(inFileName, FileMode.Create))
                {
                    int readed;
                    while ((readed = str.Read(temp, 0, temp.Length)) > 0)
                    {
                        // The cap is checked before the current chunk is counted or written, so
                        // the file ends at the first running total above half. With 1,000,000
                        // bytes and full 32768-byte reads, 16 chunks (524,288 bytes) are kept.
                        if (General.IsShareware && written > totalData / 2)
                        {
                            break;
                        }
                        if (m_form.AbortThread)
                        {
                            m_form.Invoke(m_form._delegateThreadAborted);
                            return;
                        }
                        written += readed;
                        // Reached when more bytes arrive than the header announced, or when the
                        // length is -1; progress is then pinned at 100.
                        if (rp.ContentLength < written)
                        {
                            m_form.Invoke(m_form._delegateUpdateProgressBarText, rp.ContentLength.ToString() + General.ReadResourceValue("downloaded"));
                            m_form.Invoke(m_form._delegateUpdateProgressBarValue, 100.0);
                        }
                        else
                        {
                            try
                            {
                                m_form.Invoke(m_form._delegateUpdateProgressBarText, written.ToString() + " " + General.ReadResourceValue("of") + " " + totalData.ToString() + " " + General.ReadResourceValue("downloaded"));
                                // totalData is a double, so the division is fractional: 16384 of
                                // 65536 bytes gives 25.
                                m_form.Invoke(m_form._delegateUpdateProgressBarValue, written / totalData * 100.0);
                            }
                            catch { }
                        }
                        fs.Write(temp, 0, readed);
                    }
                }
            }
            if (convert)
            {

                // Dots are removed from the title before the extension is added, and an existing
                // file of that name is deleted so the converter writes to a fresh target.
                string mpgFile = DownloadLibrary.GetFolderName() + "\\" + title.Replace(".", "") + ".mpg";

                if (System.IO.File.Exists(mpgFile))
                    System.IO.File.Delete(mpgFile);

                try
                {
                    m_form.Invoke(m_form._delegateUpdateProgressBarText, General.ReadResourceValue("ConvertingToMPG"));
                }
                catch { }

                // Run returns as soon as the converter starts; ffmpeg_Exited reports completion
                // later.
                ConvertToMPEG(inFileName, mpgFile);
            }
            else
            {
                m_form.Invoke(m_form._delegateUpdateProgressBarText, General.ReadResourceValue("DownloadCompleted"));
                m_form.Invoke(m_form._delegateThreadFinished, true);
            }
        }
    }

    public class Activator
    {
        public class ActivationStatus
        {
            public string _status = "";
            public string _activated = "";
            public string _duration = "";

            public ActivationStatus()
            {
            }
        }
        /// <summary>
        /// Returns false when key entry is cancelled, the service answers INVALID, or a shareware
        /// period has ended. Otherwise it returns true, including when anything in the check
        /// throws. After the key dialog is accepted, it calls itself again so that the stored key
        /// and email are read afresh.
        /// </summary>
        public static bool CheckActivation()
        {
            bool _retVal = true;
            try
            {
                string _licenceKey = General.GetKey();
                string _email = General.GetEmail();
                DateTime _timeOut = General.GetExpirary();
                if (_licenceKey == "" || _email == "")
                {
                    frmEnterKey _frm = new frmEnterKey();
                    if (_frm.ShowDialog() == DialogResult.OK)
                    {
                        if (CheckActivation() == true)
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }

                // Builds the expiry as a fixed-width string of a four-digit year followed by
                // two-digit month, day, hour, minute and second.
                string _dtTimeOut = _timeOut.Year.ToString() + _timeOut.Month.ToString("00") + _timeOut.Day.ToString("00") + _timeOut.Hour.ToString("00") + _timeOut.Minute.ToString("00") + _timeOut.Second.ToString("00");
                string _operatingSystem = Environment.OSVersion.VersionString;
                string _language = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                uTubeGrabber.TubeActivator.TubeActivator _TubeActivator = new uTubeGrabber.TubeActivator.TubeActivator();
                // The returned status, duration and message decide the licence mode below.
                uTubeGrabber.TubeActivator.ActivationStatus _stats = _TubeActivator.ActivateTubeGrabber(_language, _licenceKey, GetCPUID(), _dtTimeOut, _email, _operatingSystem);
                if (_stats._status == "INVALID")
                {
                    MessageBox.Show(General.ReadResourceValue("LicenseExpired"));
                    // INVALID also turns on shareware mode, so later downloads stop at half size.
                    General.IsShareware = true;
                    _retVal = false;
                    return _retVal;
                }
                // The shareware period ends at the stored expiry plus the returned duration in
                // days. Both dates become yyyyMMdd integers, whose numeric order matches date
                // order. A non-numeric duration throws, and the catch then returns true.
                if (_stats._status == "Shareware")
                {
                    //GET EXPIRY DATE
                    DateTime _licPeriodEnd = _timeOut.AddDays(Convert.ToInt16(_stats._duration));
                    int _liceExpiry = Convert.ToInt32(_licPeriodEnd.Year.ToString() + _licPeriodEnd.Month.ToString("00") + _licPeriodEnd.Day.ToString("00"));
                    int _cDate = Convert.ToInt32(DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00"));
                    if ((_liceExpiry) < _cDate)
                    {
                        MessageBox.Show(General.ReadResourceValue("LicenseExpired"));
                        General.IsShareware = false;
                        _retVal = false;
                        return _retVal;
                    }
                    else
                        General.IsShareware = true;
                }
                else
                    General.IsShareware = false;
                if (_stats._msg != "")
                    MessageBox.Show(_stats._msg, "Tube Grabber!");
            }
            catch
            {
                _retVal = true;
            }
            return _retVal;
        }
        /// <summary>
        /// Reads processorID from the first Win32_Processor instance through WMI. With no instances
        /// it returns an empty string. Any failure, including a null property value, goes to
        /// General.ErrorHandler, and the method then returns an empty string.
        /// </summary>
        private static string GetCPUID()
        {
            string _ret = "";
            try
            {
                System.Management.ManagementClass mc = new
                System.Management.ManagementClass("win32_processor");
                System.Management.ManagementObjectCollection moc = mc.GetInstances();

                foreach (System.Management.ManagementObject mo in moc)
                {
                    //Only get CpuInformation from the first CPU
                    if (_ret == "")
                    {
                        _ret = mo.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
                return _ret;
            }
            catch (Exception ex)
            {
                General.ErrorHandler(ex, "Code #107");
            }
            return _ret;
        }
    }
}
