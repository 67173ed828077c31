/*
 * Startup and menu tests for the main window. Each test opens a VentanaSAS in a given language,
 * drives menus and dialogs through it, and checks control texts, layout, stored parameters and
 * SAS.ini. Form properties are read and set inside v.UI lambdas. Espera and EsperaQue hold the
 * test until a dialog or a condition appears.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SAS.Tests
{
    public class ArranqueTests
    {
        [Fact]
        public void Arranca_en_espanol()
        {
            // With "es", the process button, the source box and the status label must show their
            // Spanish captions for the state with no input file.
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                Assert.Equal("Procesar", v.Campo<Button>("Procesado").Text);
                Assert.Equal("Arrastrar aquí un archivo de vídeo/audio", v.Form.RutaOrigen.Text);
                Assert.Equal("Sin Archivo de Entrada", v.Campo<ToolStripLabel>("Estado_Progreso").Text);
            }
        }

        [Fact]
        public void Arranca_en_ingles_y_repone_el_satelite()
        {
            // Deleting the "en" resource folder first means that opening in English has to write
            // the satellite assembly again; the test then checks that the file exists.
            string Satelite = Path.Combine(VentanaSAS.Carpeta, "en", "[Lanletec] SAS.resources.dll");
            if (Directory.Exists(Path.GetDirectoryName(Satelite))) { Directory.Delete(Path.GetDirectoryName(Satelite), true); }

            using (VentanaSAS v = new VentanaSAS("en"))
            {
                Assert.True(File.Exists(Satelite));
                Assert.Equal("Process", v.Campo<Button>("Procesado").Text);
                Assert.Equal("Drag here a video/audio file", v.Form.RutaOrigen.Text);
                // The English layout also moves the Entrada label, and (20, 44) is where it must
                // end up.
                Assert.Equal(new Point(20, 44), v.Campo<Label>("Entrada").Location);
            }
        }

        [Fact]
        public void El_menu_idioma_cambia_la_ventana()
        {
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                // Switching language at runtime must relabel the controls and resize groupBox1.
                // English gives 244×100, and going back to Spanish restores the Spanish texts and
                // 275×100.
                v.Pulsa("Idioma_EN");
                Assert.Equal("Process", v.UI(() => v.Form.Procesado.Text));
                Assert.Equal("Drag here a video/audio file", v.UI(() => v.Form.RutaOrigen.Text));
                Assert.Equal("No input file", v.Campo<ToolStripLabel>("Estado_Progreso").Text);
                Assert.Equal(new Size(244, 100), v.Campo<GroupBox>("groupBox1").Size);

                v.Pulsa("Idioma_SP");
                Assert.Equal("Procesar", v.UI(() => v.Form.Procesado.Text));
                Assert.Equal("Arrastrar aquí un archivo de vídeo/audio", v.UI(() => v.Form.RutaOrigen.Text));
                Assert.Equal(new Size(275, 100), v.Campo<GroupBox>("groupBox1").Size);
            }
        }

        [Fact]
        public void Opciones_avanzadas_guardan_con_Aceptar_y_reponen_los_valores_por_defecto()
        {
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.Pulsa("opcionesAvanzadasToolStripMenuItem");
                // Espera returns the Advanced_Options dialog that the menu item opened, and its
                // controls are then changed on the UI side.
                Advanced_Options d = v.Espera<Advanced_Options>();
                v.UI(() =>
                {
                    Assert.Equal(5, ((ComboBox)d.Controls["Nivel_Prioridad"]).Items.Count);
                    ((NumericUpDown)d.Controls["TlinLarga"]).Value = 8;
                    ((Button)d.Controls["Aceptar"]).PerformClick();
                });
                // Aceptar must copy the new TlinLarga value (8) into the window's
                // Parametros_Globales and re-enable the main window.
                Assert.Equal(8f, v.Campo<GlobalParamSAS>("Parametros_Globales").TlinLarga);
                Assert.True(v.UI(() => v.Form.Enabled));

                // On reopening, the dialog shows the stored 8. Default_Settings puts back 6, and
                // Aceptar then stores that default as well.
                v.Pulsa("opcionesAvanzadasToolStripMenuItem");
                d = v.Espera<Advanced_Options>();
                v.UI(() =>
                {
                    Assert.Equal(8m, ((NumericUpDown)d.Controls["TlinLarga"]).Value);
                    ((Button)d.Controls["Default_Settings"]).PerformClick();
                    Assert.Equal(6m, ((NumericUpDown)d.Controls["TlinLarga"]).Value);
                    ((Button)d.Controls["Aceptar"]).PerformClick();
                });
                Assert.Equal(6f, v.Campo<GlobalParamSAS>("Parametros_Globales").TlinLarga);
            }
        }

        [Fact]
        public void Acerca_de_se_cierra_con_su_boton()
        {
            using (VentanaSAS v = new VentanaSAS("en"))
            {
                v.Pulsa("Menu_About");
                AboutBOX a = v.Espera<AboutBOX>();
                // While the about box is open the main window is disabled. Pressing its accept
                // button must close it and re-enable the window, and EsperaQue waits for both.
                Assert.False(v.UI(() => v.Form.Enabled));
                v.UI(() => ((Button)a.AcceptButton).PerformClick());
                v.EsperaQue(() => v.Form.Enabled && !a.Visible);
            }
        }

        [Fact]
        public void Salir_guarda_SAS_ini_y_el_siguiente_arranque_lo_lee()
        {
            // The window shows Silen_Min_Limit as 75.5, but Exit writes it to SAS.ini as
            // SilenLimit 0.755, which is a hundredth of the shown value. EsperaQue gets a limit of
            // 10 for the file to appear.
            string Ini = Path.Combine(VentanaSAS.Carpeta, "SAS.ini");
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                v.UI(() => v.Form.Silen_Min_Limit.Value = 75.5m);
                v.Pulsa("Archivo_Exit");
                v.EsperaQue(() => File.Exists(Ini), 10);
            }
            Assert.Equal(0.755f, GlobalParamSAS.CargaParams(Ini).SilenLimit);

            // Opened with true, as in the debug test that writes SAS.ini beforehand, the window
            // must show 75.5 again from the saved file.
            using (VentanaSAS v = new VentanaSAS("es", true))
            {
                Assert.Equal(75.5m, v.UI(() => v.Form.Silen_Min_Limit.Value));
            }
        }

        [Fact]
        public void Opciones_basicas_la_casilla_y_el_menu_van_a_la_par()
        {
            using (VentanaSAS v = new VentanaSAS("es"))
            {
                // Each option's menu item and check box must stay in step in both directions. The
                // menu ticks Audio51, ticking SegCadAudio ticks its menu item, and pressing that
                // item unticks the box.
                v.Pulsa("audioEn51ToolStripMenuItem");
                Assert.True(v.UI(() => v.Form.Audio51.Checked));
                v.UI(() => v.Form.SegCadAudio.Checked = true);
                Assert.True(v.Campo<ToolStripMenuItem>("usar2ªPistaDelAudioToolStripMenuItem").Checked);
                v.Pulsa("usar2ªPistaDelAudioToolStripMenuItem");
                Assert.False(v.UI(() => v.Form.SegCadAudio.Checked));
            }
        }
    }
}
