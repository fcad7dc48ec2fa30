-- The point-of-sale database pv: only the tables and columns the code reads or writes.
USE pv;

-- 010 FenvoTor: a profile's authorisations and restrictions, JSON in each column.
CREATE TABLE tblpermisos (
  PERFIL VARCHAR(50) NOT NULL,
  XML_AUTORIZ TEXT,
  XML_RESTRIC TEXT
);

-- 008 IxreBex: an order line's modifiers, its notes, the articles and the table's lines.
CREATE TABLE tblModifComanda (
  COD_MESA VARCHAR(20) NOT NULL,
  NUM_COM INT NOT NULL,
  NUM_REN INT NOT NULL,
  COD1_ART VARCHAR(30) NOT NULL,
  INGREDIENTE VARCHAR(30) NOT NULL,
  CANT_ING DECIMAL(12,3) NOT NULL DEFAULT 0,
  MODIFICABLE INT NOT NULL DEFAULT 0
);

CREATE TABLE tblcomandas (
  COD_MESA VARCHAR(20) NOT NULL,
  NUM_COM INT NOT NULL,
  NUM_REN INT NOT NULL,
  COD1_ART VARCHAR(30) NOT NULL,
  NOTA_COM VARCHAR(255)
);

CREATE TABLE tblCatArticulos (
  COD1_ART VARCHAR(30) NOT NULL PRIMARY KEY,
  DES1_ART VARCHAR(100)
);

CREATE TABLE tblrenmesas (
  COD_MESA VARCHAR(20) NOT NULL,
  NUM_COM INT NOT NULL,
  NUM_REN INT NOT NULL,
  COD1_ART VARCHAR(30) NOT NULL,
  CAN_PRO DECIMAL(12,3)
);
