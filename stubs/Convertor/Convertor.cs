// Stand-in for the bundled converter convertor.exe (an ffmpeg build): hands its arguments on to
// the system's ffmpeg, waits for it and exits with ffmpeg's exit code.
using System;
using System.Diagnostics;
using System.Text;

namespace Convertor
{
    class Program
    {
        static int Main(string[] args)
        {
            StringBuilder sb = new StringBuilder("-nostdin");
            for (int i = 0; i < args.Length; i++)
            {
                // The program passes Windows paths; here the folders are separated by '/'.
                string arg = args[i].Replace('\\', '/');
                // Today's ffmpeg cannot guess the TV norm of an FLV input for "-target vcd"
                // (the bundled build could), so an unprefixed target is taken as PAL.
                if (i > 0 && args[i - 1] == "-target" && arg.IndexOf('-') < 0)
                {
                    arg = "pal-" + arg;
                }
                sb.Append(' ').Append(Quote(arg));
            }

            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", sb.ToString());
            psi.UseShellExecute = false;
            using (Process ffmpeg = Process.Start(psi))
            {
                ffmpeg.WaitForExit();
                return ffmpeg.ExitCode;
            }
        }

        // Mono splits Arguments like a POSIX shell: inside double quotes only \\ and \" are escapes.
        static string Quote(string arg)
        {
            return "\"" + arg.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
