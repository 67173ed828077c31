using System;
using System.Windows.Forms;
using SAS.Idioma;
using SAS.Herramientas;
using System.Xml.XPath;

namespace SAS
{
    /// <summary>
    /// Entry point; starts the main window on an STA thread as Windows Forms requires.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SAS());

        }
    }
}
