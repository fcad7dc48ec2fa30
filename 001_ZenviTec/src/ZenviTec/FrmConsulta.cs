using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Consulta: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmConsulta : Form
    {
        public FrmConsulta()
        {
            InitializeComponent();
        }
    }
}
