using SyncPlus.APP;
using SyncPlus.APP.classes;
using System;
using System.Windows.Forms;

namespace SyncPlus
{
    /// <summary>
    /// Tela de abertura: prepara o banco local e verifica o acesso do usuário.
    /// </summary>
    public partial class FormLoader : Form
    {
        public static ProgressBar progresso;

        public FormLoader()
        {
            InitializeComponent();

            progresso = progressoLoader;
        }

        private async void FormLoader_Shown(object sender, EventArgs e)
        {
            // O banco precisa existir antes do primeiro acesso a Auth, que o lê ao iniciar.
            Data.Check();
            await Auth.Check();
        }
    }
}
