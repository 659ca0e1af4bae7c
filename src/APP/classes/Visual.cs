/*
 * Routes UI updates onto static controls exposed by FormPrincipal, FormLoader and FormEntrar, and
 * switches which window is shown through Sync. Progress values are clamped to 0–100 by vMinMax
 * before use. Many updates go through Control.Invoke so background code can call them; some try a
 * direct assignment first and fall back to Invoke if it throws. UpdateViewSetup reads Data.acesso,
 * so an account must be loaded before it runs.
 */
using System.Windows.Forms;
using SyncPlus.APP.classes.interfaces;
using System;
using SyncPlus.APP.plugins;
using System.Drawing;

namespace SyncPlus.APP.classes
{
    class Visual
    {
        public delegate void SetProgressoLoaderCallback(string valor);
        /// <summary>
        /// A copy of Data.acesso taken at each UpdateViewSetup call.
        /// </summary>
        static Acesso acesso;
        /// <summary>
        /// Clamps a value to the range a progress bar accepts: -5 becomes 0, 130 becomes 100 and 42
        /// stays 42.
        /// </summary>
        public static int vMinMax(int numero)
        {
            if (numero < 0) return 0;
            if (numero > 100) return 100;
            return numero;
        }
        /// <summary>
        /// Errors, such as Invoke on a control whose handle is not yet created, are swallowed, so
        /// the bar is simply left unchanged.
        /// </summary>
        public static void UpdateProgressPct(int _pct)
        {
            _pct = vMinMax(_pct);
            try
            {
                FormPrincipal._progressoConta.Invoke(new System.Action(() => FormPrincipal._progressoConta.Value = (_pct)));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Each control first gets a direct assignment; if that throws, for example from a
        /// cross-thread call, the same assignment is retried through Invoke. The two controls are
        /// handled separately, so a failure on the bar does not skip the text.
        /// </summary>
        public static void UpdateProgressPctMsg(int _pct, string _msg)
        {
            _pct = vMinMax(_pct);
            try
            {
                FormPrincipal._progressoStatus.Value = (_pct);
            }
            catch
            {
                FormPrincipal._progressoStatus.Invoke(new System.Action(() => FormPrincipal._progressoStatus.Value = (_pct)));
            }
            try
            {
                FormPrincipal._viewStatus.Text = (_msg);
            }
            catch
            {
                FormPrincipal._viewStatus.Invoke(new System.Action(() => FormPrincipal._viewStatus.Text = (_msg)));
            }
        }
        /// <summary>
        /// Both controls share one try, so if either assignment throws, both are set again through
        /// Invoke.
        /// </summary>
        public static void UpdateProgressStatus(int _pct, string _msg)
        {
            _pct = vMinMax(_pct);
            try
            {
                FormPrincipal._progressoStatus.Value = (_pct);
                FormPrincipal._viewStatus.Text = (_msg);
            }
            catch
            {
                FormPrincipal._progressoStatus.Invoke(new System.Action(() => FormPrincipal._progressoStatus.Value = (_pct)));
                FormPrincipal._viewStatus.Invoke(new System.Action(() => FormPrincipal._viewStatus.Text = (_msg)));
            }
        }
        /// <summary>
        /// Needs Data.acesso with usuario set. When no path is stored, it prompts the user, calls
        /// APP.AlterarPasta and returns before APP._path is built. Otherwise APP._path becomes the
        /// stored path, a backslash and APP._Pasta, e.g. "C:\Files" and "Sub" give "C:\Files\Sub".
        /// </summary>
        public static void UpdateViewSetup()
        {
            acesso = Data.acesso;
            
            if (acesso.data == 1)
            {
                FormPrincipal._radioData1.Checked = true;
            }
            else
            {
                FormPrincipal._radioData0.Checked = true;
            }
            
            FormPrincipal._btn_ID.Text = "#" + acesso.usuario.ToString();

            if (acesso.path == null)
            {
                MessageBox.Show("Você precisa escolher uma pasta onde deseja salvar os arquivos a serem baixados", "Escolha onde salvar");
                APP.AlterarPasta();
                return;
            }
            APP._path = acesso.path.ToString() + "\\" + APP._Pasta;
            FormPrincipal._viewPath.Text = acesso.path?.ToString();
        }

        internal static void AtualizarProgressoLista(int key)
        {
            try
            {
                // The double cast keeps the fraction: 30 of 120 files gives 0.25 * 100 = 25. With
                // zero total files the result is NaN, Convert.ToInt32 throws and the catch leaves
                // the bar as it was.
                int pct = System.Convert.ToInt32(((double)APP._totalArquivosAtual / APP._totalArquivos) * 100);
                pct = vMinMax(pct);

                FormPrincipal._progressoConta.Invoke(new Action(() => FormPrincipal._progressoConta.Value = pct));
            }
            catch { }
        }

        internal static void UpdateMensagemConta(string titulo, string mensagem)
        {
            try
            {
                FormPrincipal._grupoMensagem.Invoke(new System.Action(() => FormPrincipal._grupoMensagem.Text = titulo));
                FormPrincipal._viewMensagem.Invoke(new System.Action(() => FormPrincipal._viewMensagem.Text = mensagem));
            }
            catch { }
        }

        public static void UpdateAtualizacao(object resposta)
        {

        }

        /// <summary>
        /// Unlike UpdateProgressPct, this and the two methods below have no try, so an Invoke
        /// failure reaches the caller.
        /// </summary>
        public static void setProgressoConta(int valor)
        {
            valor = vMinMax(valor);
            FormPrincipal._progressoConta.Invoke(new System.Action(() => FormPrincipal._progressoConta.Value = valor));
        }

        public static void setProgressoLoader(int valor)
        {
            valor = vMinMax(valor);
            FormLoader.progresso.Invoke(new System.Action(() => FormLoader.progresso.Value = valor));
        }

        public static void setProgressoLogin(int valor)
        {
            valor = vMinMax(valor);
            FormEntrar.progresso.Invoke(new System.Action(() => FormEntrar.progresso.Value = valor));
        }
        /// <summary>
        /// Because the method is async void, the caller cannot await it or catch exceptions from
        /// FormPrincipal.LoaderAsync. The main form is switched before the other windows are
        /// hidden.
        /// </summary>
        public async static void exibirConta()
        {
            Sync.AppControl.MainForm = Sync.FormPrincipal;


            Sync.FormLoader.Hide();
            Sync.FormPrincipal.Show();
            Sync.FormEntrar.Hide();
            
            await FormPrincipal.LoaderAsync();
        }
        /// <summary>
        /// A new login form is created each time, and the previous one is disposed once it is no
        /// longer the main form.
        /// </summary>
        public static void exibirLogin()
        {
            Form anterior = Sync.FormEntrar;
            Sync.FormEntrar = new FormEntrar();
            Sync.AppControl.MainForm = Sync.FormEntrar;
            anterior?.Dispose();
            
            Sync.FormLoader.Hide();
            Sync.FormEntrar.Show();
            Sync.FormPrincipal.Hide();
        }

        public static void abrirConteudos()
        {
            Sync.FormConteudo.Show();
            Sync.FormConteudo.Focus();
        }
        public static void fecharConteudos()
        {
            Sync.FormConteudo.Hide();
        }

        /// <summary>
        /// A new FormRegistro replaces the stored reference each time, and its entries are loaded
        /// after it is shown.
        /// </summary>
        public static void abrirRegistros()
        {
            Sync.FormRegistro = new FormRegistro();
            Sync.FormRegistro.Show();
            Sync.FormRegistro.Focus();
            FormRegistro.LoadRegistros();
        }
        /// <summary>
        /// Close disposes a form shown with Show, which is why abrirRegistros builds a new one on
        /// every open; FormConteudo, by contrast, is only hidden and reused.
        /// </summary>
        public static void fecharRegistros()
        {
            Sync.FormRegistro.Close();
        }

        /// <summary>
        /// Shows and enables Play and hides Pause; ExibirPause does the reverse.
        /// </summary>
        public static void ExibirPlay()
        {
            FormPrincipal._btnPlay.Invoke(new System.Action(() => {
                FormPrincipal._btnPlay.Show();
                FormPrincipal._btnPlay.Enabled = true;
            }));
            FormPrincipal._btnPause.Invoke(new System.Action(() => FormPrincipal._btnPause.Hide()));
        }
        public static void ExibirPause()
        {
            FormPrincipal._btnPause.Invoke(new System.Action(() => { 
                FormPrincipal._btnPause.Show(); 
                FormPrincipal._btnPause.Enabled = true; 
            }));
            FormPrincipal._btnPlay.Invoke(new System.Action(() => FormPrincipal._btnPlay.Hide()));
        }

        /// <summary>
        /// The strings "vermelho", "verde" and "amarelo" pick the matching resource icon, and any
        /// other value picks icone1. The main window's icon changes only while one of the app's
        /// forms is active, whereas the notification icon is set whenever it exists.
        /// </summary>
        public static void AtualizarIcone(string cor)
        {
            System.Drawing.Icon _icone;
            if (cor == "vermelho")
            {
                _icone = Properties.Resources.vermelho;
            }
            else if (cor == "verde")
            {
                _icone = Properties.Resources.verde;
            }
            else if (cor == "amarelo")
            {
                _icone = Properties.Resources.amarelo;
            }
            else
            {
                _icone = Properties.Resources.icone1;
            }
            if(Form.ActiveForm != null)
            {
                Form.ActiveForm.Invoke(new System.Action(() => FormPrincipal.UpdateIconeTelaConta(_icone)));
            }
            
            if(FormPrincipal._iconeNotificacao != null)
                FormPrincipal._iconeNotificacao.Icon = _icone;
        }

        /// <summary>
        /// Shows the yellow icon and a Windows warning notification. Any failure is swallowed so
        /// connection handling keeps going.
        /// </summary>
        public static void NotificarErroConexao()
        {
            try
            {
                Visual.AtualizarIcone("amarelo");
                plugins.Mensagem.NotificarWindows("Houve uma falha em sua conexão com nossos servidores.", "Mas não se preocupe, tentaremos novamente em alguns minutos.", "warning");
            }
            catch { }
        }

        /// <summary>
        /// Each open creates a new FormHorario, because fecharHorario closes, and so disposes, the
        /// previous one.
        /// </summary>
        public static void abrirHorario()
        {
            Sync.FormHorario = new FormHorario();
            Sync.FormHorario.Show();
        }
        public static void fecharHorario()
        {
            Sync.FormHorario.Close();
        }
    }
}
