using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace uTubeGrabber.Tests
{
    /// <summary>
    /// What the tests share: the stand-in server (started once, in this process, on the ports the
    /// program's settings name), a fresh working folder per test, reflection on the program's
    /// private members, and the answering of the modal boxes the code shows.
    /// </summary>
    static class TestSupport
    {
        static StandInServer.Server _server;
        public static readonly string MailFolder = Path.Combine(Path.GetTempPath(), "uTubeGrabberTests-mail");

        /// <summary>
        /// Starts the stand-in server once, routes WebRequest through it as http_proxy does for
        /// the program, and moves into a new empty working folder with no playlists or downloads.
        /// </summary>
        public static string Begin()
        {
            if (_server == null)
            {
                _server = new StandInServer.Server(MailFolder);
                _server.Start();
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8089");
            }
            string work = Path.Combine(Path.GetTempPath(), "uTubeGrabberTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            Environment.CurrentDirectory = work;
            // Playlists and downloads are kept beside the exe, which the tests share; the program
            // finds the converter there too. Under the test runner that exe is the test host.
            foreach (string folder in new[] { "PlayLists", "media" })
            {
                if (Directory.Exists(Path.Combine(Application.StartupPath, folder)))
                {
                    Directory.Delete(Path.Combine(Application.StartupPath, folder), true);
                }
            }
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TestSupport).Assembly.Location), "convertor.exe"), Path.Combine(Application.StartupPath, "convertor.exe"), true);
            WorkingClasses.General.SetCulture("en");
            WorkingClasses.General.CultureFile = "en";
            return work;
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Runs a tool of the machine (ffmpeg, ffprobe) and returns what it printed.
        /// </summary>
        public static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Makes a short video with sound of the given kind ("-c:v flv1 -c:a libmp3lame" for the
        /// site's FLV, "-target pal-vcd" for the library's MPG).
        /// </summary>
        public static string MakeVideo(string path, string codecs)
        {
            Run("ffmpeg", "-nostdin -y -f lavfi -i testsrc=size=320x240:rate=25 -f lavfi -i sine=sample_rate=44100 -t 2 " + codecs + " \"" + path + "\"");
            return path;
        }

        /// <summary>
        /// What ffprobe reads in a file: "codec_name=…" lines of its streams and its duration.
        /// </summary>
        public static string Probe(string path)
        {
            return Run("ffprobe", "-v error -show_entries stream=codec_name:format=duration -of default=nw=1 \"" + path.Replace('\\', '/') + "\"");
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the action while a timer answers every modal box that opens: message boxes are
        /// answered with the given result and their texts collected; other dialogs go to the
        /// handler, or are cancelled.
        /// </summary>
        public static List<string> AnswerBoxes(Action action, DialogResult answer = DialogResult.OK, Action<Form> dialog = null)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(EnumerateForms()))
                {
                    if (!form.Modal || !form.Visible)
                    {
                        continue;
                    }
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(form));
                        form.DialogResult = answer;
                    }
                    else if (dialog != null)
                    {
                        Action<Form> handler = dialog;
                        dialog = null;
                        handler(form);
                    }
                    else
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }

        /// <summary>
        /// Enables the tabs, as the program does past a passing licence check: the test begins
        /// there.
        /// </summary>
        public static void PastTheCheck(frmCentre form)
        {
            Get<Control>(form, "tabControl1").Enabled = true;
        }

        /// <summary>
        /// The main window as the program opens it after a key was entered: the licence service
        /// refuses it, its boxes are answered, and the test begins behind the check.
        /// </summary>
        public static frmCentre OpenMainWindow()
        {
            WorkingClasses.General.AddEmail("someone@example.com");
            WorkingClasses.General.AddKey("KEY-1");
            frmCentre form = null;
            AnswerBoxes(delegate { form = new frmCentre(); });
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
