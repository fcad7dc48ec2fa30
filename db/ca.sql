-- The doctor's-office database ca (CONX_CONSULTORIO): only the tables and columns 001 reads or writes.
USE ca;

CREATE TABLE tblConsultorios (
  Id_Consultorio INT NOT NULL PRIMARY KEY, Desc_Consultorio VARCHAR(100), USO_CONSULTORIO INT NOT NULL DEFAULT 0,
  Pedido INT NOT NULL DEFAULT 0, Prefijo_Folio VARCHAR(10), Folio_Consultorio INT NOT NULL DEFAULT 0,
  Folio_Recibos INT NOT NULL DEFAULT 0, Direccion VARCHAR(200)
);

CREATE TABLE tblPersonas (
  Id_Persona INT NOT NULL PRIMARY KEY, Nombre VARCHAR(150), Direccion VARCHAR(200), Tel_casa VARCHAR(20),
  Tel_Movil VARCHAR(20), Tel_Trabajo VARCHAR(20), CURP VARCHAR(18), Ciudad VARCHAR(10), Estado VARCHAR(10),
  Pais VARCHAR(10), Imagen VARCHAR(250), Estatus INT NOT NULL DEFAULT 1
);

CREATE TABLE tblMedicos (
  Id_Medico INT NOT NULL PRIMARY KEY, Usuario VARCHAR(20), Cedula VARCHAR(20), Prefijo_Folio VARCHAR(10),
  Com_Consulta DECIMAL(6,2) NOT NULL DEFAULT 0, Com_Ventas DECIMAL(6,2) NOT NULL DEFAULT 0, Especialidad VARCHAR(100),
  Institucion VARCHAR(100), Logo_Institucion VARCHAR(250), Folio_Receta INT NOT NULL DEFAULT 0
);

CREATE TABLE tblExpedientes (
  Num_Paciente VARCHAR(20) NOT NULL PRIMARY KEY, Fch_Apertura DATE, Nac_Paciente DATE
);

CREATE TABLE tblHistorial (
  Id_Consulta INT NOT NULL PRIMARY KEY, Num_Paciente VARCHAR(20), Fch_Consulta DATE, Hora_Inicio VARCHAR(10),
  Hora_Fin VARCHAR(10), Tipo_Consulta INT, Medico_Consulta INT, Id_Consultorio INT, Folio_Receta VARCHAR(20),
  Sintomas TEXT, Diagnostico TEXT, Comentarios TEXT
);

CREATE TABLE tblHistorialConceptos (
  Num_Paciente VARCHAR(20), Id_Consulta INT, Cod_Concepto INT, Val_Concepto VARCHAR(100), Fch_Consulta DATE
);

CREATE TABLE tblHistorialRecetas (
  Folio_Receta VARCHAR(20), Cod_Art VARCHAR(30), Des_Art VARCHAR(150), Dosis_Art VARCHAR(250), Cant_Art DECIMAL(12,3)
);

CREATE TABLE tblIngresosConsultas (
  Num_Paciente VARCHAR(20), Id_Consulta INT, Imp_Consulta DECIMAL(14,2)
);

CREATE TABLE tblConceptosCA (
  Id_Concepto INT NOT NULL PRIMARY KEY, Desc_Concepto VARCHAR(100), Tipo_Concepto INT, Vigente INT NOT NULL DEFAULT 1,
  Imprimir_Concepto INT NOT NULL DEFAULT 0
);

CREATE TABLE tblServiciosMedicos (
  Id_Servicio INT NOT NULL PRIMARY KEY, Desc_Servicio VARCHAR(100), RegistraConsulta INT NOT NULL DEFAULT 0,
  Precio DECIMAL(14,2) NOT NULL DEFAULT 0, CobraPV INT NOT NULL DEFAULT 0
);

CREATE TABLE tblconfiguracionimpresion (
  Encabezado INT, Fecha INT, Nombre_Medico INT, Cedula INT, Folio INT, Nombre_Paciente INT, Grupo INT,
  Linea_Superior INT, Logotipo INT, Especialidad INT, Institucion INT, Logo_Facultad INT, Pie_de_Pagina INT,
  Firma_Medico INT, Linea_Inferior INT, Direccion INT, Telefono INT, Precio_Receta INT, Codigo_Producto INT,
  ingred_Activo INT, Comentarios INT, Conceptos_Cons INT
);

CREATE TABLE tblArticulosNoManejados (
  Folio_Receta VARCHAR(20), Desc_Articulo VARCHAR(150)
);
