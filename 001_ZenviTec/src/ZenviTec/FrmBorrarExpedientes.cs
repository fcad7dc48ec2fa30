using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Borrar expedientes: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmBorrarExpedientes : Form
    {
        public FrmBorrarExpedientes()
        {
            InitializeComponent();
        }
    }
}
