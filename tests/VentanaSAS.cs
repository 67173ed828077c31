using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SAS.Properties;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace SAS.Tests
{
    /// <summary>
    /// Runs the real SAS window on one UI thread with its own message loop, as Program.Main does,
    /// so that a test can click its controls, read them and answer its message boxes and dialogs.
    /// </summary>
    internal sealed class VentanaSAS : IDisposable
    {
        private static readonly Control Hilo_UI = ArrancaHiloUI();
        public readonly SAS Form;

        /// <summary>Starts the window; SAS.ini from an earlier test is removed unless Conserva_Ini.</summary>
        public VentanaSAS(string Idioma, bool Conserva_Ini = false)
        {
            if (!Conserva_Ini) { File.Delete(Path.Combine(Carpeta, "SAS.ini")); }
            Settings.Default.Idioma_actual = Idioma;
            Settings.Default.Duracion_Splash_Screen = 2000;
            Form = UI(() => { SAS f = new SAS(); f.Show(); return f; });
        }

        private static Control ArrancaHiloUI()
        {
            Control Marshal = null;
            ManualResetEvent Listo = new ManualResetEvent(false);
            Thread Hilo = new Thread(() =>
            {
                Marshal = new Control();
                Marshal.CreateControl();
                Listo.Set();
                Application.Run(new ApplicationContext());
            });
            Hilo.IsBackground = true;
            Hilo.SetApartmentState(ApartmentState.STA);
            Hilo.Start();
            Listo.WaitOne();
            return Marshal;
        }

        public static string Carpeta { get { return Application.StartupPath; } }

        public T UI<T>(Func<T> f) { return (T)Hilo_UI.Invoke(f); }
        public void UI(Action a) { Hilo_UI.Invoke(a); }

        /// <summary>A private field of the window, read on the UI thread.</summary>
        public T Campo<T>(string Nombre)
        {
            FieldInfo f = typeof(SAS).GetField(Nombre, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return UI(() => (T)f.GetValue(Form));
        }

        /// <summary>Clicks a button or menu item of the window without waiting, since it may open a modal box.</summary>
        public void Pulsa(string Nombre)
        {
            object c = Campo<object>(Nombre);
            Hilo_UI.BeginInvoke((Action)(() =>
            {
                if (c is ToolStripItem) { ((ToolStripItem)c).PerformClick(); } else { ((Button)c).PerformClick(); }
            }));
        }

        /// <summary>Drops one file on the input box, as RutaOrigen's DragDrop event does.</summary>
        public void Suelta(string Archivo)
        {
            MethodInfo m = typeof(SAS).GetMethod("RutaOrigen_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
            DataObject Datos = new DataObject(DataFormats.FileDrop, new[] { Archivo });
            UI(() => m.Invoke(Form, new object[] { Form.RutaOrigen, new DragEventArgs(Datos, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link) }));
        }

        /// <summary>Waits until the condition, evaluated on the UI thread, holds.</summary>
        public void EsperaQue(Func<bool> Condicion, int Segundos = 60)
        {
            DateTime Limite = DateTime.Now.AddSeconds(Segundos);
            while (!UI(Condicion))
            {
                if (DateTime.Now > Limite) { throw new TimeoutException("La condición no se cumplió"); }
                Thread.Sleep(100);
            }
        }

        /// <summary>Waits until a run has ended and the window is idle again.</summary>
        public void EsperaInactiva()
        {
            EsperaQue(() => Form.Procesado.Enabled && !Form.Iniciado_Procesado_Completo);
        }

        /// <summary>Waits for an open form of type T, other than the main window, that fits the condition.</summary>
        public T Espera<T>(Func<T, bool> Condicion = null, int Segundos = 30) where T : Form
        {
            DateTime Limite = DateTime.Now.AddSeconds(Segundos);
            while (DateTime.Now < Limite)
            {
                T f = UI(() => Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(x => x != Form && x.Visible && (Condicion == null || Condicion(x))));
                if (f != null) { return f; }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No se abrió " + typeof(T).Name);
        }

        /// <summary>Waits for the open or save dialog, types the names into its file name box and presses its button.</summary>
        public void Dialogo(string Nombres, string Boton)
        {
            Form d = Espera<Form>(x => x.GetType().Name == "DialogForm");
            Button b = UI(() =>
            {
                d.Controls.OfType<ComboBox>().First(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle != ComboBoxStyle.DropDownList).Text = Nombres;
                return d.Controls.OfType<Button>().First(x => x.Text == Boton);
            });
            Hilo_UI.BeginInvoke((Action)(() => b.PerformClick()));
        }

        /// <summary>Waits for a message box, answers it with the button whose text is given (its first by default) and returns its text once it has closed.</summary>
        public string EsperaMensaje(string Boton = null, int Segundos = 60)
        {
            DateTime Limite = DateTime.Now.AddSeconds(Segundos);
            while (DateTime.Now < Limite)
            {
                Form m = null;
                string Texto = UI(() =>
                {
                    m = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm" && x.Visible);
                    if (m == null) { return null; }
                    string t = (string)m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
                    Button b = m.Controls.OfType<Button>().First(x => Boton == null || x.Text == Boton);
                    Hilo_UI.BeginInvoke((Action)(() => b.PerformClick()));
                    return t;
                });
                // The click is handled inside the box's own message loop, and callbacks that the test
                // queues meanwhile may still run in that loop. Mono destroys the box's handle only
                // once the loop has ended, so the test waits for that before it goes on.
                if (Texto != null) { EsperaQue(() => !m.IsHandleCreated, 10); return Texto; }
                Thread.Sleep(100);
            }
            throw new TimeoutException("No apareció ningún mensaje");
        }

        public void Dispose()
        {
            UI(() => Form.Close());
        }
    }
}
