using SyncPlus.APP;
using System;
using System.Windows.Forms;

namespace SyncPlus
{
    /// <summary>
    /// Tela de login do usuário.
    /// </summary>
    public partial class FormEntrar : Form
    {
        public static ProgressBar progresso;

        public FormEntrar()
        {
            InitializeComponent();

            progresso = progressoLogin;
        }

        private async void btnEntrar_Click(object sender, EventArgs e)
        {
            btnEntrar.Enabled = false;
            await Auth.Login(txtUsuario.Text, txtSenha.Text);
            btnEntrar.Enabled = true;
        }
    }
}
