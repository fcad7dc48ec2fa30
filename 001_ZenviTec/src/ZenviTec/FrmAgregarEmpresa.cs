using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Agregar empresa: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmAgregarEmpresa : Form
    {
        public FrmAgregarEmpresa()
        {
            InitializeComponent();
        }
    }
}
