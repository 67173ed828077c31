/*
 * End-to-end processing tests. Each test builds audio or video with voiced stretches at known
 * seconds and feeds it to the window by drop, dialog or batch. It presses Procesado, waits for the
 * result message and for the window to go idle, then checks the .srt times with LineasEn, the
 * output file names and whether the TempSAS working folder was left behind. Debug mode is turned
 * on by writing SAS.ini before the window opens.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SAS.Tests
{
    public class ProcesoTests
    {
        /// <summary>
        /// This is the working folder beside the program under test. Normal runs must leave it
        /// removed, while debug runs keep it.
        /// </summary>
        private static readonly string TempSAS = Path.Combine(VentanaSAS.Carpeta, "TempSAS");

        /// <summary>Reads the .srt with the program's own SRT class and checks one line per (start, end), within 0.5 s.</summary>
        internal static void LineasEn(string Srt, params double[] Tiempos)
        {
            SRT s = new SRT(Srt);
            // LongTotalSAS gives the number of subtitles, which must be half the number of Tiempos
            // values.
            Assert.Equal(Tiempos.Length / 2, s.LongTotalSAS(s));
            for (int i = 0; i < Tiempos.Length / 2; i++)
            {
                // Sub is indexed from 1, so pair i is Sub[i + 1]. For example, Tiempos 1.0, 2.5
                // expects one line with Tini between 0.5 and 1.5 and Tfin between 2.0 and 3.0.
                Assert.InRange(s.Sub[i + 1].Tini, Tiempos[2 * i] - 0.5, Tiempos[2 * i] + 0.5);
                Assert.InRange(s.Sub[i + 1].Tfin, Tiempos[2 * i + 1] - 0.5, Tiempos[2 * i + 1] + 0.5);
            }
        }

        [Fact]
        public void Procesar_un_video_soltado_escribe_una_linea_por_frase_y_lo_anade_a_recientes()
        {
            string d = Audio.Carpeta();
            // The audio is 12 s long with speech at 1.0–2.5 and 6.0–8.0 s, wrapped in an .mkv so
            // that it has to be extracted first. Dropping it proposes v_SAS.srt as the output.
            string Video = Audio.Video(Audio.Wav(Path.Combine(d, "v.wav"), 12, 1.0, 2.5, 6.0, 8.0), Path.Combine(d, "v.mkv"));
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Suelta(Video);
                Assert.Equal("v_SAS.srt", v.Campo<TextBox>("RutaSalida").Text);
                Assert.Equal("¡Preparado!", v.Campo<ToolStripLabel>("Estado_Progreso").Text);
                v.Pulsa("Procesado");
                Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                v.EsperaInactiva();

                LineasEn(Path.Combine(d, "v_SAS.srt"), 1.0, 2.5, 6.0, 8.0);
                // The file is read as Latin-1. Each SRT entry takes four lines, so the second
                // entry's number is at Texto[4] and its text line, Texto[6], starts with "Línea:
                // 2".
                string[] Texto = File.ReadAllLines(Path.Combine(d, "v_SAS.srt"), Encoding.GetEncoding("iso-8859-1"));
                Assert.Equal(new[] { "1", "2" }, new[] { Texto[0], Texto[4] });
                Assert.StartsWith("Línea: 2", Texto[6]);
                Assert.False(Directory.Exists(TempSAS));
                Assert.Equal("Arrastrar aquí un archivo de vídeo/audio", v.UI(() => v.Form.RutaOrigen.Text));

                ToolStripMenuItem Recientes = v.Campo<ToolStripMenuItem>("recientesToolStripMenuItem");
                // The processed video enters the recent-files menu with its path as the tooltip.
                // Clicking that item must bring back both the path and the proposed output name.
                ToolStripItem Item = v.UI(() => Recientes.DropDownItems.Cast<ToolStripItem>().First(x => x.ToolTipText == Video));
                v.UI(() => Item.PerformClick());
                Assert.Equal(Video, v.UI(() => v.Form.RutaOrigen.Text));
                Assert.Equal("v_SAS.srt", v.Campo<TextBox>("RutaSalida").Text);
            }
        }

        [Fact]
        public void Varios_archivos_del_dialogo_se_procesan_uno_tras_otro()
        {
            string d = Audio.Carpeta();
            string Wav = Audio.Wav(Path.Combine(d, "a.wav"), 10, 1.0, 2.5, 6.0, 8.0);
            string Mp3 = Path.Combine(d, "b.mp3");
            // The MP3 is made from the same WAV, so both outputs must carry the same two
            // stretches.
            Audio.FFmpeg("-i \"" + Wav + "\" \"" + Mp3 + "\"");
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Pulsa("BuscaOrigen");
                v.Dialogo("\"" + Wav + "\" \"" + Mp3 + "\"", "Open");
                v.EsperaQue(() => v.Form.RutaOrigen.Text == "Procesado por Lotes");
                v.Pulsa("Procesado");
                Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                v.EsperaInactiva();
            }
            LineasEn(Path.Combine(d, "a_SAS.srt"), 1.0, 2.5, 6.0, 8.0);
            LineasEn(Path.Combine(d, "b_SAS.srt"), 1.0, 2.5, 6.0, 8.0);
        }

        [Fact]
        public void Sin_entrada_o_sin_salida_avisa_y_no_empieza()
        {
            // This is a one-second silent WAV. Emptying RutaSalida after the drop must set the
            // status to "Falta especificar la Salida", and pressing Procesado must neither start
            // processing nor create TempSAS.
            string Wav = Audio.Wav(Path.Combine(Audio.Carpeta(), "c.wav"), 1);
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Pulsa("Procesado");
                Assert.Equal("Sin Archivo de Entrada", v.EsperaMensaje());

                v.Suelta(Wav);
                v.UI(() => v.Campo<TextBox>("RutaSalida").Text = "");
                Assert.Equal("Falta especificar la Salida", v.Campo<ToolStripLabel>("Estado_Progreso").Text);
                v.Pulsa("Procesado");
                Assert.Equal("Falta especificar la Salida", v.EsperaMensaje());

                Assert.False(v.UI(() => v.Form.Iniciado_Procesado_Completo));
                Assert.True(v.UI(() => v.Form.Procesado.Enabled));
                Assert.False(Directory.Exists(TempSAS));
            }
        }

        [Fact]
        public void Un_fallo_al_extraer_el_audio_o_al_escribir_el_srt_avisa_y_deja_la_ventana_libre()
        {
            string d = Audio.Carpeta();
            // Two failures are tested. A video with no audio track makes the WAV conversion fail,
            // waited for with a limit of 30. An output path that is an existing folder makes
            // writing the .srt fail. After each failure the window must be free again and TempSAS
            // gone.
            string Mudo = Audio.Video_sin_audio(Path.Combine(d, "mudo.mkv"));
            string Wav = Audio.Wav(Path.Combine(d, "f.wav"), 6, 1.0, 2.5);
            string Carpeta_srt = Directory.CreateDirectory(Path.Combine(d, "carpeta.srt")).FullName;
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Suelta(Mudo);
                v.Pulsa("Procesado");
                Assert.StartsWith("El proceso de Extracción / Conversión a Wav ha fallado.", v.EsperaMensaje(null, 30));
                v.EsperaInactiva();

                v.Suelta(Wav);
                v.UI(() => v.Campo<TextBox>("RutaSalida").Text = Carpeta_srt);
                v.Pulsa("Procesado");
                Assert.StartsWith("Se produjo el siguiente error:", v.EsperaMensaje());
                v.EsperaInactiva();
                Assert.False(Directory.Exists(TempSAS));
            }
        }

        [Fact]
        public void La_salida_elegida_con_el_dialogo_de_guardar_va_a_otra_carpeta()
        {
            string Wav = Audio.Wav(Path.Combine(Audio.Carpeta(), "s.wav"), 6, 1.0, 2.5);
            string Elegida = Path.Combine(Audio.Carpeta(), "elegida.srt");
            using (VentanaSAS v = new VentanaSAS("en"))
            {
                v.Suelta(Wav);
                v.Pulsa("BuscaSalida");
                // The path picked in the save dialog replaces the proposed output, so nothing must
                // be written next to the input.
                v.Dialogo(Elegida, "Save");
                v.EsperaQue(() => v.Campo<TextBox>("RutaSalida").Text == Elegida);
                v.Pulsa("Procesado");
                Assert.StartsWith("Synchro successfully generated!", v.EsperaMensaje());
                v.EsperaInactiva();
            }
            LineasEn(Elegida, 1.0, 2.5);
            Assert.False(File.Exists(Path.ChangeExtension(Wav, null) + "_SAS.srt"));
        }

        [Fact]
        public void En_modo_debug_dos_procesados_seguidos_escriben_los_extras_y_conservan_TempSAS_y_un_video_sin_audio_no_usa_su_WAV()
        {
            string Wav = Audio.Wav(Path.Combine(Audio.Carpeta(), "g.wav"), 6, 1.0, 2.5);
            string Wav2 = Audio.Wav(Path.Combine(Audio.Carpeta(), "h.wav"), 6, 3.0, 4.5);
            // Debug_Activado is stored in SAS.ini before the window opens with true. The finally
            // block removes the ini and the kept TempSAS so that later tests start without them.
            GlobalParamSAS gp = new GlobalParamSAS();
            gp.Defaults();
            gp.Debug_Activado = true;
            GlobalParamSAS.GuardaParams(gp, Path.Combine(VentanaSAS.Carpeta, "SAS.ini"));
            try
            {
                using (VentanaSAS v = new VentanaSAS("es", true))
                {
                    foreach (string w in new[] { Wav, Wav2 })
                    {
                        v.Suelta(w);
                        v.Pulsa("Procesado");
                        Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                        // In debug mode each success message is followed by a "Debug Info"
                        // message.
                        Assert.StartsWith("Debug Info", v.EsperaMensaje());
                        v.EsperaInactiva();
                    }

                    // TempSAS still holds the WAV from the previous run at this point, yet the
                    // silent video must still fail conversion rather than reuse that WAV.
                    v.Suelta(Audio.Video_sin_audio(Path.Combine(Audio.Carpeta(), "mudo.mkv")));
                    v.Pulsa("Procesado");
                    Assert.StartsWith("El proceso de Extracción / Conversión a Wav ha fallado.", v.EsperaMensaje(null, 30));
                    v.EsperaInactiva();
                }
                // With debug on, the first run writes _UTF8.srt and _DebugInfo.txt beside the
                // plain .srt, and TempSAS keeps energy.txt. The second file's .srt must hold only
                // its own stretch, 3.0–4.5.
                string Srt = Path.ChangeExtension(Wav, null) + "_SAS.srt";
                LineasEn(Srt + "_UTF8.srt", 1.0, 2.5);
                LineasEn(Path.ChangeExtension(Wav2, null) + "_SAS.srt", 3.0, 4.5);
                Assert.Contains("Leidos los txt's", File.ReadAllText(Srt + "_DebugInfo.txt"));
                Assert.True(File.Exists(Path.Combine(TempSAS, "energy.txt")));
            }
            finally
            {
                File.Delete(Path.Combine(VentanaSAS.Carpeta, "SAS.ini"));
                if (Directory.Exists(TempSAS)) { Directory.Delete(TempSAS, true); }
            }
        }
    }
}
