using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Registro de consulta: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmRegistroConsulta : Form
    {
        public FrmRegistroConsulta()
        {
            InitializeComponent();
        }
    }
}
