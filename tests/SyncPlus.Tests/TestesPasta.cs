/*
 * Drives AlterarPasta from outside. The call runs on a background task while the test finds its
 * folder dialog, picks Personal and clicks OK. The test then checks the saved user path, the path
 * label and APP._path, and that the _Pasta folder now exists under Personal. The earlier
 * destination is put back before the assertions run.
 */
using SyncPlus.APP.classes;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static SyncPlus.Tests.Programa;

namespace SyncPlus.Tests
{
    public class TestesPasta
    {
        [Fact]
        public void AlterarPasta_GuardaAEscolhaECriaAPasta()
        {
            Entrar();
            string casa = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string criada = Path.Combine(casa, APP.APP._Pasta);
            // Remembered so that the cleanup removes the folder only when this test created it.
            bool existia = Directory.Exists(criada);

            // Runs off the test thread so the test stays free to find and drive the dialog while
            // the call waits on it.
            Task alterar = Task.Run(() => Executar(() => { APP.APP.AlterarPasta(); return Task.CompletedTask; }));
            Form dialogo = null;
            EsperarAte(() => (dialogo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<TreeView>().Any() && !(f is FormConteudo))) != null);
            dialogo.Invoke(new Action(() =>
            {
                TreeView arvore = dialogo.Controls.OfType<TreeView>().Single();
                arvore.SelectedNode = arvore.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                dialogo.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }));
            alterar.Wait();

            string salvo = Data.getUsuario().path, tela = FormPrincipal._viewPath.Text, destino = APP.APP._path;
            bool feita = Directory.Exists(criada);
            Executar(() => { Data.UpdatePath(Destino); APP.APP._path = Destino + "\\" + APP.APP._Pasta; return Task.CompletedTask; });
            if (!existia && feita) Directory.Delete(criada);

            Assert.Equal(casa, salvo);
            Assert.Equal(casa, tela);
            Assert.Equal(casa + "\\" + APP.APP._Pasta, destino);
            Assert.True(feita);
        }
    }
}
