/*
 * Exercises the sync cycle after sign-in. A repeat query rewrites and logs only a changed file,
 * and selective sync skips an unchecked content without touching another user's row. A refused
 * session and a saved time window both block downloads, Pause and Play gate the background cycle
 * and Sair ends it. The date style downloads three dated copies, and tests that change settings
 * restore them afterwards.
 */
using Newtonsoft.Json.Linq;
using SyncPlus.APP;
using SyncPlus.APP.classes;
using SyncPlus.APP.classes.interfaces;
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
    public class TestesSincronizacao
    {
        /// <summary>
        /// Counts log entries whose text matches exactly, and a null table counts as zero.
        /// </summary>
        static int Registros(string texto)
        {
            DataTable registros = Data.GetRegistros();
            return registros == null ? 0 : registros.Rows.Cast<DataRow>().Count(r => (string)r["Registro"] == texto);
        }

        [Fact]
        public void Consultar_BaixaSoOQueMudou()
        {
            Entrar();
            Executar(() => Auth.ConsultarArquivos());
            // Only A now differs from the server copy, so the second query must rewrite A and add
            // one log entry for it while B gets none.
            File.WriteAllText(Baixado("A\\a _ bloco 01.mp3"), "alterado");
            // Counted after the first query, so that query's own entries don't affect the
            // comparison.
            int antesA = Registros("Arquivo atualizado: A\\a _ bloco 01.mp3");
            int antesB = Registros("Arquivo atualizado: B\\b _ bloco 01.mp3");

            Executar(() => Auth.ConsultarArquivos());

            Assert.Equal("conteudo a", File.ReadAllText(Baixado("A\\a _ bloco 01.mp3")));
            Assert.Equal(antesA + 1, Registros("Arquivo atualizado: A\\a _ bloco 01.mp3"));
            Assert.Equal(antesB, Registros("Arquivo atualizado: B\\b _ bloco 01.mp3"));
            Assert.Equal(100, FormPrincipal._progressoConta.Value);
        }

        /// <summary>Marks content B in the Sincronização Seletiva window and saves it.</summary>
        static void SalvarSelecaoDeB(bool marcado)
        {
            Executar(() =>
            {
                Visual.abrirConteudos();
                // Single throws unless exactly one top-level node is named B, so abrirConteudos
                // must already have filled the list.
                FormConteudo.lista.Nodes.Cast<TreeNode>().Single(n => n.Text == "B").Checked = marcado;
                Controle<Button>(Sync.FormConteudo, "btnSalvar").PerformClick();
                return Task.CompletedTask;
            });
            EsperarAte(() => !Sync.FormConteudo.Visible);
        }

        /// <summary>Runs sql on the program's data file, with @usuario another user's id.</summary>
        static object OutroUsuario(string sql)
        {
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + Path.Combine(Pasta, "data.dbf")))
            {
                db.Open();
                SQLiteCommand com = db.CreateCommand();
                com.CommandText = sql;
                com.Parameters.AddWithValue("@usuario", "88");
                // ExecuteScalar gives the first column of the first row, or null for an INSERT;
                // SQLite returns COUNT(*) as a long, hence 1L in the check.
                return com.ExecuteScalar();
            }
        }

        [Fact]
        public void SincronizacaoSeletiva_ConteudoDesmarcadoNaoEBaixado()
        {
            Entrar();
            // Seeds a row for user 88 so the test can check that saving this user's selection
            // leaves exactly one such row.
            OutroUsuario("INSERT OR REPLACE INTO conteudos(usuario, conteudo) values (@usuario, '[]')");
            SalvarSelecaoDeB(false);
            // Both files are removed so that only a fresh download can bring either of them back.
            File.Delete(Baixado("A\\a _ bloco 01.mp3"));
            File.Delete(Baixado("B\\b _ bloco 01.mp3"));

            Executar(() => Auth.ConsultarArquivos());

            Assert.Contains("\"path\":\"B\",\"status\":false", Data.getConteudo().conteudo);
            Assert.Equal(new[] { "A" }, APP.APP._listaSelecionados);
            Assert.True(File.Exists(Baixado("A\\a _ bloco 01.mp3")));
            Assert.False(File.Exists(Baixado("B\\b _ bloco 01.mp3")));
            Assert.Equal(1L, OutroUsuario("SELECT COUNT(*) FROM conteudos WHERE usuario = @usuario"));

            // Checks B again so that later tests download both contents.
            SalvarSelecaoDeB(true);
        }

        [Fact]
        public void Consultar_SessaoRecusada_NaoBaixaEMostraOBloqueio()
        {
            Entrar();
            File.Delete(Baixado("A\\a _ bloco 01.mp3"));
            // Kept so it can be put back right after the query, before any assertion can fail.
            string sessao = Data.acesso.sessao;
            Data.acesso.sessao = "recusada";

            Executar(() => Auth.ConsultarArquivos());
            Data.acesso.sessao = sessao;

            Assert.False(File.Exists(Baixado("A\\a _ bloco 01.mp3")));
            Assert.Equal("Sessão inválida ou encerrada. Entre novamente.", FormPrincipal._viewMensagem.Text);
        }

        [Fact]
        public void Horario_ForaDaJanelaSalva_ConsultaAguarda()
        {
            Entrar();
            File.Delete(Baixado("A\\a _ bloco 01.mp3"));
            // Start and end are set to the same minute, and the test expects this saved window to
            // leave the current moment outside it, so the query waits.
            DateTime agora = DateTime.Now;
            Executar(() =>
            {
                Visual.abrirHorario();
                Controle<CheckBox>(Sync.FormHorario, "checkStatus").Checked = true;
                Controle<CheckBox>(Sync.FormHorario, "checkH1").Checked = true;
                Controle<DateTimePicker>(Sync.FormHorario, "horaH1I").Value = agora;
                Controle<DateTimePicker>(Sync.FormHorario, "horaH1F").Value = agora;
                Controle<Button>(Sync.FormHorario, "btnSalvar").PerformClick();
                return Task.CompletedTask;
            });

            // Starts as true, so a false result proves the awaited value was assigned.
            bool consultou = true;
            Executar(async () => consultou = await Auth.ConsultarArquivos());
            Horarios salvo = Data.getHorarios();
            Executar(() =>
            {
                // Resets the schedule to status 0 so that later tests are not held back by the
                // window.
                Data.SetHorarios(new Horarios { status = 0, h1_i = "00:00", h1_f = "00:00", h2_i = "00:00", h2_f = "00:00" });
                return Task.CompletedTask;
            });

            Assert.Equal(agora.ToString("HH:mm"), salvo.h1_i);
            Assert.Equal(1, salvo.status);
            Assert.False(consultou);
            Assert.Equal("Sincronização aguardando horário configurado", FormPrincipal._viewMensagem.Text);
            Assert.False(File.Exists(Baixado("A\\a _ bloco 01.mp3")));
        }

        [Fact]
        public void Ciclo_PausaPulaConsultas_PlayRetoma_SairEncerra()
        {
            Entrar();
            Assert.True(APP.APP._cicloAtivo);

            Executar(() => { APP.APP.Pause(); return Task.CompletedTask; });
            File.Delete(Baixado("A\\a _ bloco 01.mp3"));
            // While paused, the file must still be missing after the 1.5-second sleep, even with
            // this request set.
            APP.APP._consultarAgora = true;
            Thread.Sleep(1500);
            Assert.False(File.Exists(Baixado("A\\a _ bloco 01.mp3")));
            Assert.True(FormPrincipal._btnPlay.Visible);

            Executar(() => { APP.APP.Play(); return Task.CompletedTask; });
            EsperarAte(() => File.Exists(Baixado("A\\a _ bloco 01.mp3")));
            Assert.False(FormPrincipal._btnPlay.Visible);

            // Lets a running query finish so that Sair is not called in the middle of it.
            EsperarAte(() => !Auth._consultando);
            Sair();
            EsperarAte(() => !APP.APP._cicloAtivo, 5);
            Assert.IsType<FormEntrar>(Sync.AppControl.MainForm);
        }

        [Fact]
        public void EstiloComData_BaixaTresDiasComADataNoNome()
        {
            Entrar();
            Executar(() =>
            {
                ((RadioButton)FormPrincipal._radioData1).PerformClick();
                return Task.CompletedTask;
            });
            // The click's effect shows up later, so the test waits for the stored style to become
            // 1.
            EsperarAte(() => Data.acesso.data == 1);

            Executar(() => Auth.ConsultarArquivos());
            // Read before SetEstilo(0) puts the style back.
            int salvo = Data.getUsuario().data;
            Executar(() => Auth.SetEstilo(0));

            Assert.Equal(1, salvo);
            // Covers today and the two days before, each written into the name as dd-MM-yyyy
            // between the file name and " _ bloco 01".
            foreach (int dias in new[] { 0, 1, 2 })
                Assert.Equal("conteudo a", File.ReadAllText(Baixado("A\\a " + DateTime.Today.AddDays(-dias).ToString("dd-MM-yyyy") + " _ bloco 01.mp3")));
        }
    }
}
