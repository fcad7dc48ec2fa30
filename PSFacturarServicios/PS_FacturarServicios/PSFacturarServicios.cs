/*
 * Opens the service-invoice window modally for one user. It resets the shared globals, stores the
 * connection string and the provider code derived from it, and sets company "1", series "FACT" and
 * the CFDI version on the form's static fields. It then creates, shows and disposes the form.
 */
using System;
using System.Windows.Forms;
using PS_FacturarServicios.Ventanas;

namespace PS_FacturarServicios
{
    public class PSFacturarServicios
    {

        public void FacturaServicio(string sCodigoUsuario, int ManejadorBaseDatos, string CadenaConexion, Int32 VersionParaCfdi)
        {
            PS_VariablesGlobales.Globales.InicializarVariables();
            PS_VariablesGlobales.Globales.sCadenaDeConexionBD = CadenaConexion;
            // The code is derived from the string prefix, and FrmBusqueda reads it to choose the
            // LIKE wildcard.
            PS_VariablesGlobales.Globales.bytManejadorBD = PS_Conexiones.Conexiones.DevuelveManejadorBaseDeDatos(CadenaConexion);

            frmFacturaServicio.sCodigoEmpresa = "1";
            frmFacturaServicio.sCodigoUsuario = sCodigoUsuario;
            frmFacturaServicio.sSerieFactura = "FACT";
            frmFacturaServicio.iVersionCfdi = VersionParaCfdi;

            frmFacturaServicio Factura = new frmFacturaServicio();
            Factura.ShowDialog();
            Factura.Dispose();

        }


    }
}
