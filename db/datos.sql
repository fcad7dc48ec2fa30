-- The few rows a start needs. What stands before the line "-- Delfin.mdb" goes to MariaDB; what
-- follows it, to Delfin.mdb (scripts/delfin.sh).
USE pv;
INSERT INTO tblUsuarios (COD_USU, NOM_USU, TIP_USU, CON_USU) VALUES
  ('ADMIN', 'Administrador', 1, 'admin'),
  ('VENDEDOR', 'Vendedor de mostrador', 4, 'vendedor');

-- Delfin.mdb
INSERT INTO tblEmpresas (NUM_EMP, NOM_EMP, NOM_COM, CONEXION, CONX_CONSULTORIO, MOTORDEDATOS, TEL1_EMP, DIR1_EMP)
  VALUES (1, 'Empresa de Pruebas S.A. de C.V.', 'EMPRESA DE PRUEBAS', 'DSN=pv', 'DSN=ca', 4, '5555555555', 'Av. Principal 100');
