using System;
using System.Data.Common;

namespace ZenviTec
{
    /// <summary>
    /// Lo que se guarda: el folio de la receta y el número de la última consulta, y el alta (caso
    /// 0) o la edición (caso 1) de cada catálogo, con parámetros.
    /// </summary>
    public static class CA_Guardar
    {
        public static string numerofolio = "";
        public static string numeroConsulta = "";

        private static int Ejecuta(DbConnection conexion, string sql, params object[] valores)
        {
            DbCommand comando = conexion.CreateCommand();
            comando.CommandText = sql;
            foreach (object valor in valores)
            {
                DbParameter parametro = comando.CreateParameter();
                parametro.Value = valor ?? DBNull.Value;
                comando.Parameters.Add(parametro);
            }
            conexion.Open();
            try { return comando.ExecuteNonQuery(); }
            finally { conexion.Close(); }
        }

        public static void GuardaConsultorio(int caso, int id, string descripcion, bool enUso, bool pedido, string prefijo, int folioConsultorio, int folioRecibos, string direccion, DbConnection conexion)
        {
            if (caso == 0)
                Ejecuta(conexion, "INSERT INTO tblConsultorios (Desc_Consultorio, USO_CONSULTORIO, Pedido, Prefijo_Folio, Folio_Consultorio, Folio_Recibos, Direccion, Id_Consultorio) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                    descripcion, enUso ? 1 : 0, pedido ? 1 : 0, prefijo, folioConsultorio, folioRecibos, direccion, id);
            else
                Ejecuta(conexion, "UPDATE tblConsultorios SET Desc_Consultorio = ?, USO_CONSULTORIO = ?, Pedido = ?, Prefijo_Folio = ?, Folio_Consultorio = ?, Folio_Recibos = ?, Direccion = ? WHERE Id_Consultorio = ?",
                    descripcion, enUso ? 1 : 0, pedido ? 1 : 0, prefijo, folioConsultorio, folioRecibos, direccion, id);
        }

        public static void GuardaConcepto(int caso, int id, string descripcion, int tipo, bool vigente, bool imprimir, DbConnection conexion)
        {
            if (caso == 0)
                Ejecuta(conexion, "INSERT INTO tblConceptosCA (Desc_Concepto, Tipo_Concepto, Vigente, Imprimir_Concepto, Id_Concepto) VALUES (?, ?, ?, ?, ?)",
                    descripcion, tipo, vigente ? 1 : 0, imprimir ? 1 : 0, id);
            else
                Ejecuta(conexion, "UPDATE tblConceptosCA SET Desc_Concepto = ?, Tipo_Concepto = ?, Vigente = ?, Imprimir_Concepto = ? WHERE Id_Concepto = ?",
                    descripcion, tipo, vigente ? 1 : 0, imprimir ? 1 : 0, id);
        }

        public static void GuardaServicioMedico(int caso, int id, string descripcion, bool registraConsulta, decimal precio, bool cobraPV, DbConnection conexion)
        {
            if (caso == 0)
                Ejecuta(conexion, "INSERT INTO tblServiciosMedicos (Desc_Servicio, RegistraConsulta, Precio, CobraPV, Id_Servicio) VALUES (?, ?, ?, ?, ?)",
                    descripcion, registraConsulta ? 1 : 0, precio, cobraPV ? 1 : 0, id);
            else
                Ejecuta(conexion, "UPDATE tblServiciosMedicos SET Desc_Servicio = ?, RegistraConsulta = ?, Precio = ?, CobraPV = ? WHERE Id_Servicio = ?",
                    descripcion, registraConsulta ? 1 : 0, precio, cobraPV ? 1 : 0, id);
        }

        /// <summary>El médico es una persona (tblPersonas) con sus datos de médico (tblMedicos).</summary>
        public static void GuardaMedico(int caso, int id, string nombre, string direccion, string telCasa, string telMovil, string telTrabajo, string curp,
            string ciudad, string estado, string pais, string imagen, bool activo, string usuario, string cedula, string prefijo,
            decimal comConsulta, decimal comVentas, string logoFacultad, string especialidad, string institucion, int folioReceta, DbConnection conexion)
        {
            if (caso == 0)
            {
                Ejecuta(conexion, "INSERT INTO tblPersonas (Nombre, Direccion, Tel_casa, Tel_Movil, Tel_Trabajo, CURP, Ciudad, Estado, Pais, Imagen, Estatus, Id_Persona) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    nombre, direccion, telCasa, telMovil, telTrabajo, curp, ciudad, estado, pais, imagen, activo ? 1 : 0, id);
                Ejecuta(conexion, "INSERT INTO tblMedicos (Usuario, Cedula, Prefijo_Folio, Com_Consulta, Com_Ventas, Logo_Institucion, Especialidad, Institucion, Folio_Receta, Id_Medico) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    usuario, cedula, prefijo, comConsulta, comVentas, logoFacultad, especialidad, institucion, folioReceta, id);
            }
            else
            {
                Ejecuta(conexion, "UPDATE tblPersonas SET Nombre = ?, Direccion = ?, Tel_casa = ?, Tel_Movil = ?, Tel_Trabajo = ?, CURP = ?, Ciudad = ?, Estado = ?, Pais = ?, Imagen = ?, Estatus = ? WHERE Id_Persona = ?",
                    nombre, direccion, telCasa, telMovil, telTrabajo, curp, ciudad, estado, pais, imagen, activo ? 1 : 0, id);
                Ejecuta(conexion, "UPDATE tblMedicos SET Usuario = ?, Cedula = ?, Prefijo_Folio = ?, Com_Consulta = ?, Com_Ventas = ?, Logo_Institucion = ?, Especialidad = ?, Institucion = ?, Folio_Receta = ? WHERE Id_Medico = ?",
                    usuario, cedula, prefijo, comConsulta, comVentas, logoFacultad, especialidad, institucion, folioReceta, id);
            }
        }
    }
}
