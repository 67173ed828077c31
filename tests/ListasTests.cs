/*
 * Batch-list tests. Each test makes WAVs with voiced stretches at known seconds, then selects
 * files through the open dialog, the recent-files menu or a multi-file selection. It presses
 * Procesar and uses ProcesoTests.LineasEn to check that the .srt holds the stretches of the file
 * the window last showed, not of an earlier or missing one.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SAS.Properties;
using Xunit;

namespace SAS.Tests
{
    /// <summary>The batch lists hold only what the window shows: after a refused Procesar, after a recent file, and past a missing entry.</summary>
    public class ListasTests
    {
        [Fact]
        public void Tras_un_Procesar_rechazado_el_archivo_del_dialogo_es_el_que_se_procesa()
        {
            // The WAV is 6 s long with a voiced stretch from 1.0 to 2.5 s. The first Procesar,
            // with nothing chosen, is refused; the file chosen afterwards must be the one
            // processed.
            string Wav = Audio.Wav(Path.Combine(Audio.Carpeta(), "r.wav"), 6, 1.0, 2.5);
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Pulsa("Procesado");
                Assert.Equal("Sin Archivo de Entrada", v.EsperaMensaje());
                v.Pulsa("BuscaOrigen");
                v.Dialogo(Wav, "Open");
                v.EsperaQue(() => v.Form.RutaOrigen.Text == Wav, 10);
                v.Pulsa("Procesado");
                Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                v.EsperaInactiva();
            }
            // The output name is the input path without its extension plus _SAS.srt.
            ProcesoTests.LineasEn(Path.ChangeExtension(Wav, null) + "_SAS.srt", 1.0, 2.5);
        }

        [Fact]
        public void El_archivo_reciente_elegido_es_el_que_se_procesa()
        {
            string d = Audio.Carpeta();
            string Reciente = Audio.Wav(Path.Combine(d, "reciente.wav"), 6, 1.0, 2.5);
            string Otro = Audio.Wav(Path.Combine(d, "otro.wav"), 10, 5.0, 7.0);
            // Preloading Archivos_Recientes puts Reciente into the recent-files menu. Choosing it
            // after Otro was opened must replace Otro, so no otro_SAS.srt may appear.
            Settings.Default.Archivos_Recientes = new StringCollection { Reciente };
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Pulsa("BuscaOrigen");
                v.Dialogo(Otro, "Open");
                v.EsperaQue(() => v.Form.RutaOrigen.Text == Otro, 10);
                ToolStripMenuItem Recientes = v.Campo<ToolStripMenuItem>("recientesToolStripMenuItem");
                v.UI(() => Recientes.DropDownItems.Cast<ToolStripItem>().First(x => x.ToolTipText == Reciente).PerformClick());
                v.Pulsa("Procesado");
                Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                v.EsperaInactiva();
            }
            ProcesoTests.LineasEn(Path.Combine(d, "reciente_SAS.srt"), 1.0, 2.5);
            Assert.False(File.Exists(Path.Combine(d, "otro_SAS.srt")));
        }

        [Fact]
        public void Una_entrada_del_lote_que_ya_no_existe_avisa_y_el_lote_sigue_hasta_el_final()
        {
            string d = Audio.Carpeta();
            string Borrado = Audio.Wav(Path.Combine(d, "borrado.wav"), 6, 1.0, 2.5);
            string Queda = Audio.Wav(Path.Combine(d, "queda.wav"), 6, 3.0, 4.5);
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Pulsa("BuscaOrigen");
                // Two quoted paths in one dialog entry form a batch, shown as "Procesado por
                // Lotes". Borrado is then deleted so that the batch meets a missing file.
                v.Dialogo("\"" + Borrado + "\" \"" + Queda + "\"", "Open");
                v.EsperaQue(() => v.Form.RutaOrigen.Text == "Procesado por Lotes", 10);
                File.Delete(Borrado);
                v.Pulsa("Procesado");
                // The missing entry is reported first with "Sin Archivo de Entrada". The batch
                // then goes on and Queda succeeds, and at the end the source box returns to its
                // prompt.
                Assert.StartsWith("Sin Archivo de Entrada", v.EsperaMensaje());
                Assert.StartsWith("¡Sincro generada con éxito!", v.EsperaMensaje());
                v.EsperaInactiva();
                Assert.Equal("Arrastrar aquí un archivo de vídeo/audio", v.UI(() => v.Form.RutaOrigen.Text));
            }
            ProcesoTests.LineasEn(Path.Combine(d, "queda_SAS.srt"), 3.0, 4.5);
        }
    }
}
