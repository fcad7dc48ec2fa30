using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de conceptos: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmCatalogoConceptos : Form
    {
        public static int caso;

        public FrmCatalogoConceptos()
        {
            InitializeComponent();
        }
    }
}
