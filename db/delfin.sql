-- The company registry that the programs read from Delfin.mdb (served as SQLite by stubs/Jet).
CREATE TABLE tblEmpresas (
  NUM_EMP INTEGER NOT NULL PRIMARY KEY,
  NOM_EMP TEXT,
  NOM_COM TEXT,
  CONEXION TEXT,
  CONX_CONSULTORIO TEXT,
  MOTORDEDATOS INTEGER,
  TEL1_EMP TEXT,
  DIR1_EMP TEXT
);

-- 001: the menu tree each user may see (FrmMenus).
CREATE TABLE tblMenusCA (
  CAPTION_MENU TEXT,
  COD_MENU INTEGER,
  VISIBLE_MENU INTEGER,
  NAME_MENU TEXT,
  TIPO_MENU INTEGER,
  COD_USU TEXT,
  NUM_EMPRESA INTEGER
);
