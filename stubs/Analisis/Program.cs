// Stand-in for the eight analysis tools that the program writes out of its resources into
// TempSAS and starts there: Inicializar, wavlink, Energia, Silence, PeriodoPitch, Epoch, Export1
// and Export2. One program serves all eight and tells them apart by the name it was started as.
// The analysis file (Temp*.sas) is a text file of its own: a first line "SAS", then "wav <name>",
// then what one analysis adds: "track <values>" or "marks <times in seconds>". Everything is
// computed from the samples of the WAV (16-bit PCM). Nothing goes to standard output; the exit
// code is 0 on success.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SAS.Stubs
{
    static class Program
    {
        static float[] Muestras;
        static int Fs;

        static int Main(string[] args)
        {
            string Nombre = Environment.GetCommandLineArgs()[0];
            Nombre = Path.GetFileNameWithoutExtension(Nombre.Substring(Nombre.LastIndexOfAny(new[] { '/', '\\' }) + 1)).ToLowerInvariant();
            string Sas = args[args.Length - 1];

            switch (Nombre)
            {
                case "inicializar": // -n Temp.sas
                    File.WriteAllLines(Sas, new[] { "SAS" });
                    break;
                case "wavlink": // -i 2 -t RIFF -C11 -r WAV16k.wav Temp.sas
                    File.AppendAllLines(Sas, new[] { "wav " + Opcion(args, "-r") });
                    break;
                case "energia":
                    Anade(Sas, "track", Energia);
                    break;
                case "silence":
                    Anade(Sas, "track", Aperiodicidad);
                    break;
                case "periodopitch":
                    Anade(Sas, "marks", () => Marcas(false));
                    break;
                case "epoch":
                    Anade(Sas, "marks", () => Marcas(true));
                    break;
                case "export1":
                    File.WriteAllLines(Opcion(args, "-o"), Lee(Sas, "track"));
                    break;
                case "export2":
                    File.WriteAllLines(Opcion(args, "-o"), Lee(Sas, "marks"));
                    break;
                default:
                    Console.Error.WriteLine("Unknown tool: " + Nombre);
                    return 1;
            }
            return 0;
        }

        static string Opcion(string[] args, string Clave)
        {
            return args[Array.IndexOf(args, Clave) + 1];
        }

        static IEnumerable<string> Lee(string Sas, string Clave)
        {
            string Linea = File.ReadAllLines(Sas).First(l => l.StartsWith(Clave + " ") || l == Clave);
            return Linea.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1);
        }

        /// <summary>Reads the WAV linked in the analysis file, then appends the values under Clave.</summary>
        static void Anade(string Sas, string Clave, Func<IEnumerable<double>> Calculo)
        {
            CargaWav(Lee(Sas, "wav").First());
            string Linea = Clave + " " + string.Join(" ", Calculo().Select(v => ((float)v).ToString("R", CultureInfo.InvariantCulture)));
            File.AppendAllLines(Sas, new[] { Linea.TrimEnd() });
        }

        static void CargaWav(string Wav)
        {
            byte[] b = File.ReadAllBytes(Wav);
            int Canales = 1, Pos = 12;
            while (Pos + 8 <= b.Length)
            {
                string Id = System.Text.Encoding.ASCII.GetString(b, Pos, 4);
                int Long = BitConverter.ToInt32(b, Pos + 4);
                if (Id == "fmt ")
                {
                    Canales = BitConverter.ToInt16(b, Pos + 10);
                    Fs = BitConverter.ToInt32(b, Pos + 12);
                }
                else if (Id == "data")
                {
                    // ffmpeg may leave the size unset when it writes to a pipe.
                    if (Long <= 0 || Pos + 8 + Long > b.Length) { Long = b.Length - Pos - 8; }
                    int N = Long / (2 * Canales);
                    Muestras = new float[N];
                    for (int i = 0; i < N; i++)
                    {
                        float s = 0;
                        for (int c = 0; c < Canales; c++) { s += BitConverter.ToInt16(b, Pos + 8 + 2 * (i * Canales + c)); }
                        Muestras[i] = s / Canales / 32768f;
                    }
                    return;
                }
                Pos += 8 + Long + (Long & 1);
            }
            throw new InvalidDataException("No audio data in " + Wav);
        }

        /// <summary>Mean square of each 10 ms frame: value n covers n/100 s to (n+1)/100 s.</summary>
        static IEnumerable<double> Energia()
        {
            int Trama = Fs / 100;
            for (int n = 0; (n + 1) * Trama <= Muestras.Length; n++)
            {
                double Suma = 0;
                for (int i = n * Trama; i < (n + 1) * Trama; i++) { Suma += Muestras[i] * Muestras[i]; }
                yield return Suma / Trama;
            }
        }

        // Periodicity every 5 ms over a 30 ms window from n/200 s, so value n is centred at
        // 0.015 + n/200 s; pitch periods are searched between 2.5 ms (400 Hz) and 20 ms (50 Hz).
        static double[] Aper;
        static int[] Periodo;
        const double Silencio_Relativo = 0.02;   // RMS below 2 % of the loudest window
        const double Silencio_Absoluto = 1e-4;
        const double Umbral_Sonoro = 0.4;         // aperiodicity of a voiced window

        static void Periodicidad()
        {
            int Paso = Fs / 200, W = (int)(0.03 * Fs), Lmin = Fs / 400, Lmax = Fs / 50;
            int Tramas = Math.Max(0, (Muestras.Length - W - Lmax - 1) / Paso + 1);
            Aper = new double[Tramas];
            Periodo = new int[Tramas];
            double[] Ea = new double[Tramas];
            for (int n = 0; n < Tramas; n++)
            {
                for (int i = n * Paso; i < n * Paso + W; i++) { Ea[n] += Muestras[i] * Muestras[i]; }
            }
            double Umbral = Math.Max(Silencio_Absoluto, Silencio_Relativo * Math.Sqrt((Tramas > 0 ? Ea.Max() : 0) / W));

            for (int n = 0; n < Tramas; n++)
            {
                Aper[n] = 1;
                if (Math.Sqrt(Ea[n] / W) < Umbral) { continue; }
                int s = n * Paso;
                // Energy of the shifted window, updated as the lag grows.
                double Eb = 0;
                for (int i = s + Lmin; i < s + Lmin + W; i++) { Eb += Muestras[i] * Muestras[i]; }
                double Mejor = 0;
                int MejorL = 0;
                for (int L = Lmin; L <= Lmax; L++)
                {
                    double c = 0;
                    for (int i = s; i < s + W; i++) { c += Muestras[i] * Muestras[i + L]; }
                    double r = c / Math.Sqrt(Ea[n] * Eb + 1e-20);
                    if (r > Mejor) { Mejor = r; MejorL = L; }
                    Eb += Muestras[s + L + W] * Muestras[s + L + W] - Muestras[s + L] * Muestras[s + L];
                }
                Aper[n] = Math.Min(1, Math.Max(0, 1 - Mejor));
                if (Aper[n] <= Umbral_Sonoro) { Periodo[n] = MejorL; }
            }
        }

        static IEnumerable<double> Aperiodicidad()
        {
            Periodicidad();
            return Aper;
        }

        /// <summary>
        /// Walks the voiced windows one pitch period at a time. Without epochs each mark is the
        /// start of a period; with epochs it is the largest sample of the period, and the next one
        /// is searched from half a period after it.
        /// </summary>
        static IEnumerable<double> Marcas(bool Epocas)
        {
            Periodicidad();
            int Paso = Fs / 200, MedioW = (int)(0.015 * Fs);
            List<double> Lista = new List<double>();
            int Pos = 0;
            while (Pos < Muestras.Length)
            {
                int n = (int)Math.Round((Pos - MedioW) / (double)Paso);
                int T = (n >= 0 && n < Periodo.Length) ? Periodo[n] : 0;
                if (T == 0)
                {
                    Pos += Paso;
                    continue;
                }
                if (!Epocas)
                {
                    Lista.Add(Pos / (double)Fs);
                    Pos += T;
                    continue;
                }
                int Pico = Pos;
                for (int i = Pos; i < Math.Min(Pos + T, Muestras.Length); i++)
                {
                    if (Math.Abs(Muestras[i]) > Math.Abs(Muestras[Pico])) { Pico = i; }
                }
                Lista.Add(Pico / (double)Fs);
                Pos = Pico + T / 2;
            }
            return Lista;
        }
    }
}
