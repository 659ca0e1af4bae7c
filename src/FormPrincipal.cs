/*
 * Main window logic: the constructor builds the tray menu, titles the window with the assembly
 * version and copies selected controls into public static fields so static code can reach them.
 * Button, radio and menu handlers mostly forward to APP.APP, Auth or Visual. Minimizing or
 * choosing to keep running on close hides the window and shows the tray icon; restoring from the
 * tray reverses this. LoaderAsync refreshes the view and then awaits the query loop.
 */
using SyncPlus.Properties;
using SyncPlus.APP;
using SyncPlus.APP.classes;
using System;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace SyncPlus
{
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// These static handles are null until a FormPrincipal is constructed, and each new
        /// instance overwrites them with its own controls.
        /// </summary>
        public static ProgressBar _progressoConta;
        public static ProgressBar _progressoStatus;
        public static TextBox _viewPath;
        public static RadioButton _radioData0;
        public static RadioButton _radioData1;
        public static GroupBox _viewStatus;
        public static PictureBox _btnSitePlanos;
        public static GroupBox _grupoMensagem;
        public static TextBox _viewMensagem;
        public static Button _btnPlay;
        public static Button _btnPause;
        public static Button _btn_ID;
        public static NotifyIcon _iconeNotificacao;

        public FormPrincipal()
        {
            InitializeComponent();

            MenuNotificacao();

            Version _version = Assembly.GetExecutingAssembly().GetName().Version;

            Text = "VelraZo Sync v" + _version.Major+"."+_version.Minor;

            _progressoConta = progressoConta;
            _progressoStatus = progressoStatus;
            _viewPath = viewPath;
            _radioData0 = radioData0;
            _radioData1 = radioData1;
            _viewStatus = gStatus;
            _viewMensagem = viewMensagem;
            _grupoMensagem = gMensagem;
            _btnPlay = btn_Play;
            _btnPause = btn_Pause;
            _iconeNotificacao = iconeNotificacao;
            _btn_ID = btn_ID;
            _btnSitePlanos = btnSitePlanos;
            
        }

        /// <summary>
        /// Changes the tray icon only while it is shown, unlike UpdateIconeNotificacao below, which
        /// always sets it; both need a constructed form first.
        /// </summary>
        public static void UpdateIconeTelaConta(Icon _icone)
        {
            if (_iconeNotificacao.Visible)
            {
                _iconeNotificacao.Icon = _icone;
            }
            
        }

        public static void UpdateIconeNotificacao(Icon _icone)
        {
            _iconeNotificacao.Icon = _icone;
        }

        /// <summary>
        /// "Abrir Tela do Sincronizador" restores the window through FecharBandeija, and "Executar
        /// Sincronização" reuses the same handler as the refresh button.
        /// </summary>
        void MenuNotificacao()
        {
            iconeNotificacao.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            iconeNotificacao.ContextMenuStrip.Items.Add("Abrir Tela do Sincronizador", Resources.open, FecharBandeija);
            iconeNotificacao.ContextMenuStrip.Items.Add("Atualizar Sincronizador", Resources.cogs, Update);

            iconeNotificacao.ContextMenuStrip.Items.Add(new ToolStripSeparator());

            iconeNotificacao.ContextMenuStrip.Items.Add("Ver Conteúdo Baixado", Resources.folder, AbrirPasta);
            iconeNotificacao.ContextMenuStrip.Items.Add("Executar Sincronização", Resources.sync, btnConsultar_Click);

            iconeNotificacao.ContextMenuStrip.Items.Add(new ToolStripSeparator());

            iconeNotificacao.ContextMenuStrip.Items.Add("Fechar", Resources.close, Action_Menu_Fechar);
        }

        void Update(object sender, EventArgs e)
        {
           Auth.CheckUpdate(true);
        }
        void AbrirPasta(object sender, EventArgs e)
        {
            APP.APP.AbrirPasta();
        }

        /// <summary>
        /// The icon is hidden before Environment.Exit so it leaves the tray, since the process ends
        /// without the form closing normally.
        /// </summary>
        void Action_Menu_Fechar(object sender, EventArgs e)
        {
            iconeNotificacao.Visible = false;
            System.Environment.Exit(System.Environment.ExitCode);
        }
        /// <summary>
        /// The returned task completes only when APP.APP.ExecutarConsultasLoop ends, after the view
        /// setup has been applied once.
        /// </summary>
        public static async Task LoaderAsync()
        {
            Visual.UpdateViewSetup();

            await APP.APP.ExecutarConsultasLoop();
        }

        
        private void btnDesconectar_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MessageBox.Show("Ao se desconectar do programa a sincronização automática do seu conteúdo será interrompida.\n\nDeseja se desconectar e interromper a atualização?",
        "Interromper Atualização", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Any answer other than Yes leaves the session connected.
            if (dialog == DialogResult.Yes)
            {
                Auth.Logout();
            }
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            APP.APP.AlterarPasta();
        }

        private void btnAbrirPasta_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirPasta();
        }

        private void btnAtendimento_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirSiteSuporte();
        }

        /// <summary>
        /// Wired to Click, not CheckedChanged, so only a user click stores the style; 0 matches the
        /// "Sem Data" option.
        /// </summary>
        private void radioData0_CheckedClick(object sender, EventArgs e)
        {
            Auth.SetEstilo(0);
        }

        /// <summary>
        /// 1 matches the "Com Data" option.
        /// </summary>
        private void radioData1_CheckedClick(object sender, EventArgs e)
        {
            Auth.SetEstilo(1);
        }

        private void btnSitePlanos_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirSitePlanos();
        }

        /// <summary>
        /// The tray menu's "Executar Sincronização" item also calls this handler.
        /// </summary>
        private async void btnConsultar_Click(object sender, EventArgs e)
        {
            await Auth.ConsultarArquivos();
        }

        private void TelaConta_Resize(object sender, EventArgs e)
        {
            // Minimizing by any means sends the window to the tray instead of the taskbar.
            if (this.WindowState == FormWindowState.Minimized)
            {
                AbrirBandeija(sender,e);

            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FecharBandeija(sender, e);
        }

        /// <summary>
        /// Acts on the form held in Sync.FormPrincipal, not on this, and shows the balloon for 5000
        /// ms.
        /// </summary>
        public void AbrirBandeija(object sender, EventArgs e)
        {
            iconeNotificacao.Visible = true;
            iconeNotificacao.ShowBalloonTip(5000);
            Sync.FormPrincipal.WindowState = FormWindowState.Minimized;
            Sync.FormPrincipal.Hide();
           
        }

        void FecharBandeija(object sender, EventArgs e)
        {
            iconeNotificacao.Visible = false;
            // Show comes before setting Normal so the hidden window is visible again, and Activate
            // brings it to the front.
            Sync.FormPrincipal.Show();
            Sync.FormPrincipal.WindowState = FormWindowState.Normal;
            Sync.FormPrincipal.Activate();

        }

        /// <summary>
        /// For a user close, No restores the window and ends the process, Yes cancels the close and
        /// goes to the tray, and Cancel only cancels the close. Any other close reason ends the
        /// process without asking.
        /// </summary>
        private void TelaConta_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult dialog = MessageBox.Show("Ao fechar o programa a sincronização automática do seu conteúdo será interrompida.\n\nDeseja minimizar para a bandeja para não interromper a atualização?",
          "Interromper Atualização", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (dialog == DialogResult.No)
                {
                    // Restoring first hides the tray icon so it does not stay behind after the
                    // exit.
                    FecharBandeija(sender, e);
                    try
                    {
                        System.Environment.Exit(System.Environment.ExitCode);
                    }
                    catch
                    {

                    }
                    

                }
                else if (dialog == DialogResult.Yes)
                {
                    // Setting Cancel keeps the form alive so the tray and sync loop keep running.
                    e.Cancel = true;
                    AbrirBandeija(sender, e);

                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                System.Environment.Exit(System.Environment.ExitCode);
            }
        }

        private void btn_personalizar_conteudo_Click(object sender, EventArgs e)
        {
            Visual.abrirConteudos();
        }

        private void img_Painel_Click(object sender, EventArgs e)
        {
            APP.APP.AbrirPainel();
        }

        private void btn_Pause_Click(object sender, EventArgs e)
        {
            APP.APP.Pause();
            // Play and pause occupy the same spot in the layout; clearing ActiveControl drops
            // keyboard focus from the clicked button.
            this.ActiveControl = null;
        }

        private void btn_Play_Click(object sender, EventArgs e)
        {
            APP.APP.Play();
            this.ActiveControl = null;
        }

        private void btn_Registro_Click(object sender, EventArgs e)
        {
            Visual.abrirRegistros();
        }

        private void TelaConta_Load(object sender, EventArgs e)
        {
            // This turns off, for all controls, the check that throws when a control is touched
            // from a thread other than its own, so code running off the UI thread can update
            // controls through the static fields.
            CheckForIllegalCrossThreadCalls = false;
        }

        private void radioData0_MouseHover(object sender, EventArgs e)
        {
            tooltip_semData.Show("Baixa seu conteúdo sem a data no arquivo, exemplos:\n" +
                "Notícias _ bloco 01.mp3\nNotícias _ bloco 02.mp3\nNotícias _ bloco 03.mp3\nNotícias _ bloco 04.mp3" +
                "\n*Esta opção baixa conteúdo apenas do dia.", radioData0);
        }

        private void radioData1_MouseHover(object sender, EventArgs e)
        {
            // Each hover takes today's local date as two-digit day, two-digit month and four-digit
            // year separated by hyphens, so the examples always show the current day.
            tooltip_comData.Show("Baixa seu conteúdo com a data no arquivo, exemplos:\n" +
                "Notícias "+ DateTime.Now.ToString("dd-MM-yyyy")+" _ bloco 01.mp3\nNotícias " + DateTime.Now.ToString("dd-MM-yyyy") + " _ bloco 02.mp3\nNotícias " + DateTime.Now.ToString("dd-MM-yyyy") + " _ bloco 03.mp3\nNotícias " + DateTime.Now.ToString("dd-MM-yyyy") +
                " _ bloco 04.mp3\n*Esta opção baixa conteúdo para até 3 dias.", radioData1);
        }

        private void btnHorario_Click(object sender, EventArgs e)
        {
            Visual.abrirHorario();
        }
    }
}
