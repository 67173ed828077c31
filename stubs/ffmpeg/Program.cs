// Stand-in for ffmpeg.exe, which the program writes out of its resources into TempSAS and starts
// there. It runs the real ffmpeg (Debian's package, from PATH) with the same arguments; only
// "-track 0.N", which today's ffmpeg refuses, goes as "-map 0:a:N-1", the N-th audio track.
// It writes nothing to standard output and exits with ffmpeg's exit code.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace SAS.Stubs
{
    static class Program
    {
        static int Main(string[] args)
        {
            List<string> Argumentos = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-track" && i + 1 < args.Length)
                {
                    int Pista = int.Parse(args[++i].Substring(args[i].IndexOf('.') + 1));
                    Argumentos.Add("-map");
                    Argumentos.Add("0:a:" + (Pista - 1));
                }
                else
                {
                    Argumentos.Add(args[i]);
                }
            }

            ProcessStartInfo Info = new ProcessStartInfo("ffmpeg", string.Join(" ", Argumentos.Select(Comillas)));
            Info.UseShellExecute = false;
            // ffmpeg reads its keyboard commands from standard input; it gets none.
            Info.RedirectStandardInput = true;
            using (Process FFmpeg = Process.Start(Info))
            {
                FFmpeg.StandardInput.Close();
                FFmpeg.WaitForExit();
                return FFmpeg.ExitCode;
            }
        }

        static string Comillas(string Arg)
        {
            if (Arg.Length > 0 && Arg.IndexOfAny(new[] { ' ', '"', '\t' }) < 0)
            {
                return Arg;
            }
            return "\"" + Arg.Replace("\"", "\\\"") + "\"";
        }
    }
}
