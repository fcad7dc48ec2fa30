using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Nombre del archivo: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmCuadroNombre : Form
    {
        public static string nombre;

        public FrmCuadroNombre()
        {
            InitializeComponent();
        }
    }
}
