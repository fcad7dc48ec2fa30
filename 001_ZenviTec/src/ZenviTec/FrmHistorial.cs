using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Historial de la consulta: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmHistorial : Form
    {
        public static string folio;

        public FrmHistorial()
        {
            InitializeComponent();
        }
    }
}
