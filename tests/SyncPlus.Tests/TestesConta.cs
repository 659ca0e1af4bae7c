/*
 * Tests account-level behaviour of the running program through the shared Programa harness:
 * opening the download folder, the log viewer and how it holds the data file, logging a failed
 * write during a sync, the update check with the installer download, and mapping a data row to an
 * object. Tests call Iniciar or Entrar first, so they all share one program, its database and,
 * once signed in, its session and downloaded files. Anything that touches forms or the program's
 * classes runs on the UI thread through Executar.
 */
using Newtonsoft.Json.Linq;
using SyncPlus.APP;
using SyncPlus.APP.classes;
using SyncPlus.APP.classes.interfaces;
using SyncPlus.APP.plugins;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using static SyncPlus.Tests.Programa;

namespace SyncPlus.Tests
{
    public class TestesConta
    {
        [Fact]
        public void AbrirPasta_CriaAPastaEAbreNoExplorer()
        {
            Entrar();
            string log = Path.Combine(Pasta, "explorer.log");
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            // Puts stubs/bin ahead of PATH, with ':' as the separator, so programs there are found
            // before the system's own; the test then waits for one of them to write the opened
            // path to EXPLORER_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(TestesConta).Assembly.Location), "../../../../../stubs/bin")) + ":" + Environment.GetEnvironmentVariable("PATH"));
            // Deleting the folder first makes the Directory.Exists assertion prove that AbrirPasta
            // creates it again.
            Directory.Delete(Path.Combine(Destino, APP.APP._Pasta), true);

            Executar(() => { APP.APP.AbrirPasta(); return Task.CompletedTask; });
            EsperarAte(() => File.Exists(log));

            Assert.True(Directory.Exists(Path.Combine(Destino, APP.APP._Pasta)));
            Assert.Equal(Path.GetFullPath(APP.APP._path), File.ReadAllText(log).Trim());
        }

        [Fact]
        public void Registros_MostraOsMaisRecentesPrimeiro()
        {
            Iniciar();
            // The 1.1 s delay gives the two entries distinct times, so the newest-first order does
            // not rest on a tie.
            Executar(() => { Data.AddRegistro("primeiro"); return Task.Delay(1100); });
            Executar(() => { Data.AddRegistro("último"); Visual.abrirRegistros(); return Task.CompletedTask; });

            // FormRegistro.grade is the static field set by the form's constructor, so
            // abrirRegistros must have built the form before this read.
            Assert.Equal("último", FormRegistro.grade.Rows[0].Cells["Registro"].Value);
            Assert.Equal(Data.GetRegistros().Rows.Count, FormRegistro.grade.Rows.Count);

            // Entries go through one connection: the data file is held open once, not once a call.
            Executar(() => { for (int i = 0; i < 50; i++) Data.AddRegistro("entrada " + i); return Task.CompletedTask; });
            // Reads this process's open file descriptors from /proc, so this check needs Linux;
            // after 50 writes exactly one descriptor may point at data.dbf.
            Process ls = Process.Start(new ProcessStartInfo("ls", "-l /proc/" + Process.GetCurrentProcess().Id + "/fd") { RedirectStandardOutput = true, UseShellExecute = false });
            Assert.Equal(1, ls.StandardOutput.ReadToEnd().Split('\n').Count(l => l.EndsWith("data.dbf")));
        }

        [Fact]
        public void Consultar_FalhaAoGravar_RegistraAFalha()
        {
            Entrar();
            File.Delete(Baixado("B\\b _ bloco 01.mp3"));
            // A directory at the file's path makes the next write to that path fail.
            Directory.CreateDirectory(Baixado("B\\b _ bloco 01.mp3"));

            Executar(() => Auth.ConsultarArquivos());
            // Removing the directory lets later syncs write the file again.
            Directory.Delete(Baixado("B\\b _ bloco 01.mp3"));

            // Row 0 is the newest entry, by the order checked in
            // Registros_MostraOsMaisRecentesPrimeiro.
            Assert.Equal("Falha ao baixar arquivo: B\\b _ bloco 01.mp3", Data.GetRegistros().Rows[0]["Registro"]);
        }

        [Fact]
        public void Atualizacao_EmDiaAvisaEBaixaOInstalador()
        {
            Iniciar();
            lock (Dialogos) Dialogos.Clear();
            string arquivo = Path.Combine(Pasta, "VelraZo Sync 2.0.0.0.exe");
            bool baixou = false;

            // EsperarAte closes the message box the check opens and records its title, which the
            // next line waits for.
            Executar(() => { Auth.CheckUpdate(true); return Task.CompletedTask; });
            EsperarAte(() => { lock (Dialogos) return Dialogos.Contains("Seu sincronizador está atualizado."); });
            // The installer path given to the server is what sync_download returns for an update,
            // so the bytes compared below must match it.
            Executar(async () => baixou = await Download.DownloadUpdateAsync(JObject.Parse("{\"versao\":\"2.0.0.0\"}"), arquivo));

            Assert.True(baixou);
            Assert.Equal(File.ReadAllBytes(Instalador), File.ReadAllBytes(arquivo));
        }

        [Fact]
        public void Mapper_LinhaComNulos_DeixaOPadrao()
        {
            DataTable tabela = new DataTable();
            tabela.Columns.Add("ID", typeof(long));
            tabela.Columns.Add("data", typeof(long));
            tabela.Columns.Add("usuario", typeof(string));
            tabela.Columns.Add("path", typeof(string));
            tabela.Columns.Add("data_update", typeof(DateTime));
            tabela.Columns.Add("status", typeof(string));
            // Nulls in path and data_update check that Mapper leaves those properties at their
            // defaults; the string "1" in status checks that it becomes the number 1.
            tabela.Rows.Add(5L, 1L, "77", DBNull.Value, DBNull.Value, "1");

            Acesso acesso = Mapper.CreateItemFromRow<Acesso>(tabela.Rows[0]);

            Assert.Equal(5L, acesso.ID);
            Assert.Equal(1, acesso.data);
            Assert.Equal("77", acesso.usuario);
            Assert.Null(acesso.path);
            Assert.Equal(DateTime.MinValue, acesso.data_update);
            Assert.Equal(1, acesso.status);
        }
    }
}
