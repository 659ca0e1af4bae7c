/*
 * Tests startup and sign-in. A fresh start opens FormEntrar and creates data.dbf with exactly four
 * tables. A stored session is confirmed, while a refused session or an auth error page returns
 * MainForm to FormEntrar. Signing in through the form downloads and logs the files, and a wrong
 * password raises the Acesso negado alert and stays signed out.
 */
using Newtonsoft.Json.Linq;
using SyncPlus.APP;
using SyncPlus.APP.classes;
using SyncPlus.APP.classes.interfaces;
using SyncPlus.APP.plugins;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static SyncPlus.Tests.Programa;

namespace SyncPlus.Tests
{
    public class TestesPrograma
    {
        [Fact]
        public void Inicio_CriaOBancoEAbreOLogin()
        {
            Iniciar();

            Assert.Equal(typeof(FormEntrar), PrimeiraTela);
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + Path.Combine(Pasta, "data.dbf")))
            {
                db.Open();
                SQLiteCommand com = db.CreateCommand();
                // The type = 'table' filter leaves out indexes and other schema entries, and ORDER
                // BY name makes the comparison below order-exact.
                com.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name";
                DataTable tabelas = new DataTable();
                new SQLiteDataAdapter(com).Fill(tabelas);
                // Compares the whole sequence, so an extra or a missing table fails as well.
                Assert.Equal(new[] { "conteudos", "horarios", "registros", "usuario" }, tabelas.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            }
        }

        [Fact]
        public void Inicio_ComSessaoGuardada_ConfirmaNoServidor()
        {
            Entrar();
            // With the valid session the main form must stay in place, which sets the baseline for
            // the refused case that follows.
            Executar(() => Auth.Check());
            Assert.Same(Sync.FormPrincipal, Sync.AppControl.MainForm);

            Auth.acesso.sessao = "encerrada";
            Executar(() => Auth.Check());

            Assert.IsType<FormEntrar>(Sync.AppControl.MainForm);
            Assert.False(APP.APP.StatusAcesso);
            Assert.Null(Data.getUsuario());

            // An error page from the auth URL, after the setup answer, signs out as well.
            Entrar();
            Executar(async () =>
            {
                // Loading the URLs first means their answer cannot overwrite the auth URL set on
                // the next line.
                await Auth.LoaderUrls();
                Auth._urlAuthCF = Servidor.Url + "fora_do_ar/";
                await Auth.CheckAuth();
            });

            Assert.IsType<FormEntrar>(Sync.AppControl.MainForm);
            Assert.False(APP.APP.StatusAcesso);
        }

        [Fact]
        public void Entrar_PelaTela_AbreAContaEBaixaOsArquivos()
        {
            Sair();
            FormEntrar tela = (FormEntrar)Sync.FormEntrar;
            Executar(() =>
            {
                // Cleared so that the wait below cannot be met by a status left over from an
                // earlier test.
                FormPrincipal._viewStatus.Text = "";
                Controle<TextBox>(tela, "txtUsuario").Text = "teste";
                Controle<TextBox>(tela, "txtSenha").Text = "senha1";
                Controle<Button>(tela, "btnEntrar").PerformClick();
                return Task.CompletedTask;
            });
            // The downloads finish after the click returns, so the test polls the status label
            // instead of asserting at once.
            EsperarAte(() => FormPrincipal._viewStatus.Text == "Arquivos atualizados");

            Assert.True(APP.APP.StatusAcesso);
            Assert.Same(Sync.FormPrincipal, Sync.AppControl.MainForm);
            Assert.Equal("#77", FormPrincipal._btn_ID.Text);
            Assert.Equal("conteudo a", File.ReadAllText(Baixado("A\\a _ bloco 01.mp3")));
            Assert.Equal("conteudo b", File.ReadAllText(Baixado("B\\b _ bloco 01.mp3")));
            Assert.Contains(Data.GetRegistros().Rows.Cast<DataRow>(), r => (string)r["Registro"] == "Arquivo atualizado: A\\a _ bloco 01.mp3");
        }

        [Fact]
        public void Entrar_SenhaErrada_MostraOAlertaESegueDesconectado()
        {
            Sair();
            // Dialogos is locked because it is shared across threads, and clearing it makes sure
            // the alert comes from this login.
            lock (Dialogos) Dialogos.Clear();

            Executar(() => Auth.Login("teste", "errada"));
            EsperarAte(() => { lock (Dialogos) return Dialogos.Contains("Acesso negado"); });

            Assert.False(APP.APP.StatusAcesso);
            Assert.Null(Data.getUsuario());
            Assert.IsType<FormEntrar>(Sync.AppControl.MainForm);
        }
    }
}
