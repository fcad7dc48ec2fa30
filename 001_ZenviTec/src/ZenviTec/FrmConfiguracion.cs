using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Configurar receta: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmConfiguracion : Form
    {
        public FrmConfiguracion()
        {
            InitializeComponent();
        }
    }
}
