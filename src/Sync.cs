/*
 * Starts the app as a single Windows Forms instance guarded by a named mutex. A second launch does
 * not open any forms: it opens Explorer on the folder under the last stored path and exits. The
 * first instance creates its forms into static fields that stay reachable from anywhere, then runs
 * a message loop driven by AppControl, starting with the loader form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Management;
using SyncPlus.APP;
using SyncPlus.APP.classes;
using SyncPlus.Properties;
using System.IO;
using System.Threading;
using System.Net.Http;

namespace SyncPlus {
    static class Sync {
        public static Form FormLoader;
        public static Form FormPrincipal;
        public static Form FormEntrar;
        public static Form FormConteudo;
        public static Form FormRegistro;
        public static Form FormHorario;
        public static ApplicationContext AppControl = new ApplicationContext();
        public static Boolean StatusAcesso = false;

        /// <summary>
        /// Passing true requests ownership at creation, which only a process that creates the mutex
        /// receives.
        /// </summary>
        private static Mutex singleton = new Mutex(true, "VelraZo Sync");

        [STAThread]
        private static void Main()
        {
            // A zero timeout makes WaitOne return at once; false means another process holds the
            // mutex.
            if (!singleton.WaitOne(TimeSpan.Zero, true))
            {
                try
                {
                    var lastLocation = Data.getUltimoPath();
                    if (lastLocation != null)
                    {
                        var fullpath = Path.GetFullPath(Path.Combine(lastLocation, APP.APP._Pasta));
                        Process.Start("explorer.exe", fullpath);
                    }
                    Mutex.OpenExisting("VelraZo Sync");
                }
                catch { }
                Environment.Exit(Environment.ExitCode);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FormLoader = new FormLoader();
            FormPrincipal = new FormPrincipal();
            FormEntrar = new FormEntrar();
            FormConteudo = new FormConteudo();
            FormRegistro = new FormRegistro();

            // Application.Run(AppControl) returns when the form set as AppControl.MainForm closes.
            AppControl.MainForm = FormLoader;

            Application.Run(AppControl);
        }
    }
}
