/*
 * Two enums with fixed GUIDs: database structure kinds and database engine types.
 */
using System;
using System.Runtime.InteropServices;

namespace PS_BaseDatos
{
    [Guid("C73E531E-3A1A-4B97-8520-2BDDA0F98DA0")]
    public enum PSEstructuraBD {
        EstructuraGeneral = 0,
        ConsultorioAnexo=10,
        AdministradorCentral = 11,
		Dependencia = 12,
        CarteraCentralizada = 20
    }
    [Guid("CDEAF84F-C8FF-454B-9B4C-27F9B6F2F59B")]
    public enum TipoDeBaseDeDatos
    {
        /// <summary>
        /// Later members continue implicitly at 2, 3 and 4.
        /// </summary>
        bdAccess97 = 1, bdAccess2000, bdSQLServer, bdMYSQL
    }
}
