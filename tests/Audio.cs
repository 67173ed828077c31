using System;
using System.Diagnostics;
using System.IO;

namespace SAS.Tests
{
    /// <summary>Makes test inputs: a voiced sound at known times, and ffmpeg conversions of it.</summary>
    internal static class Audio
    {
        public const int Fs = 16000;

        /// <summary>
        /// A 16 kHz mono WAV of Duracion seconds: in each stretch (start, end, start, end...) a
        /// vowel-like sound, ten harmonics of a pitch gliding from 110 to 150 Hz; silence elsewhere.
        /// </summary>
        public static string Wav(string Ruta, double Duracion, params double[] Tramos)
        {
            short[] x = new short[(int)(Duracion * Fs)];
            for (int k = 0; k < Tramos.Length; k += 2)
            {
                double Fase = 0;
                int Ini = (int)(Tramos[k] * Fs), Fin = (int)(Tramos[k + 1] * Fs);
                for (int i = Ini; i < Fin; i++)
                {
                    double f0 = 110 + 40 * (i - Ini) / (double)(Fin - Ini);
                    Fase += 2 * Math.PI * f0 / Fs;
                    double Env = Math.Min(1, Math.Min(i - Ini, Fin - i) / (0.02 * Fs));
                    double s = 0;
                    for (int h = 1; h <= 10; h++) { s += Math.Sin(h * Fase) / h; }
                    x[i] = (short)(6000 * Env * s);
                }
            }
            using (BinaryWriter w = new BinaryWriter(File.Create(Ruta)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + 2 * x.Length); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(Fs); w.Write(2 * Fs); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(2 * x.Length);
                foreach (short s in x) { w.Write(s); }
            }
            return Ruta;
        }

        /// <summary>Runs ffmpeg with the given arguments and waits for it.</summary>
        public static void FFmpeg(string Argumentos)
        {
            ProcessStartInfo Info = new ProcessStartInfo("ffmpeg", "-v error -y " + Argumentos);
            Info.UseShellExecute = false;
            using (Process p = Process.Start(Info))
            {
                p.WaitForExit();
                if (p.ExitCode != 0) { throw new Exception("ffmpeg " + Argumentos); }
            }
        }

        /// <summary>A video (.mkv) with a blue picture and the WAV as its audio track.</summary>
        public static string Video(string Wav, string Ruta)
        {
            FFmpeg("-f lavfi -i color=c=blue:s=160x120:r=10 -i \"" + Wav + "\" -shortest -c:v mpeg4 -c:a pcm_s16le \"" + Ruta + "\"");
            return Ruta;
        }

        /// <summary>A video (.mkv) with a blue picture and no audio track, which ffmpeg cannot turn into a WAV.</summary>
        public static string Video_sin_audio(string Ruta)
        {
            FFmpeg("-f lavfi -i color=c=blue:s=160x120:r=10 -t 3 -c:v mpeg4 \"" + Ruta + "\"");
            return Ruta;
        }

        /// <summary>A fresh empty folder under the system's temporary folder.</summary>
        public static string Carpeta()
        {
            string d = Path.Combine(Path.GetTempPath(), "SAS_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }
    }
}
