using SyncPlus.APP.classes;
using SyncPlus.APP.classes.interfaces;
using System;
using System.Windows.Forms;

namespace SyncPlus
{
    /// <summary>
    /// Horário: janelas do dia em que a sincronização pode ser executada.
    /// </summary>
    public partial class FormHorario : Form
    {
        public FormHorario()
        {
            InitializeComponent();

            Horarios hr = Data.getHorarios();

            if (hr != null)
            {
                checkStatus.Checked = hr.status == 1;
                checkH1.Checked = hr.h1_status == 1;
                checkH2.Checked = hr.h2_status == 1;
                horaH1I.Value = DateTime.Today + TimeSpan.Parse(hr.h1_i);
                horaH1F.Value = DateTime.Today + TimeSpan.Parse(hr.h1_f);
                horaH2I.Value = DateTime.Today + TimeSpan.Parse(hr.h2_i);
                horaH2F.Value = DateTime.Today + TimeSpan.Parse(hr.h2_f);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            Data.SetHorarios(new Horarios
            {
                status = checkStatus.Checked ? 1 : 0,
                h1_status = checkH1.Checked ? 1 : 0,
                h2_status = checkH2.Checked ? 1 : 0,
                h1_i = horaH1I.Value.ToString("HH:mm"),
                h1_f = horaH1F.Value.ToString("HH:mm"),
                h2_i = horaH2I.Value.ToString("HH:mm"),
                h2_f = horaH2F.Value.ToString("HH:mm"),
            });

            Visual.fecharHorario();
        }
    }
}
