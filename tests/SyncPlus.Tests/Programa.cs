using SyncPlus.APP;
using SyncPlus.APP.classes;
using SyncPlus.Stubs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyncPlus.Tests
{
    /// <summary>
    /// Starts the program once per test run as a user does (Sync.Main on its own UI thread, in a
    /// new folder), against the stand-in server on a free port, and runs test code on that thread.
    /// Message boxes that the program opens are closed and their titles kept in Dialogos.
    /// </summary>
    static class Programa
    {
        public static string Pasta, Destino, Dados, Instalador;
        public static Servidor Servidor;
        public static Type PrimeiraTela;
        public static List<string> Dialogos = new List<string>();
        static bool iniciado;

        public static string Baixado(string destino)
        {
            return Path.Combine(Destino, APP.APP._Pasta, destino.Replace('\\', '/'));
        }

        public static void Iniciar()
        {
            if (iniciado) return;
            iniciado = true;

            Pasta = Path.Combine(Path.GetTempPath(), "syncplus-testes-" + Guid.NewGuid().ToString("N"));
            Dados = Path.Combine(Pasta, "dados");
            Destino = Path.Combine(Pasta, "destino");
            Instalador = Path.Combine(Pasta, "instalador.exe");
            Directory.CreateDirectory(Path.Combine(Dados, "conteudo", "A"));
            Directory.CreateDirectory(Path.Combine(Dados, "conteudo", "B"));
            Directory.CreateDirectory(Destino);
            File.WriteAllText(Path.Combine(Dados, "usuarios.txt"), "teste;senha1;77\n");
            File.WriteAllText(Path.Combine(Dados, "conteudo", "A", "a _ bloco 01.mp3"), "conteudo a");
            File.WriteAllText(Path.Combine(Dados, "conteudo", "B", "b _ bloco 01.mp3"), "conteudo b");
            File.WriteAllText(Instalador, "instalador");
            Directory.SetCurrentDirectory(Pasta);

            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            Servidor = new Servidor(porta, Dados, "1.0.0.0", Instalador);
            Servidor.Iniciar();
            Environment.SetEnvironmentVariable("SYNCPLUS_URL_SETUP", Servidor.Url + "sync_setup/");

            // Sync's static constructor takes the single-instance mutex: it must run on the thread
            // that then runs Main, as in the program.
            ManualResetEvent pronto = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                RuntimeHelpers.RunClassConstructor(typeof(Sync).TypeHandle);
                pronto.Set();
                typeof(Sync).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            pronto.WaitOne();

            EsperarTelaInicial();

            // A folder chosen before, so that signing in does not open the folder dialog.
            Executar(() =>
            {
                Data.AddUsuario(new Dictionary<string, string> { { "estilo", "0" }, { "usuario", "77" }, { "sessao", "-" }, { "chave", "-" }, { "dispositivo", "-" }, { "versao", "1.0.0.0" }, { "path", Destino } });
                Data.Logout();
                return Task.CompletedTask;
            });
        }

        static void EsperarTelaInicial()
        {
            EsperarAte(() => Sync.AppControl.MainForm is FormEntrar && Sync.AppControl.MainForm.Visible);
            PrimeiraTela = Sync.AppControl.MainForm.GetType();
        }

        /// <summary>Runs corpo on the program's UI thread and waits for it.</summary>
        public static void Executar(Func<Task> corpo)
        {
            Iniciar();
            TaskCompletionSource<bool> fim = new TaskCompletionSource<bool>();
            Sync.FormLoader.BeginInvoke(new Action(async () =>
            {
                try { await corpo(); fim.SetResult(true); }
                catch (Exception e) { fim.SetException(e); }
            }));
            EsperarAte(() => fim.Task.IsCompleted);
            fim.Task.GetAwaiter().GetResult();
        }

        public static void EsperarAte(Func<bool> condicao, int segundos = 30)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundos);
            while (!condicao())
            {
                foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    lock (Dialogos) Dialogos.Add(dialogo.Text);
                    dialogo.BeginInvoke(new Action(dialogo.Close));
                }
                if (DateTime.Now > limite)
                    throw new TimeoutException("condição não atingida em " + segundos + " s");
                Thread.Sleep(100);
            }
        }

        /// <summary>Signs in as the sample user and waits for the first sync of the loop.</summary>
        public static void Entrar()
        {
            Iniciar();
            if (APP.APP.StatusAcesso)
            {
                // A consulta that the loop was asked for (Play, a new sign-in) ends first.
                EsperarAte(() => !APP.APP._consultarAgora);
                return;
            }
            Executar(async () =>
            {
                FormPrincipal._viewStatus.Text = "";
                await Auth.Login("teste", "senha1");
            });
            EsperarAte(() => FormPrincipal._viewStatus.Text == "Arquivos atualizados" && !APP.APP._consultarAgora);
        }

        public static void Sair()
        {
            Iniciar();
            if (APP.APP.StatusAcesso)
                Executar(() => Auth.Logout());
        }

        public static T Controle<T>(Form form, string nome) where T : Control
        {
            return (T)form.Controls.Find(nome, true)[0];
        }
    }
}
