using System;
using System.Windows.Forms;

namespace ValidarEstructuraArchivosZALVINIA
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must run before the first window is created, or WinForms throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormularioValidador());
        }
    }
}
