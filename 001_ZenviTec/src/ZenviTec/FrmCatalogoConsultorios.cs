using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de consultorios: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmCatalogoConsultorios : Form
    {
        public static int caso;

        public FrmCatalogoConsultorios()
        {
            InitializeComponent();
        }
    }
}
