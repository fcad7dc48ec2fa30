using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Selección de consultorio: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmSeleccionConsultorio : Form
    {
        public bool bandera;
        public int idConsultorio;

        public FrmSeleccionConsultorio()
        {
            InitializeComponent();
        }
    }
}
