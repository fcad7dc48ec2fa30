using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Menús por usuario: la ventana existe con lo que usan sus llamadores; lo que hace es
    /// trabajo de su propio issue.
    /// </summary>
    public partial class FrmMenus : Form
    {
        public FrmMenus()
        {
            InitializeComponent();
        }
    }
}
