using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de servicios médicos: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmCatalogoServiciosMedicos : Form
    {
        public static int caso;

        public FrmCatalogoServiciosMedicos()
        {
            InitializeComponent();
        }
    }
}
