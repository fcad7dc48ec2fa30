-- The few rows a start needs. What stands before the line "-- Delfin.mdb" goes to MariaDB; what
-- follows it, to Delfin.mdb (scripts/delfin.sh).
USE pv;
INSERT INTO tblUsuarios (COD_USU, NOM_USU, TIP_USU, CON_USU) VALUES
  ('ADMIN', 'Administrador', 1, 'admin'),
  ('VENDEDOR', 'Vendedor de mostrador', 4, 'vendedor');
INSERT INTO tblParametrosGenerales (COD_SUCU, TA_ACT, TA_AGR, RFC_EMP, NOM_EMP, REGIMEN_EMP, CP_EMP)
  VALUES ('1', '0', 0, 'EKU9003173C9', 'EMPRESA DE PRUEBAS', '601', '64000');
INSERT INTO tblSeriesFacturas (SERIE, ULTIMO_FOLIO) VALUES ('FACT', 0);
INSERT INTO tblImpuestos (COD_IMP, DES_IMP, POR_IMP, TIPO_IMP) VALUES (0, 'SIN IMPUESTO', 0, 0), (1, 'IVA 16%', 16, 1), (2, 'EXENTO', 0, 0), (3, 'IEPS 8%', 8, 2);
INSERT INTO tblCatClientes (COD_CLI, NOM_CLI, RFC_CLI, CP_CLI, REGIMEN_CLI, MAIL_CFD) VALUES
  ('C001', 'CLIENTE DE PRUEBAS', 'XAXX010101000', '64000', '616', 'cliente@correo.invalid');
INSERT INTO tblCatArticulos (COD1_ART, DES1_ART, CLAVE_SAT) VALUES
  ('SERV01', 'Servicio de mantenimiento', '72101500'), ('SERV02', 'Asesoría técnica', '80101500');
INSERT INTO tblUndCosPreArt (COD1_ART, COD_UND, EQV_UND, PRE_UND) VALUES
  ('SERV01', 'SERV', 1, 1000), ('SERV01', 'HORA', 0.125, 125), ('SERV02', 'HORA', 1, 450);
INSERT INTO tblMenusCA (NOMBRE_OPCION, COD_USUARIO) VALUES
  ('mnuArchivo', 'ADMIN'),
  ('mnuArchivoSalir', 'ADMIN'),
  ('mnuArchivoAgregarEmp', 'ADMIN'),
  ('mnuConsultorio', 'ADMIN'),
  ('mnuConsultorioAbrirConsulta', 'ADMIN'),
  ('mnuConsultorioAbrirHistorial', 'ADMIN'),
  ('mnuConsultorioRecetas', 'ADMIN'),
  ('mnuReportes', 'ADMIN'),
  ('mnuCatalogo', 'ADMIN'),
  ('mnuCatalogoConsultorios', 'ADMIN'),
  ('mnuCatalogoConceptos', 'ADMIN'),
  ('mnuCatalogoMedicos', 'ADMIN'),
  ('mnuCatalogoServiciosMedicos', 'ADMIN'),
  ('mnuHerramienta', 'ADMIN'),
  ('mnuHerramientaBorrarExpediente', 'ADMIN'),
  ('mnuHerramientaMenus', 'ADMIN'),
  ('mnuHerramientaConfigurarReceta', 'ADMIN'),
  ('mnuAyuda', 'ADMIN'),
  ('mnuAyudaManualDeUsuario', 'ADMIN');
INSERT INTO tblEmpresa (COD_EMPRESA, IMAGEN_EMP, EXT_EMP) VALUES (1, '', '');

USE ca;
INSERT INTO tblconfiguracionimpresion VALUES (1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 0, 1, 1, 1, 1, 1, 0, 0, 1, 1, 1);

-- Delfin.mdb
INSERT INTO tblEmpresas (NUM_EMP, NOM_EMP, NOM_COM, CONEXION, CONX_CONSULTORIO, MOTORDEDATOS, TEL1_EMP, DIR1_EMP)
  VALUES (1, 'Empresa de Pruebas S.A. de C.V.', 'EMPRESA DE PRUEBAS', 'DSN=pv', 'DSN=ca', 4, '5555555555', 'Av. Principal 100');
INSERT INTO tblMenusCA (CAPTION_MENU, COD_MENU, VISIBLE_MENU, NAME_MENU, TIPO_MENU, COD_USU, NUM_EMPRESA) VALUES
  ('Archivo', 1, 1, 'mnuArchivo', 0, 'ADMIN', 1),
  ('Salir', 2, 1, 'mnuArchivoSalir', 1, 'ADMIN', 1),
  ('Agregar Empresa', 3, 1, 'mnuArchivoAgregarEmp', 1, 'ADMIN', 1),
  ('Consultorio', 4, 1, 'mnuConsultorio', 0, 'ADMIN', 1),
  ('Abrir Consulta', 5, 1, 'mnuConsultorioAbrirConsulta', 4, 'ADMIN', 1),
  ('Abrir Expediente', 6, 1, 'mnuConsultorioAbrirHistorial', 4, 'ADMIN', 1),
  ('Consultar Recetas', 7, 1, 'mnuConsultorioRecetas', 4, 'ADMIN', 1),
  ('Reportes de Consultorio', 8, 1, 'mnuReportes', 0, 'ADMIN', 1),
  ('Catálogos', 9, 1, 'mnuCatalogo', 0, 'ADMIN', 1),
  ('Consultorios', 10, 1, 'mnuCatalogoConsultorios', 9, 'ADMIN', 1),
  ('Conceptos', 11, 1, 'mnuCatalogoConceptos', 9, 'ADMIN', 1),
  ('Médicos', 12, 1, 'mnuCatalogoMedicos', 9, 'ADMIN', 1),
  ('Servicios Médicos', 13, 1, 'mnuCatalogoServiciosMedicos', 9, 'ADMIN', 1),
  ('Herramientas', 14, 1, 'mnuHerramienta', 0, 'ADMIN', 1),
  ('Borrar Expediente', 15, 1, 'mnuHerramientaBorrarExpediente', 14, 'ADMIN', 1),
  ('Menús', 16, 1, 'mnuHerramientaMenus', 14, 'ADMIN', 1),
  ('Configurar Receta', 17, 1, 'mnuHerramientaConfigurarReceta', 14, 'ADMIN', 1),
  ('?', 18, 1, 'mnuAyuda', 0, 'ADMIN', 1),
  ('Manual de Usuario', 19, 1, 'mnuAyudaManualDeUsuario', 18, 'ADMIN', 1);
