using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Alta de paciente: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmAltaPaciente : Form
    {
        public static int noexpediente;
        public static int caso;

        public FrmAltaPaciente()
        {
            InitializeComponent();
        }
    }
}
