using SyncPlus.APP.classes;
using System.Windows.Forms;

namespace SyncPlus
{
    /// <summary>
    /// Visualizar Registros: histórico da sincronização, mais recentes primeiro.
    /// </summary>
    public partial class FormRegistro : Form
    {
        public static DataGridView grade;

        public FormRegistro()
        {
            InitializeComponent();

            grade = gradeRegistros;
        }

        public static void LoadRegistros()
        {
            grade.DataSource = Data.GetRegistros();
        }
    }
}
