using System;
using System.Data.Common;
using PS_ComponentesNET;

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
            DbCommand comando = ComponentesNetGeneral.Comando(conexion, sql, valores);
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

        /// <summary>El expediente de un paciente del punto de venta, con su fecha de nacimiento.</summary>
        public static void GuardaExpediente(string numPaciente, DateTime nacimiento, DbConnection conexion)
        {
            Ejecuta(conexion, "INSERT INTO tblExpedientes (Num_Paciente, Fch_Apertura, Nac_Paciente) VALUES (?, ?, ?)", numPaciente, DateTime.Today, nacimiento.Date);
        }

        /// <summary>
        /// La consulta: su renglón de historial, los antecedentes del paciente (consulta 0) y los
        /// conceptos de esta consulta, la receta, los medicamentos no manejados y el ingreso. Toma
        /// los folios de receta y de recibo y los avanza; deja numeroConsulta y numerofolio.
        /// </summary>
        public static int GuardaConsulta(string numPaciente, string idConsultorio, string idMedico, int tipoConsulta, string sintomas, string diagnostico,
            string notas, string horaInicio, string[,] antecedentes, string[,] conceptos, string[,] receta, string[] noManejados, decimal importe,
            DbConnection conexion, out string folioReceta, out string folioRecibo)
        {
            bool porConsultorio = false;
            folioReceta = CA_Consultas.Folio(conexion, ref porConsultorio);
            string numeroReceta = numerofolio;
            Avanza(CA_Consultas.bFolioMedico ? "tblMedicos SET Folio_Receta = Folio_Receta + 1 WHERE Id_Medico = ?" : "tblConsultorios SET Folio_Consultorio = Folio_Consultorio + 1 WHERE Id_Consultorio = ?",
                CA_Consultas.bFolioMedico ? idMedico : idConsultorio, conexion);
            folioRecibo = CA_Consultas.FolioRecibo(conexion, ref porConsultorio);
            Avanza(CA_Consultas.bFolioMedico ? "tblMedicos SET Folio_Receta = Folio_Receta + 1 WHERE Id_Medico = ?" : "tblConsultorios SET Folio_Recibos = Folio_Recibos + 1 WHERE Id_Consultorio = ?",
                CA_Consultas.bFolioMedico ? idMedico : idConsultorio, conexion);
            numerofolio = numeroReceta;

            int id = PS_ComponentesNET.ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COALESCE(MAX(Id_Consulta), 0) + 1 FROM tblHistorial", conexion);
            Ejecuta(conexion, "INSERT INTO tblHistorial (Id_Consulta, Num_Paciente, Fch_Consulta, Hora_Inicio, Hora_Fin, Tipo_Consulta, Medico_Consulta, Id_Consultorio, Folio_Receta, Sintomas, Diagnostico, Comentarios) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", id, numPaciente, DateTime.Today, horaInicio, DateTime.Now.ToString("HH:mm"), tipoConsulta, idMedico, idConsultorio,
                folioReceta, sintomas, diagnostico, notas);
            Ejecuta(conexion, "DELETE FROM tblHistorialConceptos WHERE Num_Paciente = ? AND Id_Consulta = 0", numPaciente);
            for (int i = 0; i < antecedentes.GetLength(0); i++)
                Ejecuta(conexion, "INSERT INTO tblHistorialConceptos (Num_Paciente, Id_Consulta, Cod_Concepto, Val_Concepto, Fch_Consulta) VALUES (?, 0, ?, ?, ?)",
                    numPaciente, antecedentes[i, 0], antecedentes[i, 1], DateTime.Today);
            for (int i = 0; i < conceptos.GetLength(0); i++)
                Ejecuta(conexion, "INSERT INTO tblHistorialConceptos (Num_Paciente, Id_Consulta, Cod_Concepto, Val_Concepto, Fch_Consulta) VALUES (?, ?, ?, ?, ?)",
                    numPaciente, id, conceptos[i, 0], conceptos[i, 1], DateTime.Today);
            for (int i = 0; i < receta.GetLength(0); i++)
                Ejecuta(conexion, "INSERT INTO tblHistorialRecetas (Folio_Receta, Cod_Art, Des_Art, Dosis_Art, Cant_Art) VALUES (?, ?, ?, ?, ?)",
                    folioReceta, receta[i, 0], receta[i, 1], receta[i, 2], Convert.ToDecimal(receta[i, 3]));
            foreach (string articulo in noManejados)
                Ejecuta(conexion, "INSERT INTO tblArticulosNoManejados (Folio_Receta, Desc_Articulo) VALUES (?, ?)", folioReceta, articulo);
            Ejecuta(conexion, "INSERT INTO tblIngresosConsultas (Num_Paciente, Id_Consulta, Imp_Consulta) VALUES (?, ?, ?)", numPaciente, id, importe);
            numeroConsulta = id.ToString();
            return id;
        }

        private static void Avanza(string actualizacion, string id, DbConnection conexion) => Ejecuta(conexion, "UPDATE " + actualizacion, id);

        /// <summary>Las 22 opciones de impresión de la receta, en su único renglón.</summary>
        public static void GuardaConfiguracionReceta(bool[] opciones, DbConnection conexion)
        {
            object[] valores = new object[opciones.Length];
            for (int i = 0; i < opciones.Length; i++) valores[i] = opciones[i] ? 1 : 0;
            Ejecuta(conexion, "UPDATE tblconfiguracionimpresion SET Encabezado = ?, Pie_de_Pagina = ?, Direccion = ?, Telefono = ?, Fecha = ?, Nombre_Medico = ?, " +
                "Cedula = ?, Folio = ?, Nombre_Paciente = ?, Grupo = ?, Linea_Superior = ?, Especialidad = ?, Institucion = ?, Logo_Facultad = ?, Firma_Medico = ?, " +
                "Linea_Inferior = ?, Logotipo = ?, Comentarios = ?, Conceptos_Cons = ?, Codigo_Producto = ?, Precio_Receta = ?, ingred_Activo = ?", valores);
        }

        /// <summary>Una empresa nueva en tblEmpresas de Delfin.mdb, con el número que sigue.</summary>
        public static int GuardaEmpresa(string nombre, string conexionPV, string conexionCA, int motor, DbConnection conexionDelfin)
        {
            int numero = Convert.ToInt32(PS_ComponentesNET.ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COALESCE(MAX(NUM_EMP), 0) + 1 FROM tblEmpresas", conexionDelfin));
            Ejecuta(conexionDelfin, "INSERT INTO tblEmpresas (NUM_EMP, NOM_EMP, NOM_COM, CONEXION, CONX_CONSULTORIO, MOTORDEDATOS) VALUES (?, ?, ?, ?, ?, ?)",
                numero, nombre, nombre, conexionPV, conexionCA, motor);
            return numero;
        }

        /// <summary>
        /// Las opciones del árbol del usuario: el árbol completo con su marca en tblMenusCA de
        /// Delfin.mdb, y las marcadas en tblMenusCA del punto de venta, que es donde FrmMenu las lee.
        /// </summary>
        public static void GuardaMenusUsuario(string usuario, System.Windows.Forms.TreeNodeCollection nodos, int empresa, DbConnection conexionDelfin, DbConnection conexionPV)
        {
            Ejecuta(conexionPV, "DELETE FROM tblMenusCA WHERE COD_USUARIO = ?", usuario);
            int codigo = 0;
            foreach (System.Windows.Forms.TreeNode padre in nodos)
            {
                int codigoPadre = ++codigo;
                Menu(usuario, padre, codigoPadre, 0, empresa, conexionDelfin, conexionPV);
                foreach (System.Windows.Forms.TreeNode hijo in padre.Nodes)
                    Menu(usuario, hijo, ++codigo, codigoPadre, empresa, conexionDelfin, conexionPV);
            }
        }

        private static void Menu(string usuario, System.Windows.Forms.TreeNode nodo, int codigo, int padre, int empresa, DbConnection conexionDelfin, DbConnection conexionPV)
        {
            Ejecuta(conexionDelfin, "INSERT INTO tblMenusCA (CAPTION_MENU, COD_MENU, VISIBLE_MENU, NAME_MENU, TIPO_MENU, COD_USU, NUM_EMPRESA) VALUES (?, ?, ?, ?, ?, ?, ?)",
                nodo.Text, codigo, nodo.Checked ? 1 : 0, nodo.Name, padre, usuario, empresa);
            if (nodo.Checked)
                Ejecuta(conexionPV, "INSERT INTO tblMenusCA (NOMBRE_OPCION, COD_USUARIO) VALUES (?, ?)", nodo.Name, usuario);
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
