using System.Windows.Forms;

namespace SyncPlus.APP.plugins
{
    /// <summary>
    /// Avisos ao usuário: balão da bandeja e caixa de mensagem.
    /// </summary>
    public static class Mensagem
    {
        public static void NotificarWindows(string titulo, string mensagem, string tipo = "info")
        {
            FormPrincipal._iconeNotificacao?.ShowBalloonTip(5000, titulo, mensagem, tipo == "error" ? ToolTipIcon.Error : tipo == "warning" ? ToolTipIcon.Warning : ToolTipIcon.Info);
        }

        public static void Alerta(string icone, string titulo, string mensagem)
        {
            MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, icone == "error" ? MessageBoxIcon.Error : icone == "warning" ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }
    }
}
