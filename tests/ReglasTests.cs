/*
 * Builds synthetic analysis arrays by hand and checks the line times that SRT's detection and
 * processing methods return, then reads, extends and shifts SRT files. Parametros fills a silent
 * recording, and Voz writes voiced stretches into the same four arrays. Each test then calls one
 * SRT method and compares every resulting line with Igual, which allows 11 ms at each end.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace SAS.Tests
{
    /// <summary>The rules that turn the four analysis arrays into lines, and the SRT model calls.</summary>
    public class ReglasTests
    {
        /// <summary>Parameters as a run uses them, with arrays for Segundos of audio: silence everywhere.</summary>
        private static GlobalParamSAS Parametros(int Segundos)
        {
            // Energias holds 100 frames per second and Silences 200, so 20 s gives 2000 and 4000
            // values; the pitch and epoch marks start empty and only Voz adds to them.
            GlobalParamSAS gp = new GlobalParamSAS();
            gp.Defaults();
            gp.SilenLimit = 1;
            gp.Energias = Enumerable.Repeat(0.001f, Segundos * 100).ToArray();
            gp.Silences = Enumerable.Repeat(1f, Segundos * 200).ToArray();
            gp.pperiod = new float[0];
            gp.Epoch = new float[0];
            return gp;
        }

        /// <summary>Voiced speech from Ini to Fin: marks every 8 ms, energy 1 and aperiodicity Aper.</summary>
        private static void Voz(GlobalParamSAS gp, float Ini, float Fin, float Aper = 0.2f)
        {
            // Energy frames are 10 ms long, so a stretch from 1.0 to 2.5 s sets indices 100 to
            // 249.
            for (int i = (int)(Ini * 100); i < (int)(Fin * 100); i++) { gp.Energias[i] = 1; }
            // Aperiodicity frames are 5 ms long and shifted 15 ms earlier, so Ini 1.0 starts at
            // index 197; the Max keeps a stretch at time zero from starting at index -3.
            for (int i = System.Math.Max(0, (int)((Ini - 0.015f) * 200)); i < (int)((Fin - 0.015f) * 200); i++) { gp.Silences[i] = Aper; }
            // One mark per 8 ms, counting the first: for 1.0 to 2.5 s, 1.5 / 0.008 is 187.5,
            // truncated to 187, plus one gives 188 marks, the last at 2.496, which is why the
            // tests expect lines ending there.
            int n = (int)((Fin - Ini) / 0.008f) + 1;
            float[] Marcas = Enumerable.Range(0, n).Select(k => Ini + k * 0.008f).ToArray();
            // Marks are appended in call order, so calling Voz in ascending time keeps both arrays
            // sorted.
            gp.pperiod = gp.pperiod.Concat(Marcas).ToArray();
            gp.Epoch = gp.Epoch.Concat(Marcas).ToArray();
        }

        /// <summary>
        /// Sub is read from index 1 up to LongTotalSAS, so the line list is one-based.
        /// </summary>
        private static float[][] Tiempos(SRT s)
        {
            return Enumerable.Range(1, s.LongTotalSAS(s)).Select(i => new[] { s.Sub[i].Tini, s.Sub[i].Tfin }).ToArray();
        }

        /// <summary>
        /// The line count must match exactly, and each start and end may differ from the expected
        /// value by up to 0.011 s, just over one 8 ms mark step.
        /// </summary>
        private static void Igual(float[][] Esperado, SRT s)
        {
            float[][] t = Tiempos(s);
            Assert.Equal(Esperado.Length, t.Length);
            for (int i = 0; i < t.Length; i++)
            {
                Assert.InRange(t[i][0], Esperado[i][0] - 0.011f, Esperado[i][0] + 0.011f);
                Assert.InRange(t[i][1], Esperado[i][1] - 0.011f, Esperado[i][1] + 0.011f);
            }
        }

        [Fact]
        public void EndPoint_da_una_linea_por_tramo_sonoro_y_descarta_los_ruidosos_y_los_breves()
        {
            GlobalParamSAS gp = Parametros(20);
            Voz(gp, 1.0f, 2.5f);
            Voz(gp, 6.0f, 8.0f);
            Voz(gp, 12.0f, 13.5f, 0.95f);   // mean aperiodicity above the limit
            Voz(gp, 16.0f, 16.1f);          // shorter than DM
            // The limit is set before EndPoint runs, leaving the 0.95 stretch above it and the 0.2
            // stretches below it.
            gp.SilenLimit = 0.9f;

            Igual(new[] { new[] { 1.0f, 2.496f }, new[] { 6.0f, 8.0f } }, new SRT(1).EndPoint(gp));
            // Epoch marks were present, so the flag stays false.
            Assert.False(gp.Fallo_Procesado_Epoch);
        }

        [Fact]
        public void EndPoint_sin_epochs_avisa_del_fallo_y_sigue_con_el_pitch()
        {
            GlobalParamSAS gp = Parametros(10);
            Voz(gp, 1.0f, 2.5f);
            // Only the epoch marks are removed; the pitch marks from Voz remain, so EndPoint still
            // finds the stretch while setting Fallo_Procesado_Epoch.
            gp.Epoch = new float[0];

            Igual(new[] { new[] { 1.0f, 2.496f } }, new SRT(1).EndPoint(gp));
            Assert.True(gp.Fallo_Procesado_Epoch);
        }

        [Fact]
        public void EndPoint_da_la_linea_de_un_tramo_que_empieza_en_el_instante_cero()
        {
            GlobalParamSAS gp = Parametros(5);
            // The clamp in Voz starts the aperiodicity frames at index 0 here.
            Voz(gp, 0.0f, 1.5f);

            Igual(new[] { new[] { 0.0f, 1.496f } }, new SRT(1).EndPoint(gp));
        }

        [Fact]
        public void EndPoint_parte_por_los_epochs_un_tramo_mas_largo_que_TminGoEpoch()
        {
            GlobalParamSAS gp = Parametros(20);
            Voz(gp, 1.0f, 8.0f);
            Voz(gp, 8.4f, 15.0f);     // the pitch merges across 0.4 s; the epochs do not
            gp.procesar = false;

            // Each stretch ends near its own last mark instead of forming one line from 1.0 to
            // 15.0.
            Igual(new[] { new[] { 1.0f, 8.0f }, new[] { 8.4f, 14.992f } }, new SRT(1).EndPoint(gp));
        }

        [Fact]
        public void GoEpoch_juzga_el_tramo_abierto_al_final_solo_por_lo_suyo()
        {
            GlobalParamSAS gp = Parametros(20);
            Voz(gp, 1.0f, 3.0f);
            // Aperiodicity 1.0 leaves Silences unchanged but adds energy and marks just after the
            // 3.0 s end, running almost to the end of the audio.
            Voz(gp, 3.1f, 19.0f, 1.0f);     // noisy voice after the interval
            gp.SilenlimitEpoch = 0.5f;

            // The clean interval's line reaches 3.1, the first mark of the noisy voice, and the
            // noisy part adds no line of its own.
            Igual(new[] { new[] { 1.0f, 3.1f } }, new SRT(1).GoEpoch(gp, 1.0f, 3.0f));
        }

        [Fact]
        public void GoSilen_no_corta_por_varias_pausas_breves_y_cierra_la_voz_que_llega_al_final()
        {
            GlobalParamSAS gp = Parametros(10);
            Voz(gp, 1.0f, 5.0f);
            foreach (float p in new[] { 2.0f, 3.0f, 4.0f })     // pauses of 0.3 s, under DEMM_SilenT
            {
                // Same 15 ms shift as Voz: the pause at 2.0 covers indices 397 to 456, 60 frames
                // or 0.3 s, with energy and marks left in place.
                for (int i = (int)((p - 0.015f) * 200); i < (int)((p + 0.3f - 0.015f) * 200); i++) { gp.Silences[i] = 1; }
            }
            gp.DistMinLinSilen = 0.1f;

            Igual(new[] { new[] { 1.005f, 5.205f } }, new SRT(1).GoSilen(gp, 1.0f, 5.0f));
        }

        [Fact]
        public void ProcesaT_junta_las_cercanas_ensancha_las_cortas_y_divide_las_largas_sin_sus_trozos_ruidosos()
        {
            GlobalParamSAS gp = Parametros(40);
            SRT s = new SRT(1);
            foreach (float[] t in new[] { new[] { 1.0f, 3.0f }, new[] { 3.2f, 5.0f }, new[] { 10.0f, 17.0f }, new[] { 20.0f, 20.5f }, new[] { 30.0f, 37.0f } })
            {
                Voz(gp, t[0], t[1]);
                // InsertaLin_al_FinalSAS returns the SRT holding the appended line, so s is
                // reassigned on each pass.
                s = s.InsertaLin_al_FinalSAS(s, new LinSRT { Tini = t[0], Tfin = t[1] });
            }
            // Noise from 12.4 to 15.1 s inside the 10 to 17 s line.
            for (int i = (int)((12.4f - 0.015f) * 200); i < (int)((15.1f - 0.015f) * 200); i++) { gp.Silences[i] = 1; }
            gp.SilenLimit = 0.9f;

            s = s.ProcesaT(s, gp, -1);

            // 1-3 and 3.2-5 join across the 0.2 s gap; 10-17 loses its noisy middle; 20-20.5
            // widens by 0.35 s on each side to 1.2 s; 30-37 splits into pieces of about 2.5 s.
            Igual(new[] { new[] { 1.0f, 5.0f }, new[] { 10.0f, 12.499f }, new[] { 15.0f, 17.0f }, new[] { 19.65f, 20.85f },
                new[] { 30.0f, 32.499f }, new[] { 32.5f, 34.999f }, new[] { 35.0f, 37.0f } }, s);
        }

        /// <summary>
        /// Times are hours:minutes:seconds,milliseconds, so 00:01:02,000 is 62 s; the second cue
        /// has two text lines, and the accented letter tests the encoding.
        /// </summary>
        private const string Texto_SRT = "1\n00:00:01,500 --> 00:00:03,250\nLínea: 1\n\n2\n00:01:02,000 --> 00:01:04,100\nsegunda\nde dos\n\n";

        [Fact]
        public void SRT_lee_un_archivo_anade_una_linea_y_RetardoConstante_y_RetardoLineal_mueven_sus_tiempos()
        {
            string Ruta = Path.Combine(Audio.Carpeta(), "a.srt");
            // Written and read back in ISO-8859-1, so the accented letter survives the round trip.
            File.WriteAllText(Ruta, Texto_SRT, Encoding.GetEncoding("iso-8859-1"));

            SRT s = new SRT(Ruta, Encoding.GetEncoding("iso-8859-1"));
            Igual(new[] { new[] { 1.5f, 3.25f }, new[] { 62.0f, 64.1f } }, s);
            Assert.Equal("Línea: 1", s.Sub[1].Texto[0]);
            // Only the first two entries of Texto are compared.
            Assert.Equal(new[] { "segunda", "de dos" }, s.Sub[2].Texto.Take(2));

            LinSRT Nueva = new LinSRT { Tini = 70.0f, Tfin = 71.5f };
            Nueva.Texto[0] = "tercera";
            // Nueva goes after the two lines read from the file, as Sub[3].
            SRT Con_Nueva = new SRT(s, Nueva);
            Igual(new[] { new[] { 1.5f, 3.25f }, new[] { 62.0f, 64.1f }, new[] { 70.0f, 71.5f } }, Con_Nueva);
            Assert.Equal("tercera", Con_Nueva.Sub[3].Texto[0]);

            // A constant delay adds 1.5 s to each time: 1.5 becomes 3.0 and 3.25 becomes 4.75.
            s = s.RetardoConstante(s, 1.5f);
            Igual(new[] { new[] { 3.0f, 4.75f }, new[] { 63.5f, 65.6f } }, s);
            // The linear delay multiplies each time by 2: 63.5 becomes 127.0 and 65.6 becomes
            // 131.2.
            s = s.RetardoLineal(s, 2f);
            Igual(new[] { new[] { 6.0f, 9.5f }, new[] { 127.0f, 131.2f } }, s);

            // A UTF-8 file with no closing blank line, read without naming an encoding, must still
            // give one line and the accented text.
            File.WriteAllText(Ruta, "1\n00:00:01,500 --> 00:00:03,250\nLínea: 1\n", Encoding.UTF8);
            s = new SRT(Ruta);
            Assert.Equal(1, s.LongTotalSAS(s));
            Assert.Equal("Línea: 1", s.Sub[1].Texto[0]);

            // 3.9996 s is rounded to the nearest millisecond, carrying into the seconds, rather
            // than cut to 3.999.
            Assert.Equal("00:00:04,000", s.Convierte_a_Tstring(3.9996f));
        }
    }
}
