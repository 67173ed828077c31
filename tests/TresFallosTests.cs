/*
 * Drives the real SAS window through VentanaSAS in three end-to-end runs: choosing the second
 * audio track of a video, starting a run again after aborting one, and writing to an output path
 * picked in the save dialog after the open dialog. Each test clicks and answers boxes on the UI
 * thread and waits until the window is idle. It then checks with ProcesoTests.LineasEn that the
 * subtitle file holds lines at the intervals passed to Audio.Wav.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SAS.Tests
{
    /// <summary>The second audio track, Procesar after Abortar, and an output chosen after the open dialog.</summary>
    public class TresFallosTests
    {
        [Fact]
        public void La_segunda_pista_de_audio_da_los_tiempos_de_esa_pista()
        {
            string d = Audio.Carpeta();
            string Pista1 = Audio.Wav(Path.Combine(d, "1.wav"), 10, 1.0, 2.5);
            string Pista2 = Audio.Wav(Path.Combine(d, "2.wav"), 10, 5.0, 7.0);
            string Video = Path.Combine(d, "dos.mkv");
            // FFmpeg joins a generated blue video with the two WAV files as separate audio
            // streams, one per -map, cut to the shortest input.
            Audio.FFmpeg("-f lavfi -i color=c=blue:s=160x120:r=10 -i \"" + Pista1 + "\" -i \"" + Pista2 +
                "\" -map 0:v -map 1:a -map 2:a -shortest -c:v mpeg4 -c:a pcm_s16le \"" + Video + "\"");
            string Srt = Path.Combine(d, "dos_SAS.srt");

            using (VentanaSAS v = new VentanaSAS("es"))
            {
                // The same window processes the same video twice, first track then second,
                // overwriting dos_SAS.srt, so only the expected times differ between passes.
                foreach (bool Segunda in new[] { false, true })
                {
                    // The checkbox belongs to the UI thread, so it is set through v.UI.
                    v.UI(() => v.Form.SegCadAudio.Checked = Segunda);
                    v.Suelta(Video);
                    v.Pulsa("Procesado");
                    Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                    // Waiting for idle before the second pass keeps it from starting while the
                    // first one is still closing.
                    v.EsperaInactiva();
                    if (Segunda) { ProcesoTests.LineasEn(Srt, 5.0, 7.0); } else { ProcesoTests.LineasEn(Srt, 1.0, 2.5); }
                }
            }
        }

        /// <summary>Processes started from TempSAS, that is, the tools of a run.</summary>
        private static int Herramientas_en_marcha()
        {
            // Reads each /proc entry's cmdline; entries without one, or processes that exit while
            // being read, throw and count as not running.
            return Directory.GetDirectories("/proc").Count(p =>
            {
                try { return File.ReadAllText(Path.Combine(p, "cmdline")).Contains("TempSAS"); }
                catch (Exception) { return false; }
            });
        }

        [Fact]
        public void Tras_Abortar_la_ventana_queda_libre_y_Procesar_vuelve_a_funcionar()
        {
            string d = Audio.Carpeta();
            string Wav = Audio.Wav(Path.Combine(d, "largo.wav"), 60, 2.0, 4.0, 30.0, 32.0);
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Suelta(Wav);
                v.Pulsa("Procesado");
                // Waits for a status starting with Calculando so that the abort arrives while a
                // run is under way.
                v.EsperaQue(() => v.Campo<ToolStripLabel>("Estado_Progreso").Text.StartsWith("Calculando"));
                v.Pulsa("Abortar");
                Assert.StartsWith("¿Está realmente seguro de querer abortar?", v.EsperaMensaje("Yes"));
                v.EsperaInactiva();
                // The second run starts only once no process with TempSAS in its command line
                // remains, with up to 10 s to wait.
                v.EsperaQue(() => Herramientas_en_marcha() == 0, 10);

                v.Pulsa("Procesado");
                // The whole 60 s file is processed here, so the message may take up to 120 s.
                Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje(null, 120));
                v.EsperaInactiva();
            }
            ProcesoTests.LineasEn(Path.Combine(d, "largo_SAS.srt"), 2.0, 4.0, 30.0, 32.0);
        }

        [Fact]
        public void La_salida_elegida_tras_el_dialogo_de_abrir_es_la_que_se_escribe()
        {
            string Wav = Audio.Wav(Path.Combine(Audio.Carpeta(), "e.wav"), 6, 1.0, 2.5);
            string Elegida = Path.Combine(Audio.Carpeta(), "otro nombre.srt");
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Pulsa("BuscaOrigen");
                v.Dialogo(Wav, "Open");
                v.EsperaQue(() => v.Form.RutaOrigen.Text == Wav);
                v.Pulsa("BuscaSalida");
                v.Dialogo(Elegida, "Save");
                v.EsperaQue(() => v.Campo<TextBox>("RutaSalida").Text == Elegida);
                v.Pulsa("Procesado");
                Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                v.EsperaInactiva();
            }
            ProcesoTests.LineasEn(Elegida, 1.0, 2.5);
            // The default name beside the WAV must not have been written as well.
            Assert.False(File.Exists(Path.ChangeExtension(Wav, null) + "_SAS.srt"));
        }
    }
}
