using System;
using System.Windows.Forms;

namespace PSInterfacesBasculas
{
	static class Program
	{
		/// <summary>
		/// Abre la ventana de inicio; las demás ventanas del programa no están en estos archivos,
		/// así que termina cuando esta se cierra.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmInicio());
		}
	}
}
