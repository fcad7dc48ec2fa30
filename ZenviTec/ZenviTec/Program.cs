using System;
using System.Windows.Forms;

namespace ZenviTec
{
    static class Program
    {
        /// <summary>
        /// El programa anfitrión abre este módulo para una empresa y un usuario:
        /// ZenviTec.exe EMPRESA USUARIO.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CA_General.Id_Empresa = Convert.ToInt32(args[0]);
            CA_General.Id_Usuario = args[1];
            FrmMenu.nombreEmpresa = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDSN("", args[0], Application.StartupPath + @"\Delfin.mdb", "NOM_EMP");
            Application.Run(new FrmMenu());
        }
    }
}
