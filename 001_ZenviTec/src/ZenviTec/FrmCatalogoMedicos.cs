using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de médicos: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmCatalogoMedicos : Form
    {
        public static int caso;
        public static string codUsu;

        public FrmCatalogoMedicos()
        {
            InitializeComponent();
        }
    }
}
