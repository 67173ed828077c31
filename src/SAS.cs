/*
 * Runs a two-language Windows Forms front end that turns one or more audio or video files into
 * SubRip .srt files. It does this by driving external programs that are embedded in the executable
 * and written into a TempSAS folder beside it. Each run passes through BackgroundWorker stages:
 * ffmpeg extracts 16 kHz mono WAV audio, Inicializar.exe and wavlink.exe produce Temp.sas, four
 * analysis programs run at once on copies of it and export text files, and Genera_SAS parses those
 * files and has SRT save the subtitles. Each stage's completion handler runs on the UI thread and
 * starts the next, while Iniciado_ and Terminado_ flags shared with the worker threads record
 * progress for the status label, DiceEstado and Abortar_Click. A batch is a pair of parallel input
 * and output lists, walked one entry at a time, and each entry starts only after the previous one
 * has saved its .srt.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using SAS;
using SAS.Properties;

namespace SAS
{
	/// <summary>
	/// All run state lives in fields of this form, and both the UI thread and the worker threads
	/// read and write it without locks. During a run the stage flags are only ever set to true;
	/// Inicializa_Estados sets them all back to false together.
	/// </summary>
	public class SAS : System.Windows.Forms.Form
	{
        /// <summary>
        /// Container that InitializeComponent hands to the four ToolTip components, so that Dispose
        /// releases them along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label EliminaLinSilen;
		private System.Windows.Forms.Label Salida;
		public System.Windows.Forms.Button BuscaSalida;
		public System.Windows.Forms.Button BuscaOrigen;
		public System.Windows.Forms.CheckBox Audio51;
		public System.Windows.Forms.CheckBox SegCadAudio;
		public System.Windows.Forms.NumericUpDown Silen_Min_Limit;
		public System.Windows.Forms.Button Procesado;
		public System.Windows.Forms.TextBox RutaOrigen;
		private System.Windows.Forms.TextBox RutaSalida;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Each Process field is reused for every run. InitializeComponent gives most of them fixed
        /// command-line arguments, and the DoWork methods set FileName and WorkingDirectory to the
        /// copy written into TempSAS just before each Start.
        /// </summary>
        private System.Diagnostics.Process ProcessInicializar;
        /// <summary>
        /// Stage workers run in this order: WK_FFMPEG, then WK_Inicializar, then WK_Energy,
        /// WK_pperiod, WK_Noisi and WK_Epoch together, then WK_SAS. Each is started from the
        /// completion handler of the stage before it, never from a worker thread.
        /// </summary>
        public System.ComponentModel.BackgroundWorker WK_Inicializar;
        public System.ComponentModel.BackgroundWorker WK_FFMPEG;
        private System.Diagnostics.Process ProcessLinkar;
        public System.ComponentModel.BackgroundWorker WK_Energy;
        public System.ComponentModel.BackgroundWorker WK_pperiod;
        private System.Diagnostics.Process ProcessEnergy;
        private System.Diagnostics.Process ProcessExportaEnergy;
        private System.Diagnostics.Process Processpperiod;
        private System.Diagnostics.Process ProcessExportapperiod;
        public System.ComponentModel.BackgroundWorker WK_Noisi;
        public System.ComponentModel.BackgroundWorker WK_Epoch;
        private System.Diagnostics.Process ProcessNoisi;
        private System.Diagnostics.Process ProcessExportaNoisi;
        private System.Diagnostics.Process ProcessEpoch;
        private System.Diagnostics.Process ProcessExportaEpoch;
        public System.ComponentModel.BackgroundWorker WK_SAS;
        public System.Diagnostics.Process ProcessFFMPEG;
        private ToolTip toolTip1;
        private ToolStrip Menus;
        private ToolStripMenuItem Barra_Archivo;
        private ToolStripMenuItem Barra_Archivo_Entrada;
        private ToolStripMenuItem Barra_Archivo_Salida;
        private ToolStripMenuItem Barra_Archivo_Salir;
        private ToolStripMenuItem opcionesToolStripMenuItem;
        private ToolStripMenuItem idiomaToolStripMenuItem;
        private ToolStripMenuItem esToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem acercaDelAutorToolStripMenuItem1;
        private ToolStripDropDownButton Menu_Archivo;
        private ToolStripMenuItem Archivo_Entrada;
        private ToolStripMenuItem Archivo_Salida;
        private ToolStripSeparator Separador1;
        private ToolStripMenuItem Archivo_Exit;
        private ToolStripDropDownButton Menu_Opciones;
        private ToolStripDropDownButton Menu_About;
        private ToolStripMenuItem Idioma;
        private ToolStripMenuItem Idioma_SP;
        private ToolStripMenuItem Idioma_EN;
        private ToolStripSeparator Separador2;
        public ToolStrip Barra_Estados;
        /// <summary>
        /// DesHabilita shows and enables it when a run starts, and Habilita hides it when the form
        /// returns to idle. Abortar_Click disables it as soon as the user confirms an abort.
        /// </summary>
        public ToolStripButton Abortar;
        public ToolStripProgressBar BarraProgreso;
        public ToolStripLabel Estado_Progreso;
        private ToolStripSeparator Separador3;
        /// <summary>
        /// Sum of the shares that the completion handlers add: 5 for extraction, 5 for
        /// initialisation, 10 each for energy and pitch, 34 each for silence and epoch, and 2 for
        /// the .srt. That is 5+5+10+10+34+34+2 = 100, the value of BarraProgreso when an entry
        /// finishes.
        /// </summary>
        public int Progreso;
        private ToolTip toolTip2;
        private ToolTip toolTip3;
        private ToolTip toolTip4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem opcionesBásicasToolStripMenuItem;
        private ToolStripMenuItem audioEn51ToolStripMenuItem;
        private ToolStripMenuItem usar2ªPistaDelAudioToolStripMenuItem;
        private ToolStripMenuItem opcionesAvanzadasToolStripMenuItem;
        private System.Windows.Forms.Label Entrada;

        /// <summary>
        /// Loaded from SAS.ini in SAS_Load, or set to defaults. ActualizaParametros copies the
        /// controls into it before each entry, and it is then read by the worker threads and passed
        /// to SRT.EndPoint and SaveSRT_SAS.
        /// </summary>
        private GlobalParamSAS Parametros_Globales = new GlobalParamSAS();
        /// <summary>
        /// Filled from All_Extensiones in SAS_Load. RutaOrigen_DragEnter checks dropped files
        /// against it, and procesadoPorLotesToolStripMenuItem_Click builds the open dialog's filter
        /// from it.
        /// </summary>
        private StringCollection Extensiones = new StringCollection();
        /// <summary>
        /// The order must match Nombre_listado in procesadoPorLotesToolStripMenuItem_Click, which
        /// pairs each extension with a display name by index; both arrays hold ten entries.
        /// </summary>
        private string[] All_Extensiones = new string[] { ".avi", ".asf", ".flv", ".mkv", ".mp4", ".wmv", ".mpg", ".mp3", ".wav", ".mov" };
        private StringCollection Extensiones_Audio51 = new StringCollection();
        /// <summary>
        /// For inputs with these extensions, FFMPEG sets Parametros_Globales.Audio51 whatever the
        /// checkbox says, so they always take the two-pass stereo-then-mono extraction.
        /// </summary>
        private string[] Extensiones_Audio51_activado = new string[] {".asf", ".flv", ".wmv", ".mp3", ".wav", ".mov"};
        /// <summary>
        /// Holds the fourteen status texts, indices 0 to 13, that Actualiza_Texto_Estados fills for
        /// the current language and Actualiza_Etiqueta_Progreso shows.
        /// </summary>
        public string[] E = new string[14];
        /// <summary>
        /// Holds the sixteen dialog and message texts that Actualiza_Texto_Mensajes fills. Indices
        /// 13 and 14 copy E[0] and E[1], so E must be filled first.
        /// </summary>
        public string[] M = new string[16];
        /// <summary>
        /// Always "es" or "en". The constructor and the language menu items set it, and every text
        /// table, tool tip and ResourceManager lookup picks its language from it.
        /// </summary>
        public string Idioma_usado = "";
        /// <summary>
        /// Parameter file kept beside the executable; SAS_Load reads it, and SAS_FormClosing,
        /// LoadDefaults_Click and SaveConfig_Click write it.
        /// </summary>
        public string Path_SavedParams = System.Windows.Forms.Application.StartupPath + "\\SAS.ini";
        /// <summary>
        /// Full .srt path for the entry being processed. Procesa_INPUT sets it on the UI thread,
        /// and Genera_SAS reads it later on WK_SAS's thread.
        /// </summary>
        private string PathFinal = "";
        /// <summary>
        /// Starts true and is set false by Procesa_INPUT. While it is true, the workers skip the
        /// step that follows their first external program, which is the linker or an export.
        /// </summary>
        public bool Abortado_Procesado = true;
        /// <summary>
        /// The stage workers set each Iniciado_ flag to true when their stage begins;
        /// Inicializa_Estados clears them all before a run and after an abort or a failure.
        /// </summary>
        public bool Fallo_Procesado_Epoch, Iniciado_FFmpeg, Iniciado_Inicializar, Iniciado_Linkar, Iniciado_Energy, Iniciado_pperiod, Iniciado_Noisi, Iniciado_Epoch, Iniciado_SAS;
        /// <summary>
        /// Blocks a second launch while a run is in progress. It is cleared between batch
        /// entries, when the last entry completes and when a run is aborted or fails.
        /// </summary>
        public bool Iniciado_Procesado_Completo;
        /// <summary>
        /// Each Terminado_ flag for a tool is set when that program exits. Each export flag is set
        /// only when its export step actually ran, and WK_SAS starts only after all four export
        /// flags are set.
        /// </summary>
        public bool Terminado_FFmpeg, Terminado_Linkar, Terminado_Energy, Terminado_Exportar_Energy, Terminado_pperiod, Terminado_Eportar_pperiod, Terminado_Noisi, Terminado_Exporta_Noisi;
        public bool Terminado_Epoch, Terminado_Exporta_Epoch, Terminado_SAS;
        public bool Terminado_Procesado_Completo;
        public bool Es_Procesado_BATCH;
        /// <summary>
        /// Index of the next entry of Archivos_Entada_BATCH to launch. Lanza_Procesado_INPUT moves
        /// it on after each launch, and it is back at 0 whenever no run is in progress.
        /// </summary>
        public int ind_Entrada_BATCH = 0;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem recientesToolStripMenuItem;
        private ToolStripMenuItem procesadoPorLotesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Procesa_INPUT stamps Tiempo_Inicial when it launches an entry; Termina_Procesado_BATCH
        /// stamps Tiempo_Final and shows the difference.
        /// </summary>
        public DateTime Tiempo_Inicial;
        public DateTime Tiempo_Final;
        /// <summary>
        /// Parallel lists: the output for input i is at index i of Archivos_Salida_BATCH. An output
        /// is either a bare name such as "ep1_SAS.srt", which PreparaRutaSalidaFinal places beside
        /// its input, or a rooted path.
        /// </summary>
        public StringCollection Archivos_Entada_BATCH = new StringCollection();
        public StringCollection Archivos_Salida_BATCH = new StringCollection();

		/// <summary>
		/// Everything that depends on the language happens before InitializeComponent, because
		/// ApplyResources there reads the thread's CurrentUICulture to pick the localized texts and
		/// layout.
		/// </summary>
		public SAS()
		{
            Assembly assem = Assembly.GetExecutingAssembly();
            //Aquí se pide el nombre de los recursos incrustados
            string[] Recursos = assem.GetManifestResourceNames();
            string App_Path = System.Windows.Forms.Application.StartupPath;
            
            //Si la carpeta del idioma Ingles no está, la creamos y copiamos dentro los resources
            if (Directory.Exists(App_Path + @"\en"))
            {
                // The en folder already exists; the resources assembly is written only if it is
                // not there yet, so a copy that is present is left as it is.
                if (!File.Exists(App_Path + @"\en\[Lanletec] SAS.resources.dll"))
                {
                    // The English resources assembly is embedded in the executable and written to
                    // the en subfolder, where ResourceManager looks for the "en" culture's
                    // resources.
                    byte[] recurso_in = new byte[0];
                    using (Stream fileInStream = assem.GetManifestResourceStream("SAS.Resources." + "[Lanletec] SAS.resources.dll"))
                    {
                        recurso_in = new byte[fileInStream.Length];
                        fileInStream.Read(recurso_in, 0, recurso_in.Length);
                    }
                    using (Stream fileOutStream = File.Create(App_Path + @"\en\" + "[Lanletec] SAS.resources.dll"))
                    {
                        fileOutStream.Write(recurso_in, 0, recurso_in.Length);
                    }
                }
            }
            else
            {
                // First launch without an en folder: create it, then write the same embedded
                // assembly into it.
                Directory.CreateDirectory(App_Path + @"\en");
                byte[] recurso_in = new byte[0];
                using (Stream fileInStream = assem.GetManifestResourceStream("SAS.Resources." + "[Lanletec] SAS.resources.dll"))
                {
                    recurso_in = new byte[fileInStream.Length];
                    fileInStream.Read(recurso_in, 0, recurso_in.Length);
                }
                using (Stream fileOutStream = File.Create(App_Path + @"\en\" + "[Lanletec] SAS.resources.dll"))
                {
                    fileOutStream.Write(recurso_in, 0, recurso_in.Length);
                }
            }

            // The UI language installed in Windows; it is used only when no language was stored in
            // Settings yet.
            System.Globalization.CultureInfo Idioma_PC = System.Globalization.CultureInfo.InstalledUICulture;

            //Si la cultura de la aplicación no está definida, lo definimos de acuerdo al idioma del PC por defecto
            if (Settings.Default.Idioma_actual == "" && Idioma_PC.TwoLetterISOLanguageName == "es")
            {
                Settings.Default.Idioma_actual = "es";
            }
            else if (Settings.Default.Idioma_actual == "")
            {
                Settings.Default.Idioma_actual = "en";
            }
            
            //Usamos el string para definir el idioma a usar y así hacer el input de ese idioma
            if (Settings.Default.Idioma_actual == "es")
            {
                // A stored "es" selects Spanish, and any other stored value selects English. For
                // example, an empty setting on a Windows installed in Spanish becomes "es" above
                // and lands here.
                Idioma_usado = "es";
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
            }
            else
            {
                Idioma_usado = "en";
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            }

            //SplashScreen de presentación
            
            if (Settings.Default.Duracion_Splash_Screen == 0)
            {
                // The stored duration shrinks by 500 ms on each launch above 2000. Starting at
                // 5000, launches show 5000, 4500, 4000, 3500, 3000, 2500 and then 2000 ms from
                // then on, because 2000 no longer passes the test. The new value persists only
                // through the Settings.Save call in SAS_FormClosing.
                Settings.Default.Duracion_Splash_Screen = 5000; //5 segundos por defecto
            }
            else if (Settings.Default.Duracion_Splash_Screen > 2000)
            {
                Settings.Default.Duracion_Splash_Screen = Settings.Default.Duracion_Splash_Screen - 500;
            }
            
            // The splash is shown and the constructor then sleeps on the UI thread for the whole
            // duration, so the main form is built only after the splash closes.
            SplashScreen Splash = new SplashScreen();
            Splash.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Splash.Show();

            System.Threading.Thread.Sleep(Settings.Default.Duracion_Splash_Screen);

            Splash.Close();
            

			// Builds the controls, the workers and the Process objects with their fixed arguments,
			// using the culture chosen above.
			InitializeComponent();

		}

		/// <summary>
		/// Standard form disposal; the components container holds the four ToolTip components
		/// created in InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void SAS_Load(object sender, System.EventArgs e)
		{
			// Worker threads call Actualiza_Etiqueta_Progreso, which hands the update of
			// Estado_Progreso to the UI thread.
			CheckForIllegalCrossThreadCalls = false;
            // E must be filled before M, because Actualiza_Texto_Mensajes copies E[0] and E[1]
            // into M[13] and M[14]. The label update between the two reads only E and M[15].
            Actualiza_ToolTips();
            Actualiza_Texto_Estados();
            Actualiza_Etiqueta_Progreso();  //Activamos esto para que refleje el cambio de idioma que hayamos elegido antes de arrancar
            Actualiza_Texto_Mensajes();
            //Cargamos el fichero ini de parámetros
            if (System.IO.File.Exists(Path_SavedParams))
            {
                // GlobalParamSAS.CargaParams builds the parameter object from the ini file; if
                // there is no ini file, the form keeps its own instance and resets it with
                // Defaults.
                Parametros_Globales = GlobalParamSAS.CargaParams(Path_SavedParams);
            }
            else
            {
                Parametros_Globales.Defaults();
            }
            //Actualizar los controles con los datos del ini
            ActualizaControls(Parametros_Globales);
            //Cargar la lista de archivos recientes
            Archivos_Recientes_Load();

            //Usaremos esto para checkear los formatos de entrada soportados
            
            Extensiones.AddRange(All_Extensiones);
            // The two extension lists are filled only here, after the controls exist and before
            // any drag or dialog can use them.
            Extensiones_Audio51.AddRange(Extensiones_Audio51_activado);

            //Ruta Inicial
            if (Settings.Default.Ruta_inicial == string.Empty)
            {
                // Ruta_inicial seeds the open dialog's folder. The TempSAS removal below reads
                // Debug_Activado from the parameters, so it has to come after they are loaded
                // above.
                Settings.Default.Ruta_inicial = System.Windows.Forms.Application.StartupPath;
            }

            //Si hubo algún error en procesados previos, limpiamos la carpeta temporal
            Borra_Carpeta_Temp();
	
		}

        /// <summary>
        /// The Settings save comes first; it keeps the language, recent files, splash duration and
        /// last folder. Then the controls are copied into the parameters and written to SAS.ini.
        /// TempSAS goes last, unless debug mode keeps it.
        /// </summary>
        private void SAS_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.Save();
            ActualizaParametros(Parametros_Globales);
            GlobalParamSAS.GuardaParams(Parametros_Globales, Path_SavedParams);
            Borra_Carpeta_Temp();
        }


        /// <summary>
        /// Single-file and multiple-file selection share one path, the batch dialog. One chosen
        /// file fills both boxes, and two or more switch the form to batch display.
        /// </summary>
        private void BuscaOrigen_Click(object sender, System.EventArgs e)
        {
            procesadoPorLotesToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Chooses a rooted .srt path for the single-entry case. When the lists hold one entry,
        /// RutaSalida_TextChanged copies the chosen name into Archivos_Salida_BATCH[0].
        /// </summary>
        private void BuscaSalida_Click(object sender, System.EventArgs e)
        {

            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Idioma_usado);
            ResourceManager rm = new ResourceManager("SAS.SAS", Assembly.GetExecutingAssembly());

            // The placeholder text of RutaOrigen for the current language, read from the form's
            // resources; matching it means no input has been chosen yet.
            string Origen_Default = rm.GetString("RutaOrigen.Text", culture);

            saveFileDialog1.Title = M[3];
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = "srt";
            saveFileDialog1.Filter = "Subrip (*.srt)|*.srt";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = false;
            

            //Si ya hay un archivo en la ruta de entrada, abrimos el exploard para guardar en esa misma ruta
            if (RutaOrigen.Text != Origen_Default)
            {
                // With an input chosen, the dialog opens in that input's folder. For example,
                // "D:\Series\ep1.mkv" opens "D:\Series".
                saveFileDialog1.InitialDirectory = Path.GetDirectoryName(RutaOrigen.Text);
            }
            //Si no, mantenemos la última ruta inicial usada.
            else 
            {
                saveFileDialog1.InitialDirectory = Settings.Default.Ruta_inicial;
            }

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Setting Text raises RutaSalida_TextChanged, which also refreshes the status
                // label.
                RutaSalida.Text = saveFileDialog1.FileName;
            }


        }



        private void RutaOrigen_DragEnter(object sender, DragEventArgs e)
        {
            //Si lo que entra es aceptable, que se nos habilite el permiso de dropear, sino, que se nos inhabilite.

            string filename = IsSingleFile(e);

            // Path.GetExtension returns null for a null name, and the null test on the next line
            // rejects that case. The list match is case-sensitive, so only lower-case extensions
            // such as ".mkv" are accepted.
            string ext = Path.GetExtension(filename);

            if (filename != null && Extensiones.Contains(ext))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }

        }

        /// <summary>
        /// Returns a path only when the drag carries exactly one item and that item is an existing
        /// file. Several files, a folder or non-file data all give null.
        /// </summary>
        private string IsSingleFile(DragEventArgs e)
        {
            string[] filePaths;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // FileDrop data is a string array of full paths; the cast with as gives null for
                // any other payload.
                filePaths = (e.Data.GetData(DataFormats.FileDrop) as string[]);
                if (filePaths.Length == 1 && System.IO.File.Exists(filePaths[0]))
                    return filePaths[0];
            }
            return null;
        }



        //Generacion del procesado acorde al input actual
        private void Procesa_INPUT(string RutaInput_Batch, string RutaOutput_Batch)
        {
            // Starts one entry. It records the input as recent, resolves the final .srt path,
            // locks the controls, resets the stage flags and launches WK_FFMPEG. When it refuses
            // an entry, no worker starts, and Lanza_Procesado_INPUT goes on to the next one.
            string Fallos_Notificados = string.Empty;
            string Batch_Notificados = string.Empty;
            string Archivos_Todavia_Invalidos = string.Empty;

            // The input must exist and the output must be non-empty. The output may be bare or
            // rooted, because PreparaRutaSalidaFinal resolves a bare one next to the input.
            if (System.IO.File.Exists(RutaInput_Batch) && RutaOutput_Batch != null && RutaOutput_Batch != "")
            {
                //Añadimos esto a la lista de ficheros recientes usados
                Add_Archivos_Recientes(RutaInput_Batch);

                //Generamos el path final de salida
                PathFinal = PreparaRutaSalidaFinal(RutaInput_Batch, RutaOutput_Batch);
                //Actualizamos los parámetros globales
                ActualizaParametros(Parametros_Globales);
                //Deshabilitamos todos los controles y botones mientras el procesado se lleva a cabo
                DesHabilita();
                //Inicializamos barra de estados e hilos
                Progreso = 0;
                // Clearing the abort flag lets the workers run their linker and export steps again
                // for this entry.
                Abortado_Procesado = false;
                // Resets the flags of any previous entry, so the label and the start checks of
                // WK_SAS see a fresh run.
                Inicializa_Estados();
                // Next, the UI thread's priority is set from Nivel_de_Prioridad, and the
                // extraction worker is started with the input path as its argument. The
                // extraction, energy, pitch, silence and epoch workers each set the same priority
                // again on their own threads.
                BarraProgreso.Value = Progreso;

                //Enganchamos cronómetro
                Tiempo_Inicial = DateTime.Now;
                
                //Seleccionamos la prioridad usada en los cálculos
                System.Threading.Thread.CurrentThread.Priority = Prioridad_Seleccionada(Parametros_Globales.Nivel_de_Prioridad);
                //Comenzamos extracción de audio de entrada.
                WK_FFMPEG.RunWorkerAsync(RutaInput_Batch);
                //Actualiza la Etiqueta de progreso
                Actualiza_Etiqueta_Progreso();
            }

            else if (!System.IO.File.Exists(RutaInput_Batch))
            {
                // A missing input shows M[13], the "no input" text, and nothing is started for
                // this entry.
                System.Windows.Forms.MessageBox.Show(M[13], "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Fallos_Notificados += M[13];
            }

            else if (RutaSalida.Text == "")
            {
                // The output test here reads RutaSalida rather than the entry's own output; it
                // shows M[14] when that box is empty.
                System.Windows.Forms.MessageBox.Show(M[14], "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Fallos_Notificados += M[14];
            }

            string Nombre_Archivo = Path.GetFileName(RutaInput_Batch);
            Batch_Notificados += "\n" + (ind_Entrada_BATCH + 1).ToString() + "\n" + Nombre_Archivo + "\n" + Fallos_Notificados;
        }

        private void Lanza_Procesado_INPUT()
        {
            // Launches the entry at ind_Entrada_BATCH and moves the index on. The next entry is
            // launched from WK_SAS_RunWorkerCompleted once this one has written its .srt. An
            // entry that Procesa_INPUT refuses starts no worker, so the next one is launched
            // from here, and after the last one the batch ends. The index must lie inside both
            // lists.
            string Input_Actual = Archivos_Entada_BATCH[ind_Entrada_BATCH];
            string Output_Actual = Archivos_Salida_BATCH[ind_Entrada_BATCH];

            if ((ind_Entrada_BATCH < Archivos_Entada_BATCH.Count) && (ind_Entrada_BATCH < Archivos_Salida_BATCH.Count))
            {
                Procesa_INPUT(Input_Actual, Output_Actual);
                // The index moves on only after the launch. By the time WK_SAS_RunWorkerCompleted
                // tests it, it points at the following entry: with three entries it is 1 after the
                // first launch, and 3 after the third, which ends the batch.
                ind_Entrada_BATCH++; //Incrementamos el contador para onbtener la siguiente entrada

                // A started entry leaves WK_FFMPEG busy, so this method returns and the chain
                // continues from the workers. Only a refused entry makes IsBusy false here.
                if (!WK_FFMPEG.IsBusy)
                {
                    if (ind_Entrada_BATCH < Archivos_Entada_BATCH.Count) { Lanza_Procesado_INPUT(); }
                    else { Termina_Procesado_BATCH(); }
                }
            }
        }

        private void Procesado_Click(object sender, System.EventArgs e)
        {
            // Turns the two boxes and the lists into a run. It fills the lists from the boxes when
            // they are empty, validates the boxes in the same order as Actualiza_Etiqueta_Progreso
            // and starts the first entry when all is in order. Iniciado_Procesado_Completo stops a
            // second click from starting a parallel run.
            string Fallos_Notificados = string.Empty;
            string Batch_Notificados = string.Empty; 

            string Archivos_Todavia_Invalidos = string.Empty;

            try
            {
                //Checkeamos que todo esté en orden antes de lanzar el procesado
            
                //Si hay solo un input y un output, estamos ante el caso de procesado único
                if (Archivos_Entada_BATCH.Count == 0 && Archivos_Salida_BATCH.Count == 0)
                {
                    // Single-file case: the boxes hold one input and one output, and they become
                    // the only entry of both lists.
                    Archivos_Entada_BATCH.Add(RutaOrigen.Text);
                    Archivos_Salida_BATCH.Add(RutaSalida.Text);
                }
                //Si hay varias entradas con sus salidas, estamos ante un procesado por lotes
                else if (Archivos_Entada_BATCH.Count == Archivos_Salida_BATCH.Count &&
                    Archivos_Entada_BATCH.Count > 0 && Archivos_Salida_BATCH.Count > 0)
                {
                    // The lists were already filled by the batch dialog, with one output per
                    // input.
                    Es_Procesado_BATCH = true;
                }
                else
                {
                    Fallos_Notificados += M[12];
                }

                //Hacemos la comprobación de los archivos válidos de entrada y salida
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Idioma_usado);
                ResourceManager rm = new ResourceManager("SAS.SAS", Assembly.GetExecutingAssembly());
                // The current language's placeholder for RutaOrigen, used below to detect that no
                // input was chosen.
                string Origen_Default = rm.GetString("RutaOrigen.Text", culture);


                // Several conditions are tested in order. Each refusal shows one E text, and the
                // first match wins.
                if (RutaOrigen.Text == Origen_Default)
                {
                    System.Windows.Forms.MessageBox.Show(E[0], "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
                else if (RutaSalida.Text == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(E[1], "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                //Si la ruta de salida es absoluta, comprobamos si el directorio existe
                else if (Path.IsPathRooted(RutaSalida.Text) && Directory.Exists(Path.GetDirectoryName(RutaSalida.Text)) && System.IO.File.Exists(RutaOrigen.Text) && Path.GetExtension(RutaSalida.Text) == ".srt" &&
                    Archivos_Entada_BATCH.Count == Archivos_Salida_BATCH.Count &&
                    Archivos_Entada_BATCH.Count > 0 && Archivos_Salida_BATCH.Count > 0)
                {
                    //Checkeamos que la tarea de procesado no se ha puesto todavía en marcha.
                    if (!Iniciado_Procesado_Completo)
                    {
                        // Rooted output into an existing folder. For example, "E:\Subs\ep1.srt"
                        // passes when E:\Subs exists and the input file exists.
                        ind_Entrada_BATCH = 0;
                        Iniciado_Procesado_Completo = true;
                        Lanza_Procesado_INPUT();
                    }
                }
                //Si la ruta de salida es relativa a la entrada, comprobamos que el archivo de entrada es válido
                else if (System.IO.File.Exists(RutaOrigen.Text) && !Path.IsPathRooted(RutaSalida.Text) && Path.GetExtension(RutaSalida.Text) == ".srt" &&
                    Archivos_Entada_BATCH.Count == Archivos_Salida_BATCH.Count &&
                    Archivos_Entada_BATCH.Count > 0 && Archivos_Salida_BATCH.Count > 0)
                {
                    //Checkeamos que la tarea de procesado no se ha puesto todavía en marcha.
                    if (!Iniciado_Procesado_Completo)
                    {
                        // Bare output such as "ep1_SAS.srt": only the input must exist, because
                        // the file is written beside it.
                        ind_Entrada_BATCH = 0;
                        Iniciado_Procesado_Completo = true;
                        Lanza_Procesado_INPUT();
                    }
                }
                
                else if (RutaOrigen.Text == M[15] && RutaSalida.Text == M[15])
                {
                    //Checkeamos que la tarea de procesado no se ha puesto todavía en marcha.
                    if (!Iniciado_Procesado_Completo)
                    {
                        // Batch display: with two or more entries both boxes show M[15], which
                        // fails the path tests above and matches here. Each entry is then checked
                        // on its own by Procesa_INPUT.
                        ind_Entrada_BATCH = 0;
                        Iniciado_Procesado_Completo = true;
                        Lanza_Procesado_INPUT();
                    }
                }
                else if (Path.IsPathRooted(RutaSalida.Text) && !Directory.Exists(Path.GetDirectoryName(RutaSalida.Text)))
                {
                    // A rooted output whose folder does not exist shows E[2].
                    MessageBox.Show(E[2], "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Any other combination, such as an output not ending in ".srt", shows E[3].
                    MessageBox.Show(E[3], "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // A refused click leaves nothing in the lists, so the next file chosen starts
                // them afresh.
                if (!Iniciado_Procesado_Completo)
                {
                    Archivos_Entada_BATCH = new StringCollection();
                    Archivos_Salida_BATCH = new StringCollection();
                }
            }


            catch (System.Exception caught)
            {
                // The message and the Error.txt file beside the executable contain the DiceEstado
                // code and the exception text. WriteAllText replaces any earlier Error.txt.
                string msg = M[7] + DiceEstado().ToString() + M[8] + caught.ToString();
                MessageBox.Show(msg, M[9], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\Error.txt", msg, System.Text.Encoding.UTF8);
            }

        }

        /// <summary>
        /// Resets the parameters, writes them to SAS.ini at once and shows them in the controls.
        /// </summary>
        private void LoadDefaults_Click(object sender, System.EventArgs e)
        {
            Parametros_Globales.Defaults();
            GlobalParamSAS.GuardaParams(Parametros_Globales, Path_SavedParams);
            ActualizaControls(Parametros_Globales);
        }

        /// <summary>
        /// Copies the controls into the parameters and writes SAS.ini without starting a run.
        /// </summary>
        private void SaveConfig_Click(object sender, System.EventArgs e)
        {
            ActualizaParametros(Parametros_Globales);
            GlobalParamSAS.GuardaParams(Parametros_Globales, Path_SavedParams);
        }

        /// <summary>
        /// Copies the two checkboxes and the silence limit into the parameters. The box is in
        /// hundredths: a value of 35.50 becomes 0.355, and the starting value of 100 set in
        /// InitializeComponent becomes 1.0.
        /// </summary>
        private void ActualizaParametros(GlobalParamSAS Parametros_Globales)
        {
            if (Audio51.Checked) { Parametros_Globales.Audio51 = true; } else { Parametros_Globales.Audio51 = false; }
            if (SegCadAudio.Checked) { Parametros_Globales.SegCadAudio = true; } else { Parametros_Globales.SegCadAudio = false; }
            Parametros_Globales.SilenLimit = (float)Silen_Min_Limit.Value / 100F;
        }

        /// <summary>
        /// Keeps the menu check in step with the checkbox. CheckedChanged is raised only when the
        /// value actually changes, so the menu handler's assignment back to the checkbox does not
        /// start a loop.
        /// </summary>
        private void Audio51_CheckedChanged(object sender, System.EventArgs e)
        {
            audioEn51ToolStripMenuItem.Checked = Audio51.Checked;
        }

        private void SegCadAudio_CheckedChanged(object sender, System.EventArgs e)
        {
            usar2ªPistaDelAudioToolStripMenuItem.Checked = SegCadAudio.Checked;
        }

        /// <summary>
        /// Locks every input control and menu for the length of a run, and makes the abort button
        /// and the progress bar available.
        /// </summary>
        private void DesHabilita()
        {
            //Botones
            Abortar.Enabled = true;
            Abortar.Visible = true;
            BarraProgreso.Visible = true;
            Procesado.Enabled = false;
            RutaOrigen.Enabled = false;
            BuscaOrigen.Enabled = false;
            RutaSalida.Enabled = false;
            BuscaSalida.Enabled = false;
            //Checkboxes
            Audio51.Enabled = false;
            SegCadAudio.Enabled = false;
            EliminaLinSilen.Enabled = false;
            Silen_Min_Limit.Enabled = false;
            //Menús
            Menu_Archivo.Enabled = false;
            Menu_Opciones.Enabled = false;
        }

        /// <summary>
        /// Returns the form to idle. Abortar is only hidden here; DesHabilita enables it again when
        /// the next run starts.
        /// </summary>
        private void Habilita()
        {
            //Botones
            Abortar.Visible = false;
            BarraProgreso.Visible = false;
            Procesado.Enabled = true;
            RutaOrigen.Enabled = true;
            BuscaOrigen.Enabled = true;
            RutaSalida.Enabled = true;
            BuscaSalida.Enabled = true;
            //Checkboxes
            Audio51.Enabled = true;
            SegCadAudio.Enabled = true;
            EliminaLinSilen.Enabled = true;
            Silen_Min_Limit.Enabled = true;
            //Menús
            Menu_Archivo.Enabled = true;
            Menu_Opciones.Enabled = true;
        }

        /// <summary>
        /// Clears every stage flag. Iniciado_Procesado_Completo and the batch index are left alone,
        /// so this runs between batch entries too.
        /// </summary>
        private void Inicializa_Estados()
        {
            Fallo_Procesado_Epoch = false;
            Iniciado_FFmpeg = false;
            Iniciado_Inicializar = false;
            Iniciado_Energy = false;
            Iniciado_pperiod = false; 
            Iniciado_Noisi = false;
            Iniciado_Epoch = false;
            Iniciado_SAS = false;
            Iniciado_Linkar = false;
            Terminado_FFmpeg = false;
            Terminado_Linkar = false;
            Terminado_Energy = false;
            Terminado_Exportar_Energy = false;
            Terminado_pperiod = false;
            Terminado_Eportar_pperiod = false;
            Terminado_Noisi = false;
            Terminado_Exporta_Noisi = false;
            Terminado_Epoch = false;
            Terminado_Exporta_Epoch = false;
            Terminado_SAS = false;
        }

        /// <summary>
        /// Maps Nivel_de_Prioridad 0 to 4 onto ThreadPriority from Highest to Lowest. Any other
        /// value, for example 7, gives Normal.
        /// </summary>
        private System.Threading.ThreadPriority Prioridad_Seleccionada(int Nivel_de_Prioridad)
        {
            System.Threading.ThreadPriority Prioridad;
            switch (Nivel_de_Prioridad)
            {
                case 0: Prioridad = System.Threading.ThreadPriority.Highest; break;
                case 1: Prioridad = System.Threading.ThreadPriority.AboveNormal; break;
                case 2: Prioridad = System.Threading.ThreadPriority.Normal; break;
                case 3: Prioridad = System.Threading.ThreadPriority.BelowNormal; break;
                case 4: Prioridad = System.Threading.ThreadPriority.Lowest; break;
                default: Prioridad = System.Threading.ThreadPriority.Normal; break;
            }
            return Prioridad;
        }

        /// <summary>
        /// Shows the parameters in the controls; for the silence limit it reverses
        /// ActualizaParametros, so 0.355 shows as 35.5.
        /// </summary>
        private void ActualizaControls(GlobalParamSAS Parametros_Globales)
        {
            if (Parametros_Globales.Audio51) { Audio51.Checked = true; } else { Audio51.Checked = false; }
            if (Parametros_Globales.SegCadAudio) { SegCadAudio.Checked = true; } else { SegCadAudio.Checked = false; }
            // A stored limit above 1, for example 1.5, leaves the box at its current value.
            if (Parametros_Globales.SilenLimit <= 1) { Silen_Min_Limit.Value = (decimal)(Parametros_Globales.SilenLimit * 100F); }
        }


        /// <summary>
        /// Starts a drag carrying the form's caption text. RutaOrigen_DragEnter refuses any payload
        /// that is not a file drop, so this drag can never be dropped on the box.
        /// </summary>
        private void RutaOrigen_MouseDown(object sender, MouseEventArgs e)
        {
            this.DoDragDrop(this.Text, DragDropEffects.Link);
        }

        private void RutaOrigen_DragDrop(object sender, DragEventArgs e)
        {
            //Actualiza la textbox de origen del input principal
            string filename, path;
            string old_input = RutaOrigen.Text;
            // The drop event fires only after DragEnter allowed the drop, which it does only for a
            // single file of a listed type, so filename is a file path here.
            filename = IsSingleFile(e);
            path = Path.GetExtension(filename);
            RutaOrigen.Text = filename;

            //Si está definido el DragnDrop, actauliza rapido el input de salida
            if (RutaSalida.Text == string.Empty || RutaSalida.Text == Path.GetFileNameWithoutExtension(Path.GetFileName(old_input))+"_SAS.srt")
            {
                // The output is rewritten only while it is empty or still holds the name derived
                // from the previous input. For example, "old_SAS.srt" left from "old.avi" becomes
                // "new_SAS.srt", while a name the user typed is kept.
                string salida = Path.GetFileName(RutaOrigen.Text);
                salida = Path.GetFileNameWithoutExtension(salida) + "_SAS.srt";

                // An empty SelectedPath (length 0) or a root such as "C:\" (length 3) gives no
                // separator. In the empty case the box gets the bare "name_SAS.srt", which
                // PreparaRutaSalidaFinal later places beside the input.
                int ind = folderBrowserDialog1.SelectedPath.Length;

                if (ind > 3)
                {
                    RutaSalida.Text = folderBrowserDialog1.SelectedPath + "\\" + salida;
                }
                else
                {
                    RutaSalida.Text = folderBrowserDialog1.SelectedPath + salida;
                }
            }

            //Limpiamos la string de múltiples ficheros de entrada/salida
            if (Archivos_Entada_BATCH.Count > 0)
            {
                // A dropped file replaces any batch selection, so the next click sees empty lists
                // and takes the single-file path.
                Archivos_Entada_BATCH = new StringCollection();
                Archivos_Salida_BATCH = new StringCollection();
            }

            //Guardamos la ruta default para el exploreador
            Settings.Default.Ruta_inicial = Path.GetDirectoryName(RutaOrigen.Text);

            //Actualizar status del progreso
            Actualiza_Etiqueta_Progreso();
        }

        /// <summary>
        /// Raised for changes made in code too, such as Termina_Procesado_BATCH clearing the box or
        /// the batch dialog writing M[15]. With two or more entries the lists are left untouched.
        /// </summary>
        private void RutaSalida_TextChanged(object sender, EventArgs e)
        {
            // A single entry chosen with the open dialog takes the output shown in the box.
            if (Archivos_Salida_BATCH.Count == 1)
            {
                Archivos_Salida_BATCH[0] = RutaSalida.Text;
            }
            //Al producirse un cambio, actualizamos la etiqueta de estado
            Actualiza_Etiqueta_Progreso();
        }


        private int DiceEstado()
        {
            int Estado = 0;

            // Packs the stage flags into one decimal number, one digit per stage. The tens digit
            // is extraction, then initialisation and linking, energy, pitch, silence and epoch,
            // and the ten-millions digit is the .srt step; the units digit is 3 once extraction
            // has started. In each stage digit, 1 means not started, 2 running, 3 finished, and 0
            // that none of its tests held. Idle gives 11111110; with extraction running,
            // 3+20+11111100 gives 11111123.
            if (Iniciado_FFmpeg) { Estado += 3; }
            if (!Iniciado_FFmpeg) { Estado += 10; }
            else if (Iniciado_FFmpeg && !Terminado_FFmpeg) { Estado += 20; }
            else if (Terminado_FFmpeg) { Estado += 30; }

            if (!Iniciado_Inicializar) { Estado += 100; }
            else if (Iniciado_Inicializar && !Iniciado_Linkar) { Estado += 200; }
            else if (Terminado_Linkar) { Estado += 300; }

            if (!Iniciado_Energy) { Estado += 1000; }
            else if (Iniciado_Energy && !Terminado_Energy) { Estado += 2000; }
            else if (Terminado_Exportar_Energy) { Estado += 3000; }

            if (!Iniciado_pperiod) { Estado += 10000; }
            else if (Iniciado_pperiod && !Terminado_pperiod) { Estado += 20000; }
            else if (Terminado_Exporta_Noisi) { Estado += 30000; }

            if (!Iniciado_Noisi) { Estado += 100000; }
            else if (Iniciado_Noisi && !Terminado_Noisi) { Estado += 200000; }
            else if (Terminado_Exporta_Noisi) { Estado += 300000; }

            if (!Iniciado_Epoch) { Estado += 1000000; }
            else if (Iniciado_Epoch && !Terminado_Epoch) { Estado += 2000000; }
            else if (Terminado_Exporta_Epoch) { Estado += 3000000; }

            if (!Iniciado_SAS) { Estado += 10000000; }
            else if (Iniciado_SAS && !Terminado_SAS) { Estado += 20000000; }
            else if (Terminado_SAS) { Estado += 30000000; }

            // Shown in the exception dialogs and written to Error.txt, so a failure report carries
            // the point the run had reached.
            return Estado;
        }


        /// <summary>
        /// Called from the UI thread and from worker threads; a worker's call is handed to the UI
        /// thread, which sets its UI culture from Idioma_usado. Later tests override earlier ones:
        /// validation text applies only before audio extraction starts, and after that the stage
        /// in progress wins.
        /// </summary>
        private void Actualiza_Etiqueta_Progreso()
        {
            // Worker threads reach this through BeginInvoke, which queues the call on the UI
            // thread and returns without waiting, so the workers never block on the label.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)Actualiza_Etiqueta_Progreso);
                return;
            }

            // Sets the UI thread's culture to the chosen language before any resources are read.
            if (Idioma_usado == "es")
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            }

            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Idioma_usado);
            ResourceManager rm = new ResourceManager("SAS.SAS", Assembly.GetExecutingAssembly());
            
            // Before extraction starts, the label uses the same path tests as Procesado_Click, in
            // the same order, without its list-count conditions. E[4] therefore appears exactly
            // when those path tests would let a click start the run.
            if(!Iniciado_FFmpeg)
            {
                string Origen_Default = rm.GetString("RutaOrigen.Text", culture);

                if (RutaOrigen.Text == Origen_Default)
                {
                    Estado_Progreso.Text = E[0];
                }
                else if (RutaSalida.Text == string.Empty)
                {
                    Estado_Progreso.Text = E[1];
                }
                //Si la ruta de salida es absoluta, comprobamos si el directorio existe
                else if (Path.IsPathRooted(RutaSalida.Text) && Directory.Exists(Path.GetDirectoryName(RutaSalida.Text)) && System.IO.File.Exists(RutaOrigen.Text) && Path.GetExtension(RutaSalida.Text) == ".srt")
                {
                    Estado_Progreso.Text = E[4];
                }
                //Si la ruta de salida es relativa a la entrada, comprobamos que el archivo de entrada es válido
                else if (System.IO.File.Exists(RutaOrigen.Text) && !Path.IsPathRooted(RutaSalida.Text) && Path.GetExtension(RutaSalida.Text) == ".srt")
                {
                    Estado_Progreso.Text = E[4];
                }

                else if (RutaOrigen.Text == M[15] && RutaSalida.Text == M[15])
                {
                    Estado_Progreso.Text = E[4];
                }

                else if (Path.IsPathRooted(RutaSalida.Text) && !Directory.Exists(Path.GetDirectoryName(RutaSalida.Text)))
                {
                    Estado_Progreso.Text = E[2];
                }
                else
                {
                    Estado_Progreso.Text = E[3];
                }
            }
            
            // Each later test overwrites the text set by an earlier one, so the label shows the
            // latest stage whose test holds.
            if (Iniciado_FFmpeg && !Terminado_FFmpeg)
            {
                Estado_Progreso.Text = E[5];
            }

            // Covers both the initialiser and the linker; the label changes only once
            // Terminado_Linkar is set.
            if (Iniciado_Inicializar && !Terminado_Linkar)
            {
                Estado_Progreso.Text = E[6];
            }

            // While the four analyses run, the label lists those whose export has not finished
            // yet. In English, with energy and epoch still running, it reads "Calculating:  Energy
            // Epoch ".
            if (!Iniciado_SAS && Terminado_Linkar)
            {
                string Estado = E[7];
                if (Iniciado_Energy && !Terminado_Exportar_Energy) { Estado += E[8]; }
                if (Iniciado_pperiod && !Terminado_Eportar_pperiod) { Estado += E[9]; }
                if (Iniciado_Noisi && !Terminado_Exporta_Noisi) { Estado += E[10]; }
                if (Iniciado_Epoch && !Terminado_Exporta_Epoch) { Estado += E[11]; }
                Estado_Progreso.Text = Estado;
            }
            else if (Iniciado_SAS && !Terminado_SAS)
            {
                // From the start of Genera_SAS until it sets Terminado_SAS.
                Estado_Progreso.Text = E[12];
            }
            else if (Terminado_SAS)
            {
                Estado_Progreso.Text = E[13];
            }
        }

        private void Abortar_Click(object sender, System.EventArgs e)
        {
            // After confirmation, the external program of each running stage is killed and the
            // related workers are asked to cancel. CancelAsync only sets CancellationPending,
            // which the DoWork methods check after their program returns, so the kill is what ends
            // the work. The form is reset right away, without waiting for the workers' completion
            // handlers.
            DialogResult result1 = MessageBox.Show(M[4], "SAS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                Abortar.Enabled = false;
                // With the abort flag set, a worker whose first program has just been killed skips
                // its linker or export step.
                Abortado_Procesado = true;

                //FFMPEG
                if (Iniciado_FFmpeg && !Terminado_FFmpeg)
                {
                    // ffmpeg runs once or twice on the same Process object; Kill ends whichever
                    // pass is running.
                    ProcessFFMPEG.Kill();
                    WK_FFMPEG.CancelAsync();
                }
                //Inicializar y Linkado
                if (Iniciado_Inicializar && !Iniciado_Linkar)
                {
                    // Before Iniciado_Linkar is set, the initialiser is the running program;
                    // afterwards it is the linker, and both belong to WK_Inicializar.
                    ProcessInicializar.Kill();
                    WK_Inicializar.CancelAsync();
                }
                else if (Iniciado_Linkar && !Terminado_Linkar)
                {
                    ProcessLinkar.Kill();
                    WK_Inicializar.CancelAsync();
                }
                //Energía
                if (Iniciado_Energy && !Terminado_Energy)
                {
                    // Energy, and its export below, are killed the same way, and all four parallel
                    // workers are asked to cancel.
                    ProcessEnergy.Kill();
                    WK_Energy.CancelAsync();
                    WK_pperiod.CancelAsync();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }
                else if (Terminado_Energy && !Terminado_Exportar_Energy)
                {
                    ProcessExportaEnergy.Kill();
                    WK_Energy.CancelAsync();
                    WK_pperiod.CancelAsync();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }
                //Pitch
                if (Iniciado_pperiod && !Terminado_pperiod)
                {
                    Processpperiod.Kill();
                    WK_Energy.CancelAsync();
                    WK_pperiod.CancelAsync();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }
                else if (Terminado_pperiod && !Terminado_Eportar_pperiod)
                {
                    ProcessExportapperiod.Kill();
                    WK_Energy.CancelAsync();
                    WK_pperiod.CancelAsync();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }
                //Aperiodicidad
                if (Iniciado_Noisi && !Terminado_Noisi)
                {
                    // Stopping silence or epoch cancels only WK_Noisi and WK_Epoch; the energy and
                    // pitch branches above cancel all four workers.
                    ProcessNoisi.Kill();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }
                else if (Terminado_Noisi && !Terminado_Exporta_Noisi)
                {
                    ProcessExportaNoisi.Kill();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }
                //Epoch
                if (Iniciado_Epoch && !Terminado_Epoch)
                {
                    ProcessEpoch.Kill();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }
                else if (Terminado_Epoch && !Terminado_Exporta_Epoch)
                {
                    ProcessExportaEpoch.Kill();
                    WK_Noisi.CancelAsync();
                    WK_Epoch.CancelAsync();
                }

                //Generar SRT
                if (Iniciado_SAS && !Terminado_SAS)
                {
                    // Genera_SAS runs no external program; the request is seen only after it
                    // returns.
                    WK_SAS.CancelAsync();
                }

                //Inicalicamos y al estado no proceso, restauramos acabando así con proc abortado
                Inicializa_Estados();
                // Clearing this flag lets Procesado_Click start a new run at once. The batch lists
                // and index are left as they are.
                Iniciado_Procesado_Completo = false;
                BarraProgreso.Value = 0;
                Habilita();
                Actualiza_Etiqueta_Progreso();
            }
        }

        //Extraemos el audio de la entrada con ffmpeg
        private void WK_FFMPEG_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            string RutaArchivoEntrada = (string)e.Argument;
            // The input path arrives as the RunWorkerAsync argument from Procesa_INPUT.
            e.Result = FFMPEG(worker, RutaArchivoEntrada);

            // WK_FFMPEG is the same object as worker, so this test reads the flag that
            // Abortar_Click sets.
            if (WK_FFMPEG.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Extracts the entry's audio into TempSAS\WAV16k.wav. The loop body runs at most once: it
        /// breaks with 0 after the extraction, and 1 is returned only if cancellation was already
        /// pending on entry.
        /// </summary>
        private int FFMPEG(BackgroundWorker WK_FFMPEG_, string RutaArchivoEntrada)
        {
            // Sets this worker thread's priority from the same level the UI thread used.
            System.Threading.Thread.CurrentThread.Priority = Prioridad_Seleccionada(Parametros_Globales.Nivel_de_Prioridad);
            string App_Path = Application.StartupPath;

            int result = 1;

            while (!(WK_FFMPEG_.CancellationPending))
            {
                //Actualiza los estados
                bool HayNuevoResultado = false;
                // Raising the flag before the label refresh makes the label switch to E[5].
                Iniciado_FFmpeg = true;
                Actualiza_Etiqueta_Progreso();

                //Inicializa variables ffmpeg.
                if (!System.IO.Directory.Exists(App_Path + @"\TempSAS"))
                {
                    // TempSAS sits beside the executable and holds every tool and intermediate
                    // file of a run.
                    System.IO.Directory.CreateDirectory(App_Path + @"\TempSAS");
                }
                // A WAV left by an earlier run (debug mode keeps TempSAS) must not stand in for
                // one that this extraction fails to write.
                File.Delete(App_Path + @"\TempSAS\WAV16k.wav");
                File.Delete(App_Path + @"\TempSAS\WAV16kStereo.wav");

                //Extrae el ffmpeg embebido.

                Assembly THEASSEMBLY = Assembly.GetExecutingAssembly();

                // ffmpeg.exe is written out again for every entry, since the previous entry's
                // completion removed TempSAS unless debug mode is on.
                byte[] recurso_in = new byte[0];
                using (Stream fileInStream = THEASSEMBLY.GetManifestResourceStream("SAS.Resources.ffmpeg.exe"))
                {
                    recurso_in = new byte[fileInStream.Length];
                    fileInStream.Read(recurso_in, 0, recurso_in.Length);
                }
                using (Stream fileOutStream = File.Create(App_Path + @"\TempSAS\ffmpeg.exe"))
                {
                    fileOutStream.Write(recurso_in, 0, recurso_in.Length);
                }

                // ffmpeg runs inside TempSAS, so the bare output names in the arguments below land
                // in that folder.
                ProcessFFMPEG.StartInfo.FileName = App_Path + @"\TempSAS\ffmpeg.exe";
                ProcessFFMPEG.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";

                //Si la extensión de la entrada lo requiere, la tratamos como audio 5.1
                if (Extensiones_Audio51.Contains(Path.GetExtension(RutaArchivoEntrada)))
                {
                    // This stays set in the shared parameters until the next ActualizaParametros
                    // call, which Procesa_INPUT makes for each entry.
                    Parametros_Globales.Audio51 = true;
                }

                //Si el Origen es de 5.1 Canales, se genera un canal reducido a stereo con Track 0.1. Si además, está marcado el checkbox del SegCadAudio, seleccionamos canal con 0.2
                if (!Parametros_Globales.SegCadAudio && !Parametros_Globales.Audio51) //Por defecto, el canal de audio es -map 0:1 y el source es estéreo o mono
                {
                    // Four cases come from the two options. With neither option, for example for a
                    // .mkv, stream 0:1 is written at 16000 Hz with one channel straight to
                    // WAV16k.wav.
                    ProcessFFMPEG.StartInfo.Arguments = "-i \"" + RutaArchivoEntrada + "\" -y -map 0:1 -ar 16000 -ac 1 WAV16k.wav";
                }
                else if (Parametros_Globales.SegCadAudio && !Parametros_Globales.Audio51) //Seleccionamos segundo canal de audio, el source es estéreo o mono
                {
                    ProcessFFMPEG.StartInfo.Arguments = "-i \"" + RutaArchivoEntrada + "\" -y -map 0:2 -ar 16000 -ac 1 WAV16k.wav";
                }
                else if (!Parametros_Globales.SegCadAudio && Parametros_Globales.Audio51) //El source es 5.1 y seleccionamos reducirlo a estéreo bajo la pista 1
                {
                    // With Audio51 the first pass writes a two-channel WAV16kStereo.wav; the
                    // second pass below turns it into the mono WAV16k.wav.
                    ProcessFFMPEG.StartInfo.Arguments = "-i \"" + RutaArchivoEntrada + "\" -y -track 0.1 -ar 16000 -ac 2 WAV16kStereo.wav";
                }
                else //Seleccionamos reducir el source 5.1 a estéreo en la segunda pista. Seleccioando SegCadAudio y Audio51
                {
                    ProcessFFMPEG.StartInfo.Arguments = "-i \"" + RutaArchivoEntrada + "\" -y -track 0.2 -ar 16000 -ac 2 WAV16kStereo.wav";
                }

                //*****************************************************
                ProcessFFMPEG.Start();
                // The worker thread waits here until ffmpeg exits; Abortar_Click's Kill ends this
                // wait.
                ProcessFFMPEG.WaitForExit();
                //*****************************************************

                if (Parametros_Globales.Audio51) //Si el source es 5.1, por mucho que indiquemos en el estéreo, al ser ya de por si casi mono, lo dejamos en mono.
                {
                    // Second pass, only for Audio51: reads the stereo file from the same folder
                    // and writes the one-channel WAV16k.wav.
                    ProcessFFMPEG.StartInfo.Arguments = "-i WAV16kStereo.wav -y -ac 1 WAV16k.wav";
                    //*****************************************************
                    ProcessFFMPEG.Start();
                    ProcessFFMPEG.WaitForExit();
                    //*****************************************************
                }

                // Releases the resources of the finished process so that the same object can be
                // started again for the next entry.
                ProcessFFMPEG.Close();
                //***************
                Terminado_FFmpeg = true;
                //***************
                HayNuevoResultado = true;

                if (HayNuevoResultado)
                {
                    // The result value goes into e.Result; the completion handler does not read
                    // it.
                    result = 0;
                    break;
                }
            }

            return result;
        }

        private void WK_FFMPEG_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An aborted extraction only removes TempSAS; Abortar_Click has already reset the
            // form.
            if (e.Cancelled == true)
            {
                Borra_Carpeta_Temp();
            }
            else if (!(e.Error == null))
            {
                // Only {0} of M[5] is filled, with the exception message.
                var errorMsg = String.Format(M[5], e.Error.Message, M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(errorMsg);
            }
            else
            {
                WK_FFMPEG.Dispose();
                // First share of the 100: 5 for extraction.
                Progreso = Progreso + 5;
                

                string App_Path = Application.StartupPath;
                if (Directory.Exists(App_Path + @"\TempSAS"))
                {
                    // Whether extraction worked is judged only by this file, since ffmpeg's exit
                    // code is not read.
                    System.IO.FileInfo FichFinal = new System.IO.FileInfo(App_Path + @"\TempSAS" + @"\WAV16k.wav");
                    // A missing WAV, or one under 1024 bytes, is taken as a failed extraction: the
                    // run stops and the form returns to idle.
                    if (FichFinal.Exists && FichFinal.Length >= 1024)
                    {
                        BarraProgreso.Value = Progreso;
                        
                        //Con los wav ya extraidos, extraemos de los recursos embebidos el inicializador y el linkador
                        try
                        {

                            //Extraemos los programas a sus localizaciones correpondientes

                            Assembly THEASSEMBLY = Assembly.GetExecutingAssembly();

                            // The initialiser and the linker are written into TempSAS only after
                            // the audio is there. Recursos_in and Recursos_out pair up by index.
                            string[] Recursos_in = { "SAS.Resources.Inicializar.exe", "SAS.Resources.wavlink.exe" };
                            string[] Recursos_out = { App_Path + @"\TempSAS" + @"\Inicializar.exe", App_Path + @"\TempSAS" + @"\wavlink.exe" };

                            for(int i = 0; i < Recursos_in.Length; ++i)
                            {
                                byte[] recurso_in = new byte[0];
                                using (Stream fileInStream = THEASSEMBLY.GetManifestResourceStream(Recursos_in[i]))
                                {
                                    recurso_in = new byte[fileInStream.Length];
                                    fileInStream.Read(recurso_in, 0, recurso_in.Length);
                                }
                                using (Stream fileOutStream = File.Create(Recursos_out[i]))
                                {
                                    fileOutStream.Write(recurso_in, 0, recurso_in.Length);
                                }
                            }

                            //Enviamos la cosa a hacer el calculo
                            WK_Inicializar.RunWorkerAsync();

                        }
                        catch (System.Exception caught)
                        {
                            MessageBox.Show(M[7] + DiceEstado().ToString() + M[8] + caught.ToString(), M[9], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        // Failed extraction: M[10] is shown, TempSAS is removed unless in debug
                        // mode, and the form returns to idle. The batch index and lists keep their
                        // values.
                        MessageBox.Show(M[10], M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Borra_Carpeta_Temp();
                        Inicializa_Estados();
                        Iniciado_Procesado_Completo = false;
                        Progreso = 0;
                        Habilita();
                        Actualiza_Etiqueta_Progreso();
                    }

                }

            }

        }

        //Inicializa el wav para su análisis
        private void WK_Inicializar_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same pattern as WK_FFMPEG_DoWork: the work is done first, and cancellation is
            // reported only after it returns.
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = InicializarTempSAS(worker);

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Produces Temp.sas in TempSAS and three copies of it. Both programs receive their fixed
        /// arguments from InitializeComponent: the initialiser "-n Temp.sas", the linker a line
        /// that names WAV16k.wav and Temp.sas. Unlike the other stages, this one does not set the
        /// thread priority.
        /// </summary>
        private int InicializarTempSAS(BackgroundWorker WK_Inicializar_)
        {
            string App_Path = Application.StartupPath;
            int result = 1;

            while (!(WK_Inicializar_.CancellationPending))
            {
                //Actualiza los estados
                bool HayNuevoResultado = false;
                // Setting the flag makes the label show E[6], and tells Abortar_Click which
                // process to kill.
                Iniciado_Inicializar = true;
                Actualiza_Etiqueta_Progreso();

                //Ejecutamos el recurso inicializar
                ProcessInicializar.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                // The initialiser must exit before the linker starts, since both work on Temp.sas;
                // WaitForExit enforces this order.
                ProcessInicializar.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Inicializar.exe";
                //*****************************************************
                ProcessInicializar.Start();
                ProcessInicializar.WaitForExit();
                ProcessInicializar.Close();
                //*****************************************************

                Iniciado_Linkar = true;

                // Iniciado_Linkar is set even when the abort flag skips this step, so
                // Abortar_Click then looks for the linker rather than the initialiser.
                if (!Abortado_Procesado)
                {
                    ProcessLinkar.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                    ProcessLinkar.StartInfo.FileName = App_Path + @"\TempSAS" + @"\wavlink.exe";
                    //*****************************************************
                    ProcessLinkar.Start();
                    ProcessLinkar.WaitForExit();
                    ProcessLinkar.Close();
                    //*****************************************************
                    Terminado_Linkar = true;
                }

                //Ahora que ya está linkado, hacemos copias para poder hacer funcionar los cálculos a la vez
                string Original = App_Path + @"\TempSAS" + @"\Temp.sas";
                // Each parallel tool gets its own copy: energy reads Temp.sas, pitch Temp2.sas,
                // silence Temp3.sas and epoch Temp4.sas. The copies overwrite those that an
                // earlier run left in TempSAS (debug mode keeps it, an abort may leave it).
                System.IO.File.Copy(Original, App_Path + @"\TempSAS" + @"\Temp2.sas", true);
                System.IO.File.Copy(Original, App_Path + @"\TempSAS" + @"\Temp3.sas", true);
                System.IO.File.Copy(Original, App_Path + @"\TempSAS" + @"\Temp4.sas", true);

                // As in FFMPEG, the loop runs once and returns 0.
                HayNuevoResultado = true;

                if (HayNuevoResultado)
                {
                    result = 0;
                    break;
                }
            }
            return result;
        }

        private void WK_Inicializar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Borra_Carpeta_Temp();
            }
            else if (!(e.Error == null))
            {
                var errorMsg = String.Format(M[5], e.Error.Message, M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(errorMsg);
            }
            else
            {
                WK_Inicializar.Dispose();

                // Second share: the running total is now 10.
                Progreso = Progreso + 5;
                BarraProgreso.Value = Progreso;

                //Actualizamos la etiqueta
                Actualiza_Etiqueta_Progreso();

                //Con el sas generado, enviamos a calcular de forma paralela mediante threads
                try
                {
                    //Extraemos el resto de programas a sus localizaciones correpondientes
                    string App_Path = Application.StartupPath;
                    Assembly THEASSEMBLY = Assembly.GetExecutingAssembly();

                    // Six programs for the parallel step. Export1.exe serves energy and silence,
                    // and Export2.exe serves pitch and epoch, each time on a different copy of
                    // Temp.sas.
                    string[] Recursos_in = { "SAS.Resources.Export1.exe", "SAS.Resources.Export2.exe", 
                        "SAS.Resources.Energia.exe", "SAS.Resources.PeriodoPitch.exe", "SAS.Resources.Silence.exe", 
                        "SAS.Resources.Epoch.exe" };
                    string[] Recursos_out = { App_Path + @"\TempSAS" + @"\Export1.exe", App_Path + @"\TempSAS" + @"\Export2.exe", 
                    App_Path + @"\TempSAS" + @"\Energia.exe", App_Path + @"\TempSAS" + @"\PeriodoPitch.exe",  
                    App_Path + @"\TempSAS" + @"\Silence.exe", App_Path + @"\TempSAS" + @"\Epoch.exe" };

                    // Recursos_in[i] is written to Recursos_out[i], so both arrays must keep the
                    // same order and length.
                    for(int i = 0; i < Recursos_in.Length; ++i)
                    {
                        byte[] recurso_in = new byte[0];
                        using (Stream fileInStream = THEASSEMBLY.GetManifestResourceStream(Recursos_in[i]))
                        {
                            recurso_in = new byte[fileInStream.Length];
                            fileInStream.Read(recurso_in, 0, recurso_in.Length);
                        }
                        using (Stream fileOutStream = File.Create(Recursos_out[i]))
                        {
                            fileOutStream.Write(recurso_in, 0, recurso_in.Length);
                        }
                    }

                    //Enviamos los 4 threads a hacer el calculo
                    WK_Epoch.RunWorkerAsync();
                    // Epoch was started on the line above; these three follow, and the four run at
                    // the same time on separate threads. The order of the calls does not matter,
                    // because WK_SAS starts from whichever completion handler sees all four
                    // exports finished.
                    WK_Energy.RunWorkerAsync();
                    WK_pperiod.RunWorkerAsync();
                    WK_Noisi.RunWorkerAsync();

                }
                catch (System.Exception caught)
                {
                    MessageBox.Show(M[7] + DiceEstado().ToString() + M[8] + caught.ToString(), M[9], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

        }

        private void WK_Energy_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same pattern as the other DoWork handlers: the result comes first, then the
            // cancellation test.
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = CalcEnergia(worker);

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private int CalcEnergia(BackgroundWorker WK_Energy_)
        {
            System.Threading.Thread.CurrentThread.Priority = Prioridad_Seleccionada(Parametros_Globales.Nivel_de_Prioridad);
            string App_Path = Application.StartupPath;
            int result = 1;

            while (!(WK_Energy_.CancellationPending))
            {
                //Actualiza los estados
                bool HayNuevoResultado = false;
                // Set before the external program starts, so the label lists "Energy" while it
                // runs.
                Iniciado_Energy = true;
                Actualiza_Etiqueta_Progreso();

                // Reads Temp.sas with the arguments from InitializeComponent; its export step
                // writes energy.txt, which Genera_SAS reads.
                ProcessEnergy.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Energia.exe";
                ProcessEnergy.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                //*****************************************************
                ProcessEnergy.Start();
                ProcessEnergy.WaitForExit();
                ProcessEnergy.Close();
                //*****************************************************
                Terminado_Energy = true;

                // After an abort the export step is skipped, so Terminado_Exportar_Energy stays
                // false and WK_SAS cannot start.
                if (!Abortado_Procesado)
                {
                    ProcessExportaEnergy.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Export1.exe";
                    ProcessExportaEnergy.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                    //*****************************************************
                    ProcessExportaEnergy.Start();
                    ProcessExportaEnergy.WaitForExit();
                    ProcessExportaEnergy.Close();
                    //*****************************************************
                    Terminado_Exportar_Energy = true;
                }

                // A second refresh, so the label drops "Energy" once the export has finished.
                Actualiza_Etiqueta_Progreso();
                HayNuevoResultado = true;
                
                if (HayNuevoResultado)
                {
                    result = 0;
                    break;
                }
            }

            return result;
        }

        private void WK_Energy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Borra_Carpeta_Temp();
            }
            else if (!(e.Error == null))
            {
                var errorMsg = String.Format(M[5], e.Error.Message, M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(errorMsg);
            }
            else
            {
                WK_Energy.Dispose();

                // Energy's share is 10. The parallel shares arrive in any order, and they reach 98
                // once all four are in.
                Progreso = Progreso + 10;
                BarraProgreso.Value = Progreso;

                Actualiza_Etiqueta_Progreso();

                // Whichever of the four parallel workers completes last starts WK_SAS. Each one
                // tests the other three export flags, because its own was already set in DoWork.
                // If any export step was skipped, WK_SAS never starts. Two workers that end
                // together both see every flag set, so WK_SAS starts only if it has not yet.
                if (Terminado_Eportar_pperiod && Terminado_Exporta_Noisi && Terminado_Exporta_Epoch && !WK_SAS.IsBusy && !Iniciado_SAS)
                {
                    WK_SAS.RunWorkerAsync();
                }
            }

        }

        /// <summary>
        /// Pitch worker; same structure as WK_Energy_DoWork.
        /// </summary>
        private void WK_pperiod_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Calc_pperiod(worker);

            if (WK_pperiod.CancellationPending)
            {
                e.Cancel = true;
            }

        }

        private int Calc_pperiod(BackgroundWorker WK_pperiod_)
        {
            System.Threading.Thread.CurrentThread.Priority = Prioridad_Seleccionada(Parametros_Globales.Nivel_de_Prioridad);
            string App_Path = Application.StartupPath;
            int result = 1;

            while (!(WK_pperiod_.CancellationPending))
            {
                bool HayNuevoResultado = false;
                //Actualiza los estados
                Actualiza_Etiqueta_Progreso();
                // Here the flag is raised after the first label refresh, so that refresh does not
                // list "Pitch" yet; the refresh after the export reflects the final state.
                Iniciado_pperiod = true;

                // Works on Temp2.sas, and its export step writes pperiod.txt.
                Processpperiod.StartInfo.FileName = App_Path + @"\TempSAS" + @"\PeriodoPitch.exe";
                Processpperiod.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                //*****************************************************
                Processpperiod.Start();
                Processpperiod.WaitForExit();
                Processpperiod.Close();
                //*****************************************************
                Terminado_pperiod = true;

                // Skipped after an abort, leaving Terminado_Eportar_pperiod false.
                if (!Abortado_Procesado)
                {
                    ProcessExportapperiod.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Export2.exe";
                    ProcessExportapperiod.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                    //*****************************************************
                    ProcessExportapperiod.Start();
                    ProcessExportapperiod.WaitForExit();
                    ProcessExportapperiod.Close();
                    //*****************************************************
                    Terminado_Eportar_pperiod = true;
                }

                Actualiza_Etiqueta_Progreso();
                HayNuevoResultado = true;

                if (HayNuevoResultado)
                {
                    result = 0;
                    break;
                }

            }

            return result;

        }

        private void WK_pperiod_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Borra_Carpeta_Temp();
            }
            else if (!(e.Error == null))
            {
                var errorMsg = String.Format(M[5], e.Error.Message, M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(errorMsg);
            }
            else
            {
                WK_pperiod.Dispose();

                Progreso = Progreso + 10;
                BarraProgreso.Value = Progreso;
                Actualiza_Etiqueta_Progreso();

                // Same start rule as in WK_Energy_RunWorkerCompleted; here the three flags tested
                // are those of energy, silence and epoch.
                if (Terminado_Exportar_Energy && Terminado_Exporta_Noisi && Terminado_Exporta_Epoch && !WK_SAS.IsBusy && !Iniciado_SAS)
                {
                    WK_SAS.RunWorkerAsync();
                }
            }
        }

        private void WK_Noisi_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Aperiodicidad(worker);

            if (WK_Noisi.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Works on Temp3.sas and exports noisi.txt through Export1.exe, the same program energy
        /// uses, but on its own copy of the file.
        /// </summary>
        private int Aperiodicidad(BackgroundWorker WK_Noisi_)
        {
            System.Threading.Thread.CurrentThread.Priority = Prioridad_Seleccionada(Parametros_Globales.Nivel_de_Prioridad);
            string App_Path = Application.StartupPath;
            int result = 1;

            while (!(WK_Noisi_.CancellationPending))
            {
                //Actualiza los estados
                bool HayNuevoResultado = false;
                Actualiza_Etiqueta_Progreso();
                // As with pitch, the flag is raised after the first label refresh.
                Iniciado_Noisi = true;

                ProcessNoisi.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Silence.exe";
                ProcessNoisi.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                //*****************************************************
                ProcessNoisi.Start();
                ProcessNoisi.WaitForExit();
                ProcessNoisi.Close();
                //*****************************************************
                Terminado_Noisi = true;

                if (!Abortado_Procesado)
                {
                    ProcessExportaNoisi.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Export1.exe";
                    ProcessExportaNoisi.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                    //*****************************************************
                    ProcessExportaNoisi.Start();
                    ProcessExportaNoisi.WaitForExit();
                    ProcessExportaNoisi.Close();
                    //*****************************************************
                    Terminado_Exporta_Noisi = true;
                }

                Actualiza_Etiqueta_Progreso();
                HayNuevoResultado = true;

                if (HayNuevoResultado)
                {
                    result = 0;
                    break;
                }

            }

            return result;

        }

        /// <summary>
        /// A cancelled silence or epoch worker does nothing here; TempSAS is left for the other
        /// handlers or for the next Borra_Carpeta_Temp call.
        /// </summary>
        private void WK_Noisi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
            }
            else if (!(e.Error == null))
            {
                var errorMsg = String.Format(M[5], e.Error.Message, M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(errorMsg);
            }
            else
            {
                WK_Noisi.Dispose();

                // Silence's share is 34.
                Progreso = Progreso + 34;
                BarraProgreso.Value = Progreso;
                Actualiza_Etiqueta_Progreso();

                //Comprobar terminación de todos los procesos e iniciar SegmentoSAS
                if (Terminado_Exportar_Energy && Terminado_Eportar_pperiod && Terminado_Exporta_Epoch && !WK_SAS.IsBusy && !Iniciado_SAS)
                {
                    // RunWorkerAsync raises InvalidOperationException on a busy worker; the IsBusy
                    // test above already excludes that case, and any exception that still occurs
                    // is reported with the DiceEstado code.
                    try
                    {
                        WK_SAS.RunWorkerAsync();
                    }
                    catch (System.Exception caught)
                    {
                        MessageBox.Show(M[7] + DiceEstado().ToString() + M[8] + caught.ToString(), M[9], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

        }

        private void WK_Epoch_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Calc_Epoch(worker);

            if (WK_Epoch.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Works on Temp4.sas and exports epoch.txt through Export2.exe.
        /// </summary>
        private int Calc_Epoch(BackgroundWorker WK_Epoch_)
        {
            System.Threading.Thread.CurrentThread.Priority = Prioridad_Seleccionada(Parametros_Globales.Nivel_de_Prioridad);
            string App_Path = Application.StartupPath;
            int result = 1;

            while (!(WK_Epoch_.CancellationPending))
            {
                //Actualiza los estados
                bool HayNuevoResultado = false;
                Actualiza_Etiqueta_Progreso();
                // As with pitch and silence, the flag follows the first label refresh.
                Iniciado_Epoch = true;

                ProcessEpoch.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Epoch.exe";
                ProcessEpoch.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                //*****************************************************
                ProcessEpoch.Start();
                ProcessEpoch.WaitForExit();
                ProcessEpoch.Close();
                //*****************************************************
                Terminado_Epoch = true;

                if (!Abortado_Procesado)
                {
                    ProcessExportaEpoch.StartInfo.FileName = App_Path + @"\TempSAS" + @"\Export2.exe";
                    ProcessExportaEpoch.StartInfo.WorkingDirectory = App_Path + @"\TempSAS";
                    //*****************************************************
                    ProcessExportaEpoch.Start();
                    ProcessExportaEpoch.WaitForExit();
                    ProcessExportaEpoch.Close();
                    //*****************************************************
                    Terminado_Exporta_Epoch = true;
                }

                Actualiza_Etiqueta_Progreso();
                HayNuevoResultado = true;

                if (HayNuevoResultado)
                {
                    result = 0;
                    break;
                }

            }

            return result;

        }

        private void WK_Epoch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
            }
            else if (!(e.Error == null))
            {
                var errorMsg = String.Format(M[5], e.Error.Message, M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(errorMsg);
            }
            else
            {
                WK_Epoch.Dispose();

                // Epoch's share is 34.
                Progreso = Progreso + 34;
                BarraProgreso.Value = Progreso;
                Actualiza_Etiqueta_Progreso();

                //Comprobar terminación de todos los procesos e iniciar SegmentoSAS
                if (Terminado_Exportar_Energy && Terminado_Eportar_pperiod && Terminado_Exporta_Noisi && !WK_SAS.IsBusy && !Iniciado_SAS)
                {
                    try
                    {
                        WK_SAS.RunWorkerAsync();
                    }
                    catch (System.Exception caught)
                    {
                        MessageBox.Show(M[7] + DiceEstado().ToString() + M[8] + caught.ToString(), M[9], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

            }
        }

        //En este método cruzamos todos los txt's y generamos el srt
        private void WK_SAS_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is tested only after Genera_SAS returns, so an abort during this step
            // still lets the .srt be written.
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = Genera_SAS(worker);

            if (WK_SAS.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Parses the four exported text files into float arrays, stores them in the parameters and
        /// has SRT build and save the subtitle file at PathFinal. There is no loop and no
        /// cancellation check. The parameter name WK_Epoch_ is not used.
        /// </summary>
        private int Genera_SAS(BackgroundWorker WK_Epoch_)
        {
            //Actualiza los estados
            Iniciado_SAS = true;
            // Iniciado_SAS also keeps the other three completion handlers from starting WK_SAS a
            // second time.
            Actualiza_Etiqueta_Progreso();

            string App_Path = Application.StartupPath;
            // CargaTXTs gives one string per line. If reading fails it shows the exception and
            // returns a one-element array whose element is null, which Convert.ToSingle turns into
            // 0.
            string[] Energia_String = CargaTXTs(App_Path + @"\TempSAS" + @"\energy.txt");

            string[] Pitch_String = CargaTXTs(App_Path + @"\TempSAS" + @"\pperiod.txt");
                        
            string[] Ruido_String = CargaTXTs(App_Path + @"\TempSAS" + @"\noisi.txt");

            string[] Epoch_String = CargaTXTs(App_Path + @"\TempSAS" + @"\epoch.txt");

            // A fixed "." separator parses "0.25" the same way whatever the machine's culture is.
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";

            // Convert.ToSingle throws FormatException for a line that is not a number, such as an
            // empty line. The exception reaches WK_SAS_RunWorkerCompleted as e.Error, which
            // returns the form to idle.
            float[] Energia_Double = new float[Energia_String.Length];
            for (int i = 0; i < Energia_String.Length; ++i)
            {
                Energia_Double[i] = Convert.ToSingle(Energia_String[i], nfi);
            }

            float[] Pitch_Double = new float[Pitch_String.Length];
            for (int i = 0; i < Pitch_String.Length; ++i)
            {
                Pitch_Double[i] = Convert.ToSingle(Pitch_String[i], nfi);
            }

            float[] Ruido_Double = new float[Ruido_String.Length];
            for (int i = 0; i < Ruido_String.Length; ++i)
            {
                Ruido_Double[i] = Convert.ToSingle(Ruido_String[i], nfi);
            }

            float[] Epoch_Double = new float[Epoch_String.Length];
            for (int i = 0; i < Epoch_String.Length; ++i)
            {
                Epoch_Double[i] = Convert.ToSingle(Epoch_String[i], nfi);
            }

            // The debug log records the four series lengths before they are handed over.
            if (Parametros_Globales.Debug_Activado)
            {
                Parametros_Globales.Add_to_DEBUG("Leidos los txt's:");
                Parametros_Globales.Add_to_DEBUG("Long_Energía: " + Energia_String.Length.ToString());
                Parametros_Globales.Add_to_DEBUG("Long_Pitch: " + Pitch_String.Length.ToString());
                Parametros_Globales.Add_to_DEBUG("Long_Silence: " + Ruido_String.Length.ToString());
                Parametros_Globales.Add_to_DEBUG("Long_Epoch: " + Epoch_String.Length.ToString());
            }

            // The four series are stored in the parameters, which SRT.EndPoint receives next.
            Parametros_Globales.Inserta_TXTs(Energia_Double, Pitch_Double, Ruido_Double, Epoch_Double);

            // EndPoint takes the parameters that now hold the four series and returns the SRT
            // object that is saved below.
            SRT Lanletec_SAS = new SRT(1);
            Lanletec_SAS = Lanletec_SAS.EndPoint(Parametros_Globales);

            //Guardamos utilizando la codificación iso-8859-1.
            Encoding Codificado = Encoding.UTF8;
            // The main file is written with iso-8859-1; the UTF-8 variant is used only for the
            // debug copy.
            var Codificado2 = Encoding.GetEncoding("iso-8859-1");

            //Grabamos con ANSI por ser compatible con más media player de ordenador.
            Lanletec_SAS.SaveSRT_SAS(PathFinal, Codificado2, Parametros_Globales);

            if (Parametros_Globales.Debug_Activado)
            {
                Parametros_Globales.Add_to_DEBUG("Grabado el fichero SRT usando codificación ANSI (iso-8859-1)");
                // The debug copy's name is the main path plus a suffix. For example,
                // "D:\Series\ep1_SAS.srt" gives "D:\Series\ep1_SAS.srt_UTF8.srt" and
                // "D:\Series\ep1_SAS.srt_DebugInfo.txt".
                Lanletec_SAS.SaveSRT_SAS(PathFinal + "_UTF8.srt", Codificado, Parametros_Globales);
                Parametros_Globales.Add_to_DEBUG("Grabado el fichero SRT usando codificación UTF-8");
                File.WriteAllText(PathFinal + "_DebugInfo.txt", Parametros_Globales.DEBUG, Codificado2);
            }
            
            // Raised only after saving, so the label switches to E[13] once the file exists.
            Terminado_SAS = true;
            Actualiza_Etiqueta_Progreso();

            return 0;
        }

        private void WK_SAS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Borra_Carpeta_Temp();
            }
            else if (!(e.Error == null))
            {
                var errorMsg = String.Format(M[5], e.Error.Message, M[6], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(errorMsg);
                // The run ends here, as a failed extraction does: the form returns to idle.
                Borra_Carpeta_Temp();
                Inicializa_Estados();
                Iniciado_Procesado_Completo = false;
                Progreso = 0;
                Habilita();
                Actualiza_Etiqueta_Progreso();
            }
            else
            {
                // The last share is 2, which brings BarraProgreso to 100.
                WK_SAS.Dispose();
                
                Progreso = Progreso + 2;
                BarraProgreso.Value = Progreso;
                Actualiza_Etiqueta_Progreso();

                // The entry's TempSAS is removed before the next entry starts, unless debug mode
                // is on; FFMPEG recreates the folder.
                Borra_Carpeta_Temp();

                Actualiza_Etiqueta_Progreso();

                // Clearing the flag and setting it again around the launch below keeps it true
                // across entries, so Procesado_Click stays blocked until the whole batch ends.
                Iniciado_Procesado_Completo = false;

                if (ind_Entrada_BATCH < Archivos_Entada_BATCH.Count)
                {
                    if (!Iniciado_Procesado_Completo)
                    {
                        // The bar restarts at 0 for the next entry, and Procesa_INPUT resets
                        // Progreso.
                        BarraProgreso.Value = 0;
                        Iniciado_Procesado_Completo = true;
                        Lanza_Procesado_INPUT();
                    }
                }
                else
                {
                    Termina_Procesado_BATCH();
                }



            }
        }

        /// <summary>
        /// Ends a batch, or a single run. It shows the duration and the epoch outcome, empties the
        /// lists, puts the boxes back to the placeholder and an empty output, and returns the form
        /// to idle. Lanza_Procesado_INPUT also calls it when the last entry is refused.
        /// </summary>
        private void Termina_Procesado_BATCH()
        {
            //Finalizamos el antes cronómetro
            Tiempo_Final = DateTime.Now;
            
            //Miramos el cronómetro y calculamos el tiempo que ha tardado
            TimeSpan Duracion = new TimeSpan(Tiempo_Final.Ticks - Tiempo_Inicial.Ticks);



            //Mostramos el resultado y la duración del procesado
            if (Parametros_Globales.Fallo_Procesado_Epoch == false)
            {
                // Duracion is the span since Tiempo_Inicial, which Procesa_INPUT sets each time it
                // launches an entry. TimeSpan.ToString prints it as hours:minutes:seconds followed
                // by the fraction.
                System.Windows.Forms.MessageBox.Show(M[11] + Duracion.ToString(), "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(M[12] + Duracion.ToString(), "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (Parametros_Globales.Debug_Activado)
            {
                // Mono sizes a message box to its whole text. As Windows does with a box too tall
                // for the screen, only the first lines that the screen holds are shown, with room
                // for the title and the button; _DebugInfo.txt keeps the whole log.
                string[] Lineas_DEBUG = Parametros_Globales.DEBUG.Split('\n');
                // Integer arithmetic: with a working area 1040 pixels high and a 13-pixel font,
                // 1040 / 15 = 69, minus 8 gives 61. A 200-line log then shows its first 61 lines.
                int Caben = Math.Min(Lineas_DEBUG.Length, Screen.FromControl(this).WorkingArea.Height / (this.Font.Height + 2) - 8);
                System.Windows.Forms.MessageBox.Show("Debug Info: " + "\n" + string.Join("\n", Lineas_DEBUG, 0, Caben), "SAS:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Lists and index are emptied so that the next click starts from the boxes again.
            ind_Entrada_BATCH = 0;
            Archivos_Entada_BATCH = new StringCollection();
            Archivos_Salida_BATCH = new StringCollection();

            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Idioma_usado);
            ResourceManager rm = new ResourceManager("SAS.SAS", Assembly.GetExecutingAssembly());
            string Origen_Default = rm.GetString("RutaOrigen.Text", culture);

            // Setting RutaSalida to empty raises RutaSalida_TextChanged, which refreshes the label
            // to E[0] against the restored placeholder.
            RutaOrigen.Text = Origen_Default;
            RutaSalida.Text = string.Empty;

            // The last flag cleared, so Procesado_Click accepts a new run.
            Iniciado_Procesado_Completo = false;
            Habilita();
        }

        /// <summary>
        /// Reloads every visible text for Idioma_usado from the form's resources, turns a
        /// placeholder of the other language into the current one, and then refreshes the status
        /// texts, label, messages and tool tips.
        /// </summary>
        private void Actualiza_Idioma_Form()
        {

            if (Idioma_usado == "es")
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es"); 
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en"); 
            }

            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Idioma_usado);
            ResourceManager rm = new ResourceManager("SAS.SAS", Assembly.GetExecutingAssembly());

            // "$this.Text" is the resource key of the form's own caption.
            this.Text = rm.GetString("$this.Text", culture);
            Abortar.Text = rm.GetString("Abortar.Text", culture);
            Archivo_Entrada.Text = rm.GetString("Archivo_Entrada.Text", culture);
            Archivo_Salida.Text = rm.GetString("Archivo_Salida.Text", culture);
            Archivo_Exit.Text = rm.GetString("Archivo_Exit.Text", culture);
            Audio51.Text = rm.GetString("Audio51.Text", culture);
            audioEn51ToolStripMenuItem.Text = rm.GetString("audioEn51ToolStripMenuItem.Text", culture);
            BuscaOrigen.Text = rm.GetString("BuscaOrigen.Text", culture);
            BuscaSalida.Text = rm.GetString("BuscaSalida.Text", culture);
            EliminaLinSilen.Text = rm.GetString("EliminaLinSilen.Text", culture);
            Entrada.Text = rm.GetString("Entrada.Text", culture);
            groupBox1.Text = rm.GetString("groupBox1.Text", culture);
            Idioma.Text = rm.GetString("Idioma.Text", culture);
            Menu_About.Text = rm.GetString("Menu_About.Text", culture);
            Menu_Archivo.Text = rm.GetString("Menu_Archivo.Text", culture);
            Menu_Opciones.Text = rm.GetString("Menu_Opciones.Text", culture);
            Procesado.Text = rm.GetString("Procesado.Text", culture);
            opcionesAvanzadasToolStripMenuItem.Text = rm.GetString("opcionesAvanzadasToolStripMenuItem.Text", culture);
            opcionesBásicasToolStripMenuItem.Text = rm.GetString("opcionesBásicasToolStripMenuItem.Text", culture);
            Salida.Text = rm.GetString("Salida.Text", culture);
            SegCadAudio.Text = rm.GetString("SegCadAudio.Text", culture);
            usar2ªPistaDelAudioToolStripMenuItem.Text = rm.GetString("usar2ªPistaDelAudioToolStripMenuItem.Text", culture);
            recientesToolStripMenuItem.Text = rm.GetString("recientesToolStripMenuItem.Text", culture);
            procesadoPorLotesToolStripMenuItem.Text = rm.GetString("procesadoPorLotesToolStripMenuItem.Text", culture);
            
            //Si el input origen muestra el texto por defecto del idioma anterior, lo pasamos al idioma actual
            if ((Idioma_usado == "es" && RutaOrigen.Text == rm.GetString("RutaOrigen.Text", new System.Globalization.CultureInfo("en"))) || (Idioma_usado == "en" && RutaOrigen.Text == rm.GetString("RutaOrigen.Text", new System.Globalization.CultureInfo("es"))))
            {
                // Only the placeholder text is replaced; a chosen path or the batch text is left
                // alone.
                RutaOrigen.Text = rm.GetString("RutaOrigen.Text", culture);
            }

            // The order matters: E before the label, which shows E, and before
            // Actualiza_Texto_Mensajes, which copies E[0] and E[1] into M.
            Actualiza_Texto_Estados();
            Actualiza_Etiqueta_Progreso();
            Actualiza_Texto_Mensajes();
            Actualiza_ToolTips();
        }

        /// <summary>
        /// The four tool tips take their texts from Settings rather than from the form's resources.
        /// Each overrides, on its own ToolTip component, the resource tip that InitializeComponent
        /// set for that control.
        /// </summary>
        private void Actualiza_ToolTips()
        {
            if (Idioma_usado == "es")
            {
                toolTip1.SetToolTip(Audio51, Properties.Settings.Default.es_ToolTip_Audio51);
                toolTip2.SetToolTip(SegCadAudio, Properties.Settings.Default.es_ToolTip_SegCadAudio);
                toolTip3.SetToolTip(EliminaLinSilen, Properties.Settings.Default.es_ToolTip_EliminaSilen);
                toolTip4.SetToolTip(BuscaSalida, Properties.Settings.Default.es_ToolTip_Explora_Salida);
            }
            else
            {
                toolTip1.SetToolTip(Audio51, Properties.Settings.Default.en_ToolTip_Audio51);
                toolTip2.SetToolTip(SegCadAudio, Properties.Settings.Default.en_ToolTip_SegCadAudio);
                toolTip3.SetToolTip(EliminaLinSilen, Properties.Settings.Default.en_ToolTip_EliminaSilen);
                toolTip4.SetToolTip(BuscaSalida, Properties.Settings.Default.en_ToolTip_Browse_Output);
            }
        }

        /// <summary>
        /// Index by stage: 0 to 3 are input and output problems, 4 is ready, 5 to 11 are the
        /// running stages (with 8 to 11 appended to 7), 12 is the .srt step and 13 is done.
        /// </summary>
        private void Actualiza_Texto_Estados()
        {
            if (Idioma_usado == "es")
            {
                E[0] = "Sin Archivo de Entrada";
                E[1] = "Falta especificar la Salida";
                E[2] = "Ruta de Salida inválida";
                E[3] = "Nombre de Salida inválido";
                E[4] = "¡Preparado!";
                E[5] = "Convirtiendo Audio a wav";
                E[6] = "Inicializando...";
                E[7] = "Calculando:  ";
                E[8] = "Energía ";
                E[9] = "Pitch ";
                E[10] = "Aperiodicidad ";
                E[11] = "Epoch ";
                E[12] = "Generando Sincro...";
                E[13] = "Terminado";
            }
            else
            {
                E[0] = "No input file";
                E[1] = "No output file name";
                E[2] = "Invalid output path";
                E[3] = "Invalid output name";
                E[4] = "¡Ready!";
                E[5] = "Converting Audio to wav";
                E[6] = "Initializing...";
                E[7] = "Calculating:  ";
                E[8] = "Energy ";
                E[9] = "Pitch ";
                E[10] = "Aperiodicity ";
                E[11] = "Epoch ";
                E[12] = "Generating Synchro...";
                E[13] = "Done";
            }
        }

        /// <summary>
        /// Dialog titles and texts. 4 is the abort question, 5 to 9 are error formatting, 10 a
        /// failed extraction, 11 and 12 the end-of-run messages, and 15 the batch display text.
        /// </summary>
        private void Actualiza_Texto_Mensajes()
        {
            if (Idioma_usado == "es")
            {
                M[0] = "Todos los archivos";
                M[1] = "Todos los formatos soportados";

                M[2] = "Seleccionar el Archivo de Entrada:";
                M[3] = "Selecciona la Ruta y el nombre del srt de Salida:";


                M[4] = "¿Está realmente seguro de querer abortar?\n\n De forma estimativa, el procesado de un capítulo de 42mn\t\n" +
                    "suele tardar unos 10mn en un procesador de doble núcleo.\t\n";
                M[5] = "Se produjo el siguiente error: {0}";
                M[6] = " --->  Fallo Detectado en el SAS  <---";
                M[7] = "Estado del Procesado:\n" + "----------------------------------\n";
                M[8] = "\n\n" + "( Agradecería que me mandaseis los *.txt que están en \"Ruta SAS\\TempSAS\\ \" causantes del fallo y el Error.txt\n" +
                    "  que aparecerá junto al exe de la aplicación, a mi mail(está en \"Acerca de...\") para intentar solucionar el error )" + "\n\n" +
                    " Excepción Provocada: " + " \n-------------------------------\n" ;
                M[9] = " --->  Excepción Detectada por el SAS  <---";
                M[10] = "El proceso de Extracción / Conversión a Wav ha fallado.\t";
                M[11] = "¡Sincro generada con éxito!" + " \t\n\n" + "Procesado completado en:\n";
                M[12] = "Sincro generada,\n\n" + "pero se produjo un fallo en el cálculo del Epoch\n" +
                        "por lo que se continuó sin usar su información.\n" +
                        "(Menor precisión en la sincro generada)\t\n\n" + "Procesado completado en:\n";
                // Copies of the current E texts with a tab; Actualiza_Texto_Estados must have run
                // first.
                M[13] = E[0] + "\t";
                M[14] = E[1] + "\t";
                M[15] = "Procesado por Lotes";

            }
            else
            {
                M[0] = "All files";
                M[1] = "All supported formats";
                
                M[2] = "Open input file:";
                M[3] = "Select output path and name:";

                M[4] = "Do you really want to cancel?\n\n Usually, the complete operation on a 42mn tv show\t\n" +
                    " last about 10mn in a double core processor.\t\n";
                M[5] = "Error: {0}";
                M[6] = " --->  Error Detected in SAS  <---";
                M[7] = "Operation point:\n" + "----------------------------------\n";
                M[8] = "\n\n" + "( I will appreciate that you send to my e-mail(About info) all the *.txt in \"Application_Path\\TempSAS\\\" for debug purpouses\n" +
                    " and the Error.txt that will be created where the exe of the app is.)" + "\n\n" +
                    " Exception Thrown: " + " \n-------------------------------\n";
                M[9] = " --->  Exception detected in SAS  <---";
                M[10] = "The operation extration / conversion to wav have failed.\t";
                M[11] = "Synchro successfully generated!" + " \t\n\n" + "Process completed in:\n";
                M[12] = "Synchro generated,\n\n" + "but the Epoch calculation failed\n" +
                        "the operation continued without using his information.\n" +
                                    "(Less accuracy in the generated synchro)\t\n\n" + "Process completed in:\n";
                M[13] = E[0] + "\t";
                M[14] = E[1] + "\t";
                M[15] = "Batch procesing";
            }
        }

        //Función para gestionar la lectura en txt con diferentes codificaciones. El proceso falla con los txt con codificaciones diferentes a ANSI/ASCII
        public string[] CargaTXTs(string Path_TXT)
        {
            // GetFileEncoding picks the encoding from a byte-order mark, or else from the system
            // default. ReadAllLines then splits the file into lines.
            Encoding Codificacion_File = GetFileEncoding(Path_TXT);
            string[] Todo_TXT = new string[1];
            
            try
            {
                Todo_TXT = System.IO.File.ReadAllLines(Path_TXT, Codificacion_File);
            }
            catch (System.Exception caught)
            {
                MessageBox.Show(caught.ToString());
            }

            return Todo_TXT;
        }


        /// <summary>
        /// Opens the file and tests the byte-order marks of UTF-16BE, UTF-16LE and UTF-8 in that
        /// order, falling back to Encoding.Default. A file that cannot be opened, including a
        /// missing one (FileNotFoundException is an IOException), also gives the default.
        /// </summary>
        public static Encoding GetFileEncoding(string FileName)
        {
            Encoding encoding = null;

            FileInfo fileInfo = new FileInfo(FileName);
            FileStream fileStream = null;

            try
            {
                fileStream = fileInfo.OpenRead();


                // The order matters only if one mark were a prefix of another; none of these three
                // is.
                Encoding[] possibleEncoding = 
        {
            Encoding.BigEndianUnicode,       /*UTF-16BE*/
            Encoding.Unicode,                /*UTF-16LE*/
            Encoding.UTF8,                   /*UTF8*/
            
        };
                foreach (Encoding encode in possibleEncoding)
                {
                    // Each candidate re-reads from the first byte.
                    fileStream.Position = 0;
                    byte[] preamble = encode.GetPreamble();

                    bool matches = true;

                    for (int i = 0; matches && i < preamble.Length; i++)
                    {
                        // Compares byte by byte and stops at the first mismatch. For a file
                        // starting EF BB BF, the two UTF-16 candidates fail on the first byte and
                        // UTF8 matches.
                        matches = preamble[i] == fileStream.ReadByte();
                    }

                    if (matches)
                    {
                        encoding = encode;
                        break;
                    }
                }
            }
            catch (System.IO.IOException)
            {
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            if (encoding == null)
            {
                // No mark was found, so the system's ANSI code page is used.
                encoding = Encoding.Default;
            }


            return encoding;
        }

        /// <summary>
        /// Removes TempSAS with everything in it, unless debug mode is on; in that case the folder
        /// and its intermediate files stay for inspection.
        /// </summary>
        private void Borra_Carpeta_Temp()
        {
            if (!Parametros_Globales.Debug_Activado)//Si está desactivado el modo debug, borramos la carpeta temporal
            {
                string App_Path = Application.StartupPath;
                if (System.IO.Directory.Exists(App_Path + @"\TempSAS"))
                {
                    // The true argument removes files and subfolders too; without it Delete throws
                    // on a folder that is not empty.
                    System.IO.Directory.Delete(App_Path + @"\TempSAS", true); //Si queremos borrar todo lo de TempSAS, se pone True al final.
                }
            }    
        }


        /// <summary>
        /// Same shrinking rule as the constructor, without its 5000 default: above 2000 the stored
        /// duration drops by 500, and the calling thread then sleeps while the splash is shown.
        /// </summary>
        private void Splash_Screen()
        {
            if (Settings.Default.Duracion_Splash_Screen > 2000)
            {
                Settings.Default.Duracion_Splash_Screen = Settings.Default.Duracion_Splash_Screen - 500;
            }
            SplashScreen Splash = new SplashScreen();
            Splash.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Splash.Show();

            System.Threading.Thread.Sleep(Settings.Default.Duracion_Splash_Screen);

            Splash.Close();
        }

        /// <summary>
        /// Menu entry for the same batch dialog as the input button.
        /// </summary>
        private void Archivo_Entrada_Click(object sender, System.EventArgs e)
        {
            BuscaOrigen_Click(sender, e);
        }

        /// <summary>
        /// Menu entry for the same save dialog as the output button.
        /// </summary>
        private void Archivo_Salida_Click(object sender, System.EventArgs e)
        {
            BuscaSalida_Click(sender, e);
        }

        /// <summary>
        /// Close raises FormClosing, which saves Settings and SAS.ini.
        /// </summary>
        private void Archivo_Exit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The main form is disabled while the modal box is open and enabled again for any result,
        /// then the box is disposed.
        /// </summary>
        private void Menu_About_Click(object sender, System.EventArgs e)
        {
            //Cambiamos el enabled para que no podamos cambiar el idioma sin salir del SAG ni nada de nada.

            this.Enabled = false;

            AboutBOX AcercaDe = new AboutBOX();
            AcercaDe.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            if (AcercaDe.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = true;
            }

            AcercaDe.Dispose();

        }

        /// <summary>
        /// Menu items do not toggle themselves here, so the click flips the check and then drives
        /// the checkbox. The checkbox's CheckedChanged handler sets the same value back, which does
        /// not raise Click.
        /// </summary>
        private void audioEn51ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (audioEn51ToolStripMenuItem.Checked)
            {
                audioEn51ToolStripMenuItem.Checked = false;
            }
            else
            {
                audioEn51ToolStripMenuItem.Checked = true;
            }

            Audio51.Checked = audioEn51ToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Same toggle as audioEn51ToolStripMenuItem_Click, for the second-track option.
        /// </summary>
        private void usar2ªPistaDelAudioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (usar2ªPistaDelAudioToolStripMenuItem.Checked)
            {
                usar2ªPistaDelAudioToolStripMenuItem.Checked = false;
            }
            else
            {
                usar2ªPistaDelAudioToolStripMenuItem.Checked = true;
            }

            SegCadAudio.Checked = usar2ªPistaDelAudioToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Switches to Spanish. It stores the choice in Settings, moves the labels and the silence
        /// box to fixed Spanish positions and reloads all texts.
        /// </summary>
        private void Idioma_SP_Click(object sender, EventArgs e)
        {
            if (Idioma_usado != "es")
            {
                Idioma_usado = "es";
                Settings.Default.Idioma_actual = "es";

                Entrada.Location = new System.Drawing.Point(12, 44);
                Salida.Location = new System.Drawing.Point(16, 84);

                EliminaLinSilen.Location = new System.Drawing.Point(4, 77);
                groupBox1.Size = new System.Drawing.Size(275, 100);
                Silen_Min_Limit.Location = new System.Drawing.Point(207, 75);


                // A real input path is kept across the reload; the English placeholder is not
                // kept, so the reload can replace it with the Spanish one.
                string buffer_path = String.Empty;
                if (RutaOrigen.Text != String.Empty &&
                    RutaOrigen.Text != "Drag here a video/audio file")
                {
                    buffer_path = RutaOrigen.Text;
                }

                // Idioma_usado is already "es" here, so the reload reads Spanish resources.
                Actualiza_Idioma_Form();

                if (buffer_path != String.Empty)
                {
                    RutaOrigen.Text = buffer_path;
                }

            }
        }

        /// <summary>
        /// Mirror of Idioma_SP_Click for English, with the English positions and sizes and the
        /// Spanish placeholder as the text not to keep.
        /// </summary>
        private void Idioma_EN_Click(object sender, EventArgs e)
        {
            if (Idioma_usado != "en")
            {
                Idioma_usado = "en";
                Settings.Default.Idioma_actual = "en";

                Entrada.Location = new System.Drawing.Point(20, 44);
                Salida.Location = new System.Drawing.Point(12, 84);
               
                EliminaLinSilen.Location = new System.Drawing.Point(17, 77);
                groupBox1.Size = new System.Drawing.Size(244, 100);
                Silen_Min_Limit.Location = new System.Drawing.Point(170, 75);


                string buffer_path = String.Empty;
                 if (RutaOrigen.Text != String.Empty &&
                    RutaOrigen.Text != "Arrastrar aquí un archivo de vídeo/audio")
                {
                    buffer_path = RutaOrigen.Text;
                }

                Actualiza_Idioma_Form();

                if(buffer_path != String.Empty)
                {
                    RutaOrigen.Text = buffer_path;
                }

            }
        }

        /// <summary>
        /// Opens the advanced options as a modal dialog on the shared parameter object, with the
        /// main form disabled until it closes.
        /// </summary>
        private void opcionesAvanzadasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Cambiamos el enabled para que no podamos cambiar el idioma sin salir del SAG ni nada de nada.
            this.Enabled = false;

            Advanced_Options AdvancedForm = new Advanced_Options(Parametros_Globales);
            AdvancedForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            if (AdvancedForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.Enabled = true;
            }
            else
            {
                this.Enabled = true;
            }

            AdvancedForm.Dispose();
        }

        /// <summary>
        /// Multi-select open dialog filtered to the supported extensions. Each chosen file is
        /// appended to the input list, with "name_SAS.srt" appended to the output list.
        /// </summary>
        private void procesadoPorLotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Seleccionamos el archivo que queremos convertir (solo se aceptan extensiones que soporta FFMPeg) con opción a selección multiple
            System.Windows.Forms.OpenFileDialog Busca = new System.Windows.Forms.OpenFileDialog();
            Busca.InitialDirectory = Settings.Default.Ruta_inicial;
            Busca.FilterIndex = 1;
            Busca.RestoreDirectory = false;
            Busca.Title = M[2];
            Busca.Multiselect = true;

            // One display name per entry of Extensiones, in the same order; another extension
            // there would need a name here.
            string[] Nombre_listado = new string[10] {"Avi", "Asf", "Macromedia Flash", "Matroska", "mp4", "Windows Media Video", "MPEG", "mp3", "Wave", "Quick Time" };
            string All = ""; string Extras = "";
            int i = 0;

            // For ".avi", All gains "*.avi;" and Extras gains "|Avi (*.avi)|*.avi". The loop
            // yields the combined pattern, then one filter per format.
            foreach (string ext in this.Extensiones)
            {
                All += "*" + ext + ";";
                Extras += "|" + Nombre_listado[i] + " (*" + ext + ")|*" + ext;
                ++i;
            }
            // Drops the trailing ";"; this needs at least one extension in the list.
            All = All.Substring(0, All.Length - 1);
            
            //Filtramos sólo los archivos aceptables y mostramos uno o varios según lo que hayamos configurado
            string filter = M[1] + " |" + All + Extras + "|" + M[0] + " (*.*)|*.*";
            
            // The first filter, which FilterIndex 1 selects, covers all supported formats; the
            // last accepts any file.
            Busca.Filter = filter;
            if (Busca.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string RutaEntrada = String.Empty, RutaSalidaLote = String.Empty;
                int i1 = 0;

                // SafeFileNames and FileNames have one element per chosen file; only FileNames
                // carries the full path.
                for (i1 = 0; i1 < Busca.SafeFileNames.Length; ++i1)
                {
                    RutaEntrada = Busca.FileNames[i1];
                    string Salida = Path.GetFileName(RutaEntrada);
                    Salida = Path.GetFileNameWithoutExtension(Salida) + "_SAS.srt";
                    RutaSalidaLote = Salida;
                    //*****************
                    Archivos_Entada_BATCH.Add(RutaEntrada);
                    // Entries are appended to whatever the lists already hold. They are emptied
                    // by RutaOrigen_DragDrop, Reciente_Menu_Click, a refused Procesado_Click and
                    // Termina_Procesado_BATCH at the end of a batch.
                    Archivos_Salida_BATCH.Add(RutaSalidaLote);
                    //*****************
                }

                // Two or more entries switch the form to batch display. Procesado_Click recognises
                // M[15] in both boxes, and the boxes are disabled so no path can be typed over it.
                if (Archivos_Entada_BATCH.Count >= 2)
                {
                    RutaOrigen.Text = M[15];
                    RutaSalida.Text = M[15];
                    RutaOrigen.Enabled = false;
                    RutaSalida.Enabled = false;
                }
                else if (Archivos_Entada_BATCH.Count == 1)
                {
                    // One entry shows its paths. The output is bare, for example "ep1_SAS.srt" for
                    // "D:\Series\ep1.mkv", and Procesa_INPUT writes it to "D:\Series\ep1_SAS.srt".
                    RutaOrigen.Text = Archivos_Entada_BATCH[0];
                    RutaSalida.Text = Archivos_Salida_BATCH[0];
                }

            }
        }

        /// <summary>
        /// Drops recent entries whose file no longer exists, then builds the menu from what
        /// remains, or hides the menu when the list is empty or missing.
        /// </summary>
        private void Archivos_Recientes_Load()
        {
            StringCollection Recent = Settings.Default.Archivos_Recientes;

            if (Recent != null && Recent.Count > 0)
            {
                // Walking backwards keeps the indices still to be visited valid while items are
                // removed.
                for (int i = Recent.Count - 1; i >= 0; i--)
                {
                    if (!System.IO.File.Exists(Recent[i]))
                    {
                        Recent.Remove(Recent[i]);
                    }
                }

                // Stores the pruned list; it reaches disk only when SAS_FormClosing saves
                // Settings.
                Settings.Default.Archivos_Recientes = Recent;
                RellenaListaRecientesMenu(Recent);
            }

            else
            {
                // No stored list, or an empty one: the Recent submenu is hidden.
                recientesToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Puts a path at the front of the recent list and rebuilds the menu. Procesa_INPUT calls
        /// it for every entry it starts.
        /// </summary>
        private void Add_Archivos_Recientes(string Path_Archivo_Reciente)
        {
            StringCollection Recent = Settings.Default.Archivos_Recientes;

            if (Recent != null && Recent.Count > 0)
            {

                // A new path goes in front. With 15 stored entries the last is dropped first, so
                // the list stays at 15.
                if (!Recent.Contains(Path_Archivo_Reciente))
                {
                    if (Recent.Count >= 15)
                    {
                        Recent.RemoveAt(Recent.Count - 1);
                    }

                    Recent.Insert(0, Path_Archivo_Reciente);
                }

                else
                {
                    // A path already present moves to the front, so it appears only once; for
                    // example the entry at index 7 becomes index 0.
                    Recent.Remove(Path_Archivo_Reciente);
                    Recent.Insert(0, Path_Archivo_Reciente);
                }
            }
            else
            {
                // With no stored list or an empty one, a new list holds just this path.
                Recent = new StringCollection();
                Recent.Add(Path_Archivo_Reciente);
            }

            Settings.Default.Archivos_Recientes = Recent;
            Archivos_Recientes_Load();
        }

        private void RellenaListaRecientesMenu(StringCollection Recent)
        {
            if (Recent != null && Recent.Count > 0)
            {
                // At most the first five paths of the list get a menu item.
                for (int i = 0; i < Recent.Count && i < 5; i++)
                {
                    ToolStripMenuItem Rec_stp = Crea1Reciente_en_Menu(Recent[i]);

                    // An item is added only when no existing item carries the same path in its
                    // tool tip, so rebuilding does not duplicate entries.
                    bool repe = true;
                    foreach (ToolStripMenuItem item in recientesToolStripMenuItem.DropDownItems)
                    {
                        if (item.ToolTipText == Rec_stp.ToolTipText)
                        {
                            repe = false;
                        }

                    }

                    if (repe)
                    {
                        recientesToolStripMenuItem.DropDownItems.Add(Rec_stp);
                    }
                }

                // The submenu is shown once it holds at least one item.
                if (recientesToolStripMenuItem.DropDownItems.Count > 0)
                {
                    recientesToolStripMenuItem.Visible = true;
                }
            }

            else
            {
                recientesToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Builds a menu item showing the file name, with the full path stored in ToolTipText,
        /// which Reciente_Menu_Click reads back. A path that is empty or no longer exists yields an
        /// item with no text and no handler.
        /// </summary>
        private ToolStripMenuItem Crea1Reciente_en_Menu(string Ruta_Reciente)
        {
            ToolStripMenuItem Rec_stp = new ToolStripMenuItem();

            if (!string.IsNullOrEmpty(Ruta_Reciente) && System.IO.File.Exists(Ruta_Reciente))
            {
                string Rec = Path.GetFileName(Ruta_Reciente);
                Rec_stp = new ToolStripMenuItem(Rec);
                Rec_stp.Click += new System.EventHandler(Reciente_Menu_Click);
                Rec_stp.ToolTipText = Ruta_Reciente;
            }

            return Rec_stp;
        }

        private void Reciente_Menu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Rec_stp = (ToolStripMenuItem)sender;

            // The file is checked again at click time, because it may have been removed since the
            // menu was built.
            if (Rec_stp != null && !string.IsNullOrEmpty(Rec_stp.ToolTipText) && System.IO.File.Exists(Rec_stp.ToolTipText))
            {
                string PathFileName = Rec_stp.ToolTipText;
                // A recent file, like a drop, leaves batch mode.
                Archivos_Entada_BATCH = new StringCollection();
                Archivos_Salida_BATCH = new StringCollection();
                RutaOrigen.Text = PathFileName;
                // Derives the output name from the new input in the same way as a drop.
                Actualiza_Textbox_Destino(PathFileName);
            }

        }

        /// <summary>
        /// Fills the output box for a newly chosen input, from folderBrowserDialog1.SelectedPath
        /// and "name_SAS.srt". With SelectedPath "E:\Subs" and input "D:\a\ep2.avi", the box gets
        /// "E:\Subs\ep2_SAS.srt"; with an empty SelectedPath it gets the bare "ep2_SAS.srt".
        /// </summary>
        private void Actualiza_Textbox_Destino(string PathFileName)
        {
            string salida = folderBrowserDialog1.SelectedPath;

            int ind = salida.Length;
            string salida2;

            // The box already holds a name; RutaOrigen was just set to the new path, so the name
            // becomes "<input>_SAS.srt".
            if (RutaSalida.Text != "")
            {
                salida2 = Path.GetFileName(PathFileName);
                if (RutaOrigen.Text != "")
                {
                    salida2 = Path.GetFileNameWithoutExtension(salida2) + "_SAS.srt";
                }

                if (ind > 3)
                {
                    RutaSalida.Text = salida + "\\" + salida2;
                }
                else
                {
                    RutaSalida.Text = salida2;
                }
            }
            else
            {
                // Empty box: the name is left empty when RutaOrigen is empty or shows either
                // language's placeholder.
                salida2 = Path.GetFileName(PathFileName);
                if (!string.IsNullOrEmpty(RutaOrigen.Text))
                {
                    if (RutaOrigen.Text != "Arrastrar aquí un archivo de vídeo/audio" && RutaOrigen.Text != "Drag here a video/audio file")
                    {
                        salida2 = Path.GetFileNameWithoutExtension(salida2) + "_SAS.srt";
                    }
                    else
                    {
                        salida2 = string.Empty;
                    }
                }
                else
                {
                    salida2 = string.Empty;
                }

                // A SelectedPath longer than 3 characters gets a separator. "C:\" (3 characters)
                // already ends in one, and an empty path gives the bare name.
                if (ind > 3)
                {
                    RutaSalida.Text = salida + "\\" + salida2;
                }
                else
                {
                    RutaSalida.Text = salida + salida2;
                }
            }
        }


        private string PreparaRutaSalidaFinal(string RutaEntrada, string Nombre_salida)
        {
            // Resolves the entry's output. A rooted name is returned unchanged; a bare name is
            // placed in the input's folder.
            string Salida = Nombre_salida;

            // Bare names come from the batch dialog or from a drop with no chosen folder, such as
            // "ep1_SAS.srt".
            if (!Path.IsPathRooted(Salida))
            {
                string Buffer = Path.GetDirectoryName(RutaEntrada);
                // GetDirectoryName gives null for a root such as "C:\" and "" for a name with no
                // folder; both lead to "NO PATH" below.
                if (Buffer != null && Buffer != String.Empty)
                {
                    int Ultimo_Char = Buffer.Length - 1;
                    // Adds a separator only when missing. "D:\Series" becomes "D:\Series\", while
                    // the drive root "C:\" already ends in one, so "C:\ep.avi" gives
                    // "C:\ep_SAS.srt".
                    if (Buffer[Ultimo_Char] != '\\')
                    {
                        Buffer += "\\";
                    }
                    Salida = Buffer + Salida;
                    
                    // A name without an extension gets ".srt"; "show" beside "D:\Series\show.mkv"
                    // becomes "D:\Series\show.srt".
                    if (!Path.HasExtension(Salida))
                    {
                        Salida = Salida + ".srt";
                    }
                    
                }
                else
                {
                    // An input path with no folder part gives this literal text instead of a path.
                    Salida = "NO PATH";
                }
            }
           
            return Salida;
            
        }

        /// <summary>
        /// Builds every control, dialog, ToolTip, BackgroundWorker and Process, applying the
        /// localized resources of the current UI culture. It gives each analysis, linker and export
        /// Process the fixed arguments and temp file names it runs with, and wires the event
        /// handlers. ProcessFFMPEG gets its arguments at run time in FFMPEG instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SAS));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.EliminaLinSilen = new System.Windows.Forms.Label();
            this.BuscaSalida = new System.Windows.Forms.Button();
            this.SegCadAudio = new System.Windows.Forms.CheckBox();
            this.Audio51 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Silen_Min_Limit = new System.Windows.Forms.NumericUpDown();
            this.Procesado = new System.Windows.Forms.Button();
            this.BuscaOrigen = new System.Windows.Forms.Button();
            this.RutaSalida = new System.Windows.Forms.TextBox();
            this.RutaOrigen = new System.Windows.Forms.TextBox();
            this.Salida = new System.Windows.Forms.Label();
            this.Entrada = new System.Windows.Forms.Label();
            this.Menus = new System.Windows.Forms.ToolStrip();
            this.Barra_Estados = new System.Windows.Forms.ToolStrip();
            this.BarraProgreso = new System.Windows.Forms.ToolStripProgressBar();
            this.Separador2 = new System.Windows.Forms.ToolStripSeparator();
            this.Separador3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip4 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.WK_FFMPEG = new System.ComponentModel.BackgroundWorker();
            this.WK_Inicializar = new System.ComponentModel.BackgroundWorker();
            this.ProcessFFMPEG = new System.Diagnostics.Process();
            this.ProcessInicializar = new System.Diagnostics.Process();
            this.ProcessLinkar = new System.Diagnostics.Process();
            this.WK_Energy = new System.ComponentModel.BackgroundWorker();
            this.WK_pperiod = new System.ComponentModel.BackgroundWorker();
            this.ProcessEnergy = new System.Diagnostics.Process();
            this.ProcessExportaEnergy = new System.Diagnostics.Process();
            this.Processpperiod = new System.Diagnostics.Process();
            this.ProcessExportapperiod = new System.Diagnostics.Process();
            this.WK_Noisi = new System.ComponentModel.BackgroundWorker();
            this.WK_Epoch = new System.ComponentModel.BackgroundWorker();
            this.ProcessNoisi = new System.Diagnostics.Process();
            this.ProcessExportaNoisi = new System.Diagnostics.Process();
            this.ProcessEpoch = new System.Diagnostics.Process();
            this.ProcessExportaEpoch = new System.Diagnostics.Process();
            this.WK_SAS = new System.ComponentModel.BackgroundWorker();
            this.Barra_Archivo = new System.Windows.Forms.ToolStripMenuItem();
            this.Barra_Archivo_Entrada = new System.Windows.Forms.ToolStripMenuItem();
            this.Barra_Archivo_Salida = new System.Windows.Forms.ToolStripMenuItem();
            this.Barra_Archivo_Salir = new System.Windows.Forms.ToolStripMenuItem();
            this.opcionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.idiomaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDelAutorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Estado_Progreso = new System.Windows.Forms.ToolStripLabel();
            this.Abortar = new System.Windows.Forms.ToolStripButton();
            this.Menu_Archivo = new System.Windows.Forms.ToolStripDropDownButton();
            this.Archivo_Entrada = new System.Windows.Forms.ToolStripMenuItem();
            this.recientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Archivo_Salida = new System.Windows.Forms.ToolStripMenuItem();
            this.Separador1 = new System.Windows.Forms.ToolStripSeparator();
            this.procesadoPorLotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Archivo_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Opciones = new System.Windows.Forms.ToolStripDropDownButton();
            this.Idioma = new System.Windows.Forms.ToolStripMenuItem();
            this.Idioma_SP = new System.Windows.Forms.ToolStripMenuItem();
            this.Idioma_EN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.opcionesBásicasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audioEn51ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usar2ªPistaDelAudioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opcionesAvanzadasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_About = new System.Windows.Forms.ToolStripDropDownButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Silen_Min_Limit)).BeginInit();
            this.Menus.SuspendLayout();
            this.Barra_Estados.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "srt";
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 300;
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 60;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Información:";
            // 
            // EliminaLinSilen
            // 
            this.EliminaLinSilen.AccessibleDescription = null;
            this.EliminaLinSilen.AccessibleName = null;
            resources.ApplyResources(this.EliminaLinSilen, "EliminaLinSilen");
            this.EliminaLinSilen.Font = null;
            this.EliminaLinSilen.Name = "EliminaLinSilen";
            this.toolTip3.SetToolTip(this.EliminaLinSilen, resources.GetString("EliminaLinSilen.ToolTip"));
            this.toolTip1.SetToolTip(this.EliminaLinSilen, resources.GetString("EliminaLinSilen.ToolTip1"));
            this.toolTip4.SetToolTip(this.EliminaLinSilen, resources.GetString("EliminaLinSilen.ToolTip2"));
            this.toolTip2.SetToolTip(this.EliminaLinSilen, resources.GetString("EliminaLinSilen.ToolTip3"));
            // 
            // BuscaSalida
            // 
            this.BuscaSalida.AccessibleDescription = null;
            this.BuscaSalida.AccessibleName = null;
            resources.ApplyResources(this.BuscaSalida, "BuscaSalida");
            this.BuscaSalida.BackgroundImage = null;
            this.BuscaSalida.Font = null;
            this.BuscaSalida.Name = "BuscaSalida";
            this.toolTip4.SetToolTip(this.BuscaSalida, resources.GetString("BuscaSalida.ToolTip"));
            this.toolTip1.SetToolTip(this.BuscaSalida, resources.GetString("BuscaSalida.ToolTip1"));
            this.toolTip3.SetToolTip(this.BuscaSalida, resources.GetString("BuscaSalida.ToolTip2"));
            this.toolTip2.SetToolTip(this.BuscaSalida, resources.GetString("BuscaSalida.ToolTip3"));
            this.BuscaSalida.UseVisualStyleBackColor = true;
            this.BuscaSalida.Click += new System.EventHandler(this.BuscaSalida_Click);
            // 
            // SegCadAudio
            // 
            this.SegCadAudio.AccessibleDescription = null;
            this.SegCadAudio.AccessibleName = null;
            resources.ApplyResources(this.SegCadAudio, "SegCadAudio");
            this.SegCadAudio.BackgroundImage = null;
            this.SegCadAudio.Name = "SegCadAudio";
            this.toolTip2.SetToolTip(this.SegCadAudio, resources.GetString("SegCadAudio.ToolTip"));
            this.toolTip1.SetToolTip(this.SegCadAudio, resources.GetString("SegCadAudio.ToolTip1"));
            this.toolTip4.SetToolTip(this.SegCadAudio, resources.GetString("SegCadAudio.ToolTip2"));
            this.toolTip3.SetToolTip(this.SegCadAudio, resources.GetString("SegCadAudio.ToolTip3"));
            this.SegCadAudio.UseVisualStyleBackColor = true;
            this.SegCadAudio.CheckedChanged += new System.EventHandler(this.SegCadAudio_CheckedChanged);
            // 
            // Audio51
            // 
            this.Audio51.AccessibleDescription = null;
            this.Audio51.AccessibleName = null;
            resources.ApplyResources(this.Audio51, "Audio51");
            this.Audio51.BackgroundImage = null;
            this.Audio51.Name = "Audio51";
            this.toolTip2.SetToolTip(this.Audio51, resources.GetString("Audio51.ToolTip"));
            this.toolTip1.SetToolTip(this.Audio51, resources.GetString("Audio51.ToolTip1"));
            this.toolTip4.SetToolTip(this.Audio51, resources.GetString("Audio51.ToolTip2"));
            this.toolTip3.SetToolTip(this.Audio51, resources.GetString("Audio51.ToolTip3"));
            this.Audio51.UseVisualStyleBackColor = true;
            this.Audio51.CheckedChanged += new System.EventHandler(this.Audio51_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.Audio51);
            this.groupBox1.Controls.Add(this.EliminaLinSilen);
            this.groupBox1.Controls.Add(this.SegCadAudio);
            this.groupBox1.Controls.Add(this.Silen_Min_Limit);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip2.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip1"));
            this.toolTip3.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip2"));
            this.toolTip4.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip3"));
            // 
            // Silen_Min_Limit
            // 
            this.Silen_Min_Limit.AccessibleDescription = null;
            this.Silen_Min_Limit.AccessibleName = null;
            resources.ApplyResources(this.Silen_Min_Limit, "Silen_Min_Limit");
            this.Silen_Min_Limit.DecimalPlaces = 2;
            this.Silen_Min_Limit.Font = null;
            this.Silen_Min_Limit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Silen_Min_Limit.Name = "Silen_Min_Limit";
            this.toolTip2.SetToolTip(this.Silen_Min_Limit, resources.GetString("Silen_Min_Limit.ToolTip"));
            this.toolTip3.SetToolTip(this.Silen_Min_Limit, resources.GetString("Silen_Min_Limit.ToolTip1"));
            this.toolTip1.SetToolTip(this.Silen_Min_Limit, resources.GetString("Silen_Min_Limit.ToolTip2"));
            this.toolTip4.SetToolTip(this.Silen_Min_Limit, resources.GetString("Silen_Min_Limit.ToolTip3"));
            this.Silen_Min_Limit.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // Procesado
            // 
            this.Procesado.AccessibleDescription = null;
            this.Procesado.AccessibleName = null;
            resources.ApplyResources(this.Procesado, "Procesado");
            this.Procesado.BackgroundImage = null;
            this.Procesado.Name = "Procesado";
            this.toolTip4.SetToolTip(this.Procesado, resources.GetString("Procesado.ToolTip"));
            this.toolTip1.SetToolTip(this.Procesado, resources.GetString("Procesado.ToolTip1"));
            this.toolTip3.SetToolTip(this.Procesado, resources.GetString("Procesado.ToolTip2"));
            this.toolTip2.SetToolTip(this.Procesado, resources.GetString("Procesado.ToolTip3"));
            this.Procesado.UseVisualStyleBackColor = true;
            this.Procesado.Click += new System.EventHandler(this.Procesado_Click);
            // 
            // BuscaOrigen
            // 
            this.BuscaOrigen.AccessibleDescription = null;
            this.BuscaOrigen.AccessibleName = null;
            resources.ApplyResources(this.BuscaOrigen, "BuscaOrigen");
            this.BuscaOrigen.BackgroundImage = null;
            this.BuscaOrigen.Font = null;
            this.BuscaOrigen.Name = "BuscaOrigen";
            this.toolTip4.SetToolTip(this.BuscaOrigen, resources.GetString("BuscaOrigen.ToolTip"));
            this.toolTip1.SetToolTip(this.BuscaOrigen, resources.GetString("BuscaOrigen.ToolTip1"));
            this.toolTip3.SetToolTip(this.BuscaOrigen, resources.GetString("BuscaOrigen.ToolTip2"));
            this.toolTip2.SetToolTip(this.BuscaOrigen, resources.GetString("BuscaOrigen.ToolTip3"));
            this.BuscaOrigen.UseVisualStyleBackColor = true;
            this.BuscaOrigen.Click += new System.EventHandler(this.BuscaOrigen_Click);
            // 
            // RutaSalida
            // 
            this.RutaSalida.AccessibleDescription = null;
            this.RutaSalida.AccessibleName = null;
            this.RutaSalida.AllowDrop = true;
            resources.ApplyResources(this.RutaSalida, "RutaSalida");
            this.RutaSalida.BackgroundImage = null;
            this.RutaSalida.Font = null;
            this.RutaSalida.Name = "RutaSalida";
            this.toolTip1.SetToolTip(this.RutaSalida, resources.GetString("RutaSalida.ToolTip"));
            this.toolTip4.SetToolTip(this.RutaSalida, resources.GetString("RutaSalida.ToolTip1"));
            this.toolTip2.SetToolTip(this.RutaSalida, resources.GetString("RutaSalida.ToolTip2"));
            this.toolTip3.SetToolTip(this.RutaSalida, resources.GetString("RutaSalida.ToolTip3"));
            this.RutaSalida.TextChanged += new System.EventHandler(this.RutaSalida_TextChanged);
            // 
            // RutaOrigen
            // 
            this.RutaOrigen.AccessibleDescription = null;
            this.RutaOrigen.AccessibleName = null;
            this.RutaOrigen.AllowDrop = true;
            resources.ApplyResources(this.RutaOrigen, "RutaOrigen");
            this.RutaOrigen.BackColor = System.Drawing.SystemColors.Window;
            this.RutaOrigen.BackgroundImage = null;
            this.RutaOrigen.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.RutaOrigen.Font = null;
            this.RutaOrigen.Name = "RutaOrigen";
            this.RutaOrigen.ReadOnly = true;
            this.RutaOrigen.TabStop = false;
            this.toolTip1.SetToolTip(this.RutaOrigen, resources.GetString("RutaOrigen.ToolTip"));
            this.toolTip4.SetToolTip(this.RutaOrigen, resources.GetString("RutaOrigen.ToolTip1"));
            this.toolTip2.SetToolTip(this.RutaOrigen, resources.GetString("RutaOrigen.ToolTip2"));
            this.toolTip3.SetToolTip(this.RutaOrigen, resources.GetString("RutaOrigen.ToolTip3"));
            this.RutaOrigen.DragDrop += new System.Windows.Forms.DragEventHandler(this.RutaOrigen_DragDrop);
            this.RutaOrigen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RutaOrigen_MouseDown);
            this.RutaOrigen.DragEnter += new System.Windows.Forms.DragEventHandler(this.RutaOrigen_DragEnter);
            // 
            // Salida
            // 
            this.Salida.AccessibleDescription = null;
            this.Salida.AccessibleName = null;
            resources.ApplyResources(this.Salida, "Salida");
            this.Salida.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.Salida.Name = "Salida";
            this.toolTip3.SetToolTip(this.Salida, resources.GetString("Salida.ToolTip"));
            this.toolTip1.SetToolTip(this.Salida, resources.GetString("Salida.ToolTip1"));
            this.toolTip4.SetToolTip(this.Salida, resources.GetString("Salida.ToolTip2"));
            this.toolTip2.SetToolTip(this.Salida, resources.GetString("Salida.ToolTip3"));
            // 
            // Entrada
            // 
            this.Entrada.AccessibleDescription = null;
            this.Entrada.AccessibleName = null;
            resources.ApplyResources(this.Entrada, "Entrada");
            this.Entrada.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.Entrada.Name = "Entrada";
            this.toolTip3.SetToolTip(this.Entrada, resources.GetString("Entrada.ToolTip"));
            this.toolTip1.SetToolTip(this.Entrada, resources.GetString("Entrada.ToolTip1"));
            this.toolTip4.SetToolTip(this.Entrada, resources.GetString("Entrada.ToolTip2"));
            this.toolTip2.SetToolTip(this.Entrada, resources.GetString("Entrada.ToolTip3"));
            // 
            // Menus
            // 
            this.Menus.AccessibleDescription = null;
            this.Menus.AccessibleName = null;
            resources.ApplyResources(this.Menus, "Menus");
            this.Menus.BackgroundImage = null;
            this.Menus.Font = null;
            this.Menus.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Menus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Archivo,
            this.Menu_Opciones,
            this.Menu_About});
            this.Menus.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.Menus.Name = "Menus";
            this.toolTip4.SetToolTip(this.Menus, resources.GetString("Menus.ToolTip"));
            this.toolTip2.SetToolTip(this.Menus, resources.GetString("Menus.ToolTip1"));
            this.toolTip1.SetToolTip(this.Menus, resources.GetString("Menus.ToolTip2"));
            this.toolTip3.SetToolTip(this.Menus, resources.GetString("Menus.ToolTip3"));
            // 
            // Barra_Estados
            // 
            this.Barra_Estados.AccessibleDescription = null;
            this.Barra_Estados.AccessibleName = null;
            resources.ApplyResources(this.Barra_Estados, "Barra_Estados");
            this.Barra_Estados.BackgroundImage = null;
            this.Barra_Estados.CanOverflow = false;
            this.Barra_Estados.Font = null;
            this.Barra_Estados.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Barra_Estados.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BarraProgreso,
            this.Separador2,
            this.Estado_Progreso,
            this.Abortar,
            this.Separador3});
            this.Barra_Estados.Name = "Barra_Estados";
            this.Barra_Estados.Stretch = true;
            this.toolTip4.SetToolTip(this.Barra_Estados, resources.GetString("Barra_Estados.ToolTip"));
            this.toolTip2.SetToolTip(this.Barra_Estados, resources.GetString("Barra_Estados.ToolTip1"));
            this.toolTip1.SetToolTip(this.Barra_Estados, resources.GetString("Barra_Estados.ToolTip2"));
            this.toolTip3.SetToolTip(this.Barra_Estados, resources.GetString("Barra_Estados.ToolTip3"));
            // 
            // BarraProgreso
            // 
            this.BarraProgreso.AccessibleDescription = null;
            this.BarraProgreso.AccessibleName = null;
            resources.ApplyResources(this.BarraProgreso, "BarraProgreso");
            this.BarraProgreso.Margin = new System.Windows.Forms.Padding(5, 2, 1, 1);
            this.BarraProgreso.MarqueeAnimationSpeed = 500;
            this.BarraProgreso.Name = "BarraProgreso";
            // 
            // Separador2
            // 
            this.Separador2.AccessibleDescription = null;
            this.Separador2.AccessibleName = null;
            resources.ApplyResources(this.Separador2, "Separador2");
            this.Separador2.Name = "Separador2";
            // 
            // Separador3
            // 
            this.Separador3.AccessibleDescription = null;
            this.Separador3.AccessibleName = null;
            resources.ApplyResources(this.Separador3, "Separador3");
            this.Separador3.Name = "Separador3";
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 300;
            this.toolTip2.AutoPopDelay = 15000;
            this.toolTip2.InitialDelay = 300;
            this.toolTip2.ReshowDelay = 60;
            this.toolTip2.ShowAlways = true;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip2.ToolTipTitle = "Información:";
            // 
            // toolTip3
            // 
            this.toolTip3.AutomaticDelay = 300;
            this.toolTip3.AutoPopDelay = 15000;
            this.toolTip3.InitialDelay = 300;
            this.toolTip3.ReshowDelay = 60;
            this.toolTip3.ShowAlways = true;
            this.toolTip3.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip3.ToolTipTitle = "Información:";
            // 
            // toolTip4
            // 
            this.toolTip4.AutomaticDelay = 300;
            this.toolTip4.AutoPopDelay = 15000;
            this.toolTip4.InitialDelay = 300;
            this.toolTip4.ReshowDelay = 60;
            this.toolTip4.ShowAlways = true;
            this.toolTip4.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip4.ToolTipTitle = "Información:";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "srt";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // WK_FFMPEG
            // 
            this.WK_FFMPEG.WorkerReportsProgress = true;
            this.WK_FFMPEG.WorkerSupportsCancellation = true;
            this.WK_FFMPEG.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WK_FFMPEG_DoWork);
            this.WK_FFMPEG.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WK_FFMPEG_RunWorkerCompleted);
            // 
            // WK_Inicializar
            // 
            this.WK_Inicializar.WorkerReportsProgress = true;
            this.WK_Inicializar.WorkerSupportsCancellation = true;
            this.WK_Inicializar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WK_Inicializar_DoWork);
            this.WK_Inicializar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WK_Inicializar_RunWorkerCompleted);
            // 
            // ProcessFFMPEG
            // 
            this.ProcessFFMPEG.StartInfo.CreateNoWindow = true;
            this.ProcessFFMPEG.StartInfo.Domain = "";
            this.ProcessFFMPEG.StartInfo.LoadUserProfile = false;
            this.ProcessFFMPEG.StartInfo.Password = null;
            this.ProcessFFMPEG.StartInfo.RedirectStandardOutput = true;
            this.ProcessFFMPEG.StartInfo.StandardErrorEncoding = null;
            this.ProcessFFMPEG.StartInfo.StandardOutputEncoding = null;
            this.ProcessFFMPEG.StartInfo.UserName = "";
            this.ProcessFFMPEG.StartInfo.UseShellExecute = false;
            this.ProcessFFMPEG.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessFFMPEG.SynchronizingObject = this;
            // 
            // ProcessInicializar
            // 
            this.ProcessInicializar.StartInfo.Arguments = "-n Temp.sas";
            this.ProcessInicializar.StartInfo.CreateNoWindow = true;
            this.ProcessInicializar.StartInfo.Domain = "";
            this.ProcessInicializar.StartInfo.LoadUserProfile = false;
            this.ProcessInicializar.StartInfo.Password = null;
            this.ProcessInicializar.StartInfo.RedirectStandardOutput = true;
            this.ProcessInicializar.StartInfo.StandardErrorEncoding = null;
            this.ProcessInicializar.StartInfo.StandardOutputEncoding = null;
            this.ProcessInicializar.StartInfo.UserName = "";
            this.ProcessInicializar.StartInfo.UseShellExecute = false;
            this.ProcessInicializar.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessInicializar.SynchronizingObject = this;
            // 
            // ProcessLinkar
            // 
            this.ProcessLinkar.StartInfo.Arguments = "-i 2 -t RIFF -C11 -r WAV16k.wav Temp.sas";
            this.ProcessLinkar.StartInfo.CreateNoWindow = true;
            this.ProcessLinkar.StartInfo.Domain = "";
            this.ProcessLinkar.StartInfo.LoadUserProfile = false;
            this.ProcessLinkar.StartInfo.Password = null;
            this.ProcessLinkar.StartInfo.RedirectStandardOutput = true;
            this.ProcessLinkar.StartInfo.StandardErrorEncoding = null;
            this.ProcessLinkar.StartInfo.StandardOutputEncoding = null;
            this.ProcessLinkar.StartInfo.UserName = "";
            this.ProcessLinkar.StartInfo.UseShellExecute = false;
            this.ProcessLinkar.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessLinkar.SynchronizingObject = this;
            // 
            // WK_Energy
            // 
            this.WK_Energy.WorkerReportsProgress = true;
            this.WK_Energy.WorkerSupportsCancellation = true;
            this.WK_Energy.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WK_Energy_DoWork);
            this.WK_Energy.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WK_Energy_RunWorkerCompleted);
            // 
            // WK_pperiod
            // 
            this.WK_pperiod.WorkerReportsProgress = true;
            this.WK_pperiod.WorkerSupportsCancellation = true;
            this.WK_pperiod.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WK_pperiod_DoWork);
            this.WK_pperiod.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WK_pperiod_RunWorkerCompleted);
            // 
            // ProcessEnergy
            // 
            this.ProcessEnergy.StartInfo.Arguments = "-i 1 Temp.sas";
            this.ProcessEnergy.StartInfo.CreateNoWindow = true;
            this.ProcessEnergy.StartInfo.Domain = "";
            this.ProcessEnergy.StartInfo.LoadUserProfile = false;
            this.ProcessEnergy.StartInfo.Password = null;
            this.ProcessEnergy.StartInfo.StandardErrorEncoding = null;
            this.ProcessEnergy.StartInfo.StandardOutputEncoding = null;
            this.ProcessEnergy.StartInfo.UserName = "";
            this.ProcessEnergy.StartInfo.UseShellExecute = false;
            this.ProcessEnergy.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessEnergy.SynchronizingObject = this;
            // 
            // ProcessExportaEnergy
            // 
            this.ProcessExportaEnergy.StartInfo.Arguments = "-i 16.01 -o energy.txt Temp.sas";
            this.ProcessExportaEnergy.StartInfo.CreateNoWindow = true;
            this.ProcessExportaEnergy.StartInfo.Domain = "";
            this.ProcessExportaEnergy.StartInfo.LoadUserProfile = false;
            this.ProcessExportaEnergy.StartInfo.Password = null;
            this.ProcessExportaEnergy.StartInfo.StandardErrorEncoding = null;
            this.ProcessExportaEnergy.StartInfo.StandardOutputEncoding = null;
            this.ProcessExportaEnergy.StartInfo.UserName = "";
            this.ProcessExportaEnergy.StartInfo.UseShellExecute = false;
            this.ProcessExportaEnergy.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessExportaEnergy.SynchronizingObject = this;
            // 
            // Processpperiod
            // 
            this.Processpperiod.StartInfo.Arguments = "-g 0.25 -i 1 Temp2.sas";
            this.Processpperiod.StartInfo.CreateNoWindow = true;
            this.Processpperiod.StartInfo.Domain = "";
            this.Processpperiod.StartInfo.LoadUserProfile = false;
            this.Processpperiod.StartInfo.Password = null;
            this.Processpperiod.StartInfo.StandardErrorEncoding = null;
            this.Processpperiod.StartInfo.StandardOutputEncoding = null;
            this.Processpperiod.StartInfo.UserName = "";
            this.Processpperiod.StartInfo.UseShellExecute = false;
            this.Processpperiod.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.Processpperiod.SynchronizingObject = this;
            // 
            // ProcessExportapperiod
            // 
            this.ProcessExportapperiod.StartInfo.Arguments = "-i 3.01 -T -c -t ASCII -o pperiod.txt Temp2.sas";
            this.ProcessExportapperiod.StartInfo.CreateNoWindow = true;
            this.ProcessExportapperiod.StartInfo.Domain = "";
            this.ProcessExportapperiod.StartInfo.LoadUserProfile = false;
            this.ProcessExportapperiod.StartInfo.Password = null;
            this.ProcessExportapperiod.StartInfo.StandardErrorEncoding = null;
            this.ProcessExportapperiod.StartInfo.StandardOutputEncoding = null;
            this.ProcessExportapperiod.StartInfo.UserName = "";
            this.ProcessExportapperiod.StartInfo.UseShellExecute = false;
            this.ProcessExportapperiod.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessExportapperiod.SynchronizingObject = this;
            // 
            // WK_Noisi
            // 
            this.WK_Noisi.WorkerReportsProgress = true;
            this.WK_Noisi.WorkerSupportsCancellation = true;
            this.WK_Noisi.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WK_Noisi_DoWork);
            this.WK_Noisi.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WK_Noisi_RunWorkerCompleted);
            // 
            // WK_Epoch
            // 
            this.WK_Epoch.WorkerReportsProgress = true;
            this.WK_Epoch.WorkerSupportsCancellation = true;
            this.WK_Epoch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WK_Epoch_DoWork);
            this.WK_Epoch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WK_Epoch_RunWorkerCompleted);
            // 
            // ProcessNoisi
            // 
            this.ProcessNoisi.StartInfo.Arguments = "-i 1 -w 0.1 -e Temp3.sas";
            this.ProcessNoisi.StartInfo.CreateNoWindow = true;
            this.ProcessNoisi.StartInfo.Domain = "";
            this.ProcessNoisi.StartInfo.LoadUserProfile = false;
            this.ProcessNoisi.StartInfo.Password = null;
            this.ProcessNoisi.StartInfo.StandardErrorEncoding = null;
            this.ProcessNoisi.StartInfo.StandardOutputEncoding = null;
            this.ProcessNoisi.StartInfo.UserName = "";
            this.ProcessNoisi.StartInfo.UseShellExecute = false;
            this.ProcessNoisi.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessNoisi.SynchronizingObject = this;
            // 
            // ProcessExportaNoisi
            // 
            this.ProcessExportaNoisi.StartInfo.Arguments = "-i 16.01 -o noisi.txt Temp3.sas";
            this.ProcessExportaNoisi.StartInfo.CreateNoWindow = true;
            this.ProcessExportaNoisi.StartInfo.Domain = "";
            this.ProcessExportaNoisi.StartInfo.LoadUserProfile = false;
            this.ProcessExportaNoisi.StartInfo.Password = null;
            this.ProcessExportaNoisi.StartInfo.StandardErrorEncoding = null;
            this.ProcessExportaNoisi.StartInfo.StandardOutputEncoding = null;
            this.ProcessExportaNoisi.StartInfo.UserName = "";
            this.ProcessExportaNoisi.StartInfo.UseShellExecute = false;
            this.ProcessExportaNoisi.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessExportaNoisi.SynchronizingObject = this;
            // 
            // ProcessEpoch
            // 
            this.ProcessEpoch.StartInfo.Arguments = "-i 1 Temp4.sas";
            this.ProcessEpoch.StartInfo.CreateNoWindow = true;
            this.ProcessEpoch.StartInfo.Domain = "";
            this.ProcessEpoch.StartInfo.LoadUserProfile = false;
            this.ProcessEpoch.StartInfo.Password = null;
            this.ProcessEpoch.StartInfo.StandardErrorEncoding = null;
            this.ProcessEpoch.StartInfo.StandardOutputEncoding = null;
            this.ProcessEpoch.StartInfo.UserName = "";
            this.ProcessEpoch.StartInfo.UseShellExecute = false;
            this.ProcessEpoch.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessEpoch.SynchronizingObject = this;
            // 
            // ProcessExportaEpoch
            // 
            this.ProcessExportaEpoch.StartInfo.Arguments = "-i 3.01 -T -c -t ASCII -o epoch.txt Temp4.sas";
            this.ProcessExportaEpoch.StartInfo.CreateNoWindow = true;
            this.ProcessExportaEpoch.StartInfo.Domain = "";
            this.ProcessExportaEpoch.StartInfo.LoadUserProfile = false;
            this.ProcessExportaEpoch.StartInfo.Password = null;
            this.ProcessExportaEpoch.StartInfo.StandardErrorEncoding = null;
            this.ProcessExportaEpoch.StartInfo.StandardOutputEncoding = null;
            this.ProcessExportaEpoch.StartInfo.UserName = "";
            this.ProcessExportaEpoch.StartInfo.UseShellExecute = false;
            this.ProcessExportaEpoch.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            this.ProcessExportaEpoch.SynchronizingObject = this;
            // 
            // WK_SAS
            // 
            this.WK_SAS.WorkerReportsProgress = true;
            this.WK_SAS.WorkerSupportsCancellation = true;
            this.WK_SAS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WK_SAS_DoWork);
            this.WK_SAS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WK_SAS_RunWorkerCompleted);
            // 
            // Barra_Archivo
            // 
            this.Barra_Archivo.AccessibleDescription = null;
            this.Barra_Archivo.AccessibleName = null;
            resources.ApplyResources(this.Barra_Archivo, "Barra_Archivo");
            this.Barra_Archivo.BackgroundImage = null;
            this.Barra_Archivo.Name = "Barra_Archivo";
            this.Barra_Archivo.ShortcutKeyDisplayString = null;
            // 
            // Barra_Archivo_Entrada
            // 
            this.Barra_Archivo_Entrada.AccessibleDescription = null;
            this.Barra_Archivo_Entrada.AccessibleName = null;
            resources.ApplyResources(this.Barra_Archivo_Entrada, "Barra_Archivo_Entrada");
            this.Barra_Archivo_Entrada.BackgroundImage = null;
            this.Barra_Archivo_Entrada.Name = "Barra_Archivo_Entrada";
            this.Barra_Archivo_Entrada.ShortcutKeyDisplayString = null;
            // 
            // Barra_Archivo_Salida
            // 
            this.Barra_Archivo_Salida.AccessibleDescription = null;
            this.Barra_Archivo_Salida.AccessibleName = null;
            resources.ApplyResources(this.Barra_Archivo_Salida, "Barra_Archivo_Salida");
            this.Barra_Archivo_Salida.BackgroundImage = null;
            this.Barra_Archivo_Salida.Name = "Barra_Archivo_Salida";
            this.Barra_Archivo_Salida.ShortcutKeyDisplayString = null;
            // 
            // Barra_Archivo_Salir
            // 
            this.Barra_Archivo_Salir.AccessibleDescription = null;
            this.Barra_Archivo_Salir.AccessibleName = null;
            resources.ApplyResources(this.Barra_Archivo_Salir, "Barra_Archivo_Salir");
            this.Barra_Archivo_Salir.BackgroundImage = null;
            this.Barra_Archivo_Salir.Name = "Barra_Archivo_Salir";
            this.Barra_Archivo_Salir.ShortcutKeyDisplayString = null;
            // 
            // opcionesToolStripMenuItem
            // 
            this.opcionesToolStripMenuItem.AccessibleDescription = null;
            this.opcionesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.opcionesToolStripMenuItem, "opcionesToolStripMenuItem");
            this.opcionesToolStripMenuItem.BackgroundImage = null;
            this.opcionesToolStripMenuItem.Name = "opcionesToolStripMenuItem";
            this.opcionesToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // idiomaToolStripMenuItem
            // 
            this.idiomaToolStripMenuItem.AccessibleDescription = null;
            this.idiomaToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.idiomaToolStripMenuItem, "idiomaToolStripMenuItem");
            this.idiomaToolStripMenuItem.BackgroundImage = null;
            this.idiomaToolStripMenuItem.Name = "idiomaToolStripMenuItem";
            this.idiomaToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // esToolStripMenuItem
            // 
            this.esToolStripMenuItem.AccessibleDescription = null;
            this.esToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.esToolStripMenuItem, "esToolStripMenuItem");
            this.esToolStripMenuItem.BackgroundImage = null;
            this.esToolStripMenuItem.Name = "esToolStripMenuItem";
            this.esToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.AccessibleDescription = null;
            this.englishToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.BackgroundImage = null;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // acercaDelAutorToolStripMenuItem1
            // 
            this.acercaDelAutorToolStripMenuItem1.AccessibleDescription = null;
            this.acercaDelAutorToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.acercaDelAutorToolStripMenuItem1, "acercaDelAutorToolStripMenuItem1");
            this.acercaDelAutorToolStripMenuItem1.BackgroundImage = null;
            this.acercaDelAutorToolStripMenuItem1.Name = "acercaDelAutorToolStripMenuItem1";
            this.acercaDelAutorToolStripMenuItem1.ShortcutKeyDisplayString = null;
            // 
            // Estado_Progreso
            // 
            this.Estado_Progreso.AccessibleDescription = null;
            this.Estado_Progreso.AccessibleName = null;
            resources.ApplyResources(this.Estado_Progreso, "Estado_Progreso");
            this.Estado_Progreso.BackgroundImage = null;
            this.Estado_Progreso.Name = "Estado_Progreso";
            // 
            // Abortar
            // 
            this.Abortar.AccessibleDescription = null;
            this.Abortar.AccessibleName = null;
            this.Abortar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.Abortar, "Abortar");
            this.Abortar.AutoToolTip = false;
            this.Abortar.BackColor = System.Drawing.Color.Gold;
            this.Abortar.BackgroundImage = null;
            this.Abortar.Name = "Abortar";
            this.Abortar.Click += new System.EventHandler(this.Abortar_Click);
            // 
            // Menu_Archivo
            // 
            this.Menu_Archivo.AccessibleDescription = null;
            this.Menu_Archivo.AccessibleName = null;
            resources.ApplyResources(this.Menu_Archivo, "Menu_Archivo");
            this.Menu_Archivo.AutoToolTip = false;
            this.Menu_Archivo.BackgroundImage = null;
            this.Menu_Archivo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Archivo_Entrada,
            this.recientesToolStripMenuItem,
            this.toolStripSeparator3,
            this.Archivo_Salida,
            this.Separador1,
            this.procesadoPorLotesToolStripMenuItem,
            this.toolStripSeparator2,
            this.Archivo_Exit});
            this.Menu_Archivo.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.Menu_Archivo.Name = "Menu_Archivo";
            this.Menu_Archivo.ShowDropDownArrow = false;
            // 
            // Archivo_Entrada
            // 
            this.Archivo_Entrada.AccessibleDescription = null;
            this.Archivo_Entrada.AccessibleName = null;
            resources.ApplyResources(this.Archivo_Entrada, "Archivo_Entrada");
            this.Archivo_Entrada.BackgroundImage = null;
            this.Archivo_Entrada.Name = "Archivo_Entrada";
            this.Archivo_Entrada.ShortcutKeyDisplayString = null;
            this.Archivo_Entrada.Click += new System.EventHandler(this.Archivo_Entrada_Click);
            // 
            // recientesToolStripMenuItem
            // 
            this.recientesToolStripMenuItem.AccessibleDescription = null;
            this.recientesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.recientesToolStripMenuItem, "recientesToolStripMenuItem");
            this.recientesToolStripMenuItem.BackgroundImage = null;
            this.recientesToolStripMenuItem.Name = "recientesToolStripMenuItem";
            this.recientesToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // Archivo_Salida
            // 
            this.Archivo_Salida.AccessibleDescription = null;
            this.Archivo_Salida.AccessibleName = null;
            resources.ApplyResources(this.Archivo_Salida, "Archivo_Salida");
            this.Archivo_Salida.BackgroundImage = null;
            this.Archivo_Salida.Name = "Archivo_Salida";
            this.Archivo_Salida.ShortcutKeyDisplayString = null;
            this.Archivo_Salida.Click += new System.EventHandler(this.Archivo_Salida_Click);
            // 
            // Separador1
            // 
            this.Separador1.AccessibleDescription = null;
            this.Separador1.AccessibleName = null;
            resources.ApplyResources(this.Separador1, "Separador1");
            this.Separador1.Name = "Separador1";
            // 
            // procesadoPorLotesToolStripMenuItem
            // 
            this.procesadoPorLotesToolStripMenuItem.AccessibleDescription = null;
            this.procesadoPorLotesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.procesadoPorLotesToolStripMenuItem, "procesadoPorLotesToolStripMenuItem");
            this.procesadoPorLotesToolStripMenuItem.BackgroundImage = null;
            this.procesadoPorLotesToolStripMenuItem.Name = "procesadoPorLotesToolStripMenuItem";
            this.procesadoPorLotesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.procesadoPorLotesToolStripMenuItem.Click += new System.EventHandler(this.procesadoPorLotesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // Archivo_Exit
            // 
            this.Archivo_Exit.AccessibleDescription = null;
            this.Archivo_Exit.AccessibleName = null;
            resources.ApplyResources(this.Archivo_Exit, "Archivo_Exit");
            this.Archivo_Exit.BackgroundImage = null;
            this.Archivo_Exit.Name = "Archivo_Exit";
            this.Archivo_Exit.ShortcutKeyDisplayString = null;
            this.Archivo_Exit.Click += new System.EventHandler(this.Archivo_Exit_Click);
            // 
            // Menu_Opciones
            // 
            this.Menu_Opciones.AccessibleDescription = null;
            this.Menu_Opciones.AccessibleName = null;
            resources.ApplyResources(this.Menu_Opciones, "Menu_Opciones");
            this.Menu_Opciones.AutoToolTip = false;
            this.Menu_Opciones.BackgroundImage = null;
            this.Menu_Opciones.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Idioma,
            this.toolStripSeparator1,
            this.opcionesBásicasToolStripMenuItem,
            this.opcionesAvanzadasToolStripMenuItem});
            this.Menu_Opciones.Name = "Menu_Opciones";
            this.Menu_Opciones.ShowDropDownArrow = false;
            // 
            // Idioma
            // 
            this.Idioma.AccessibleDescription = null;
            this.Idioma.AccessibleName = null;
            resources.ApplyResources(this.Idioma, "Idioma");
            this.Idioma.BackgroundImage = null;
            this.Idioma.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Idioma_SP,
            this.Idioma_EN});
            this.Idioma.Name = "Idioma";
            this.Idioma.ShortcutKeyDisplayString = null;
            // 
            // Idioma_SP
            // 
            this.Idioma_SP.AccessibleDescription = null;
            this.Idioma_SP.AccessibleName = null;
            resources.ApplyResources(this.Idioma_SP, "Idioma_SP");
            this.Idioma_SP.BackgroundImage = null;
            this.Idioma_SP.Name = "Idioma_SP";
            this.Idioma_SP.ShortcutKeyDisplayString = null;
            this.Idioma_SP.Click += new System.EventHandler(this.Idioma_SP_Click);
            // 
            // Idioma_EN
            // 
            this.Idioma_EN.AccessibleDescription = null;
            this.Idioma_EN.AccessibleName = null;
            resources.ApplyResources(this.Idioma_EN, "Idioma_EN");
            this.Idioma_EN.BackgroundImage = null;
            this.Idioma_EN.Name = "Idioma_EN";
            this.Idioma_EN.ShortcutKeyDisplayString = null;
            this.Idioma_EN.Click += new System.EventHandler(this.Idioma_EN_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // opcionesBásicasToolStripMenuItem
            // 
            this.opcionesBásicasToolStripMenuItem.AccessibleDescription = null;
            this.opcionesBásicasToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.opcionesBásicasToolStripMenuItem, "opcionesBásicasToolStripMenuItem");
            this.opcionesBásicasToolStripMenuItem.BackgroundImage = null;
            this.opcionesBásicasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.audioEn51ToolStripMenuItem,
            this.usar2ªPistaDelAudioToolStripMenuItem});
            this.opcionesBásicasToolStripMenuItem.Name = "opcionesBásicasToolStripMenuItem";
            this.opcionesBásicasToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // audioEn51ToolStripMenuItem
            // 
            this.audioEn51ToolStripMenuItem.AccessibleDescription = null;
            this.audioEn51ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.audioEn51ToolStripMenuItem, "audioEn51ToolStripMenuItem");
            this.audioEn51ToolStripMenuItem.BackgroundImage = null;
            this.audioEn51ToolStripMenuItem.Name = "audioEn51ToolStripMenuItem";
            this.audioEn51ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.audioEn51ToolStripMenuItem.Click += new System.EventHandler(this.audioEn51ToolStripMenuItem_Click);
            // 
            // usar2ªPistaDelAudioToolStripMenuItem
            // 
            this.usar2ªPistaDelAudioToolStripMenuItem.AccessibleDescription = null;
            this.usar2ªPistaDelAudioToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.usar2ªPistaDelAudioToolStripMenuItem, "usar2ªPistaDelAudioToolStripMenuItem");
            this.usar2ªPistaDelAudioToolStripMenuItem.BackgroundImage = null;
            this.usar2ªPistaDelAudioToolStripMenuItem.Name = "usar2ªPistaDelAudioToolStripMenuItem";
            this.usar2ªPistaDelAudioToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.usar2ªPistaDelAudioToolStripMenuItem.Click += new System.EventHandler(this.usar2ªPistaDelAudioToolStripMenuItem_Click);
            // 
            // opcionesAvanzadasToolStripMenuItem
            // 
            this.opcionesAvanzadasToolStripMenuItem.AccessibleDescription = null;
            this.opcionesAvanzadasToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.opcionesAvanzadasToolStripMenuItem, "opcionesAvanzadasToolStripMenuItem");
            this.opcionesAvanzadasToolStripMenuItem.BackgroundImage = null;
            this.opcionesAvanzadasToolStripMenuItem.Name = "opcionesAvanzadasToolStripMenuItem";
            this.opcionesAvanzadasToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.opcionesAvanzadasToolStripMenuItem.Click += new System.EventHandler(this.opcionesAvanzadasToolStripMenuItem_Click);
            // 
            // Menu_About
            // 
            this.Menu_About.AccessibleDescription = null;
            this.Menu_About.AccessibleName = null;
            resources.ApplyResources(this.Menu_About, "Menu_About");
            this.Menu_About.AutoToolTip = false;
            this.Menu_About.BackgroundImage = null;
            this.Menu_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Menu_About.Name = "Menu_About";
            this.Menu_About.ShowDropDownArrow = false;
            this.Menu_About.Click += new System.EventHandler(this.Menu_About_Click);
            // 
            // SAS
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.Barra_Estados);
            this.Controls.Add(this.Menus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Procesado);
            this.Controls.Add(this.BuscaSalida);
            this.Controls.Add(this.BuscaOrigen);
            this.Controls.Add(this.RutaSalida);
            this.Controls.Add(this.RutaOrigen);
            this.Controls.Add(this.Salida);
            this.Controls.Add(this.Entrada);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SAS";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.toolTip2.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTip3.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip2"));
            this.toolTip4.SetToolTip(this, resources.GetString("$this.ToolTip3"));
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Load += new System.EventHandler(this.SAS_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SAS_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Silen_Min_Limit)).EndInit();
            this.Menus.ResumeLayout(false);
            this.Menus.PerformLayout();
            this.Barra_Estados.ResumeLayout(false);
            this.Barra_Estados.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
