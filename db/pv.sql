-- The point-of-sale database pv: only the tables and columns the code reads or writes.
USE pv;

-- 010 FenvoTor: a profile's authorisations and restrictions, JSON in each column.
CREATE TABLE tblpermisos (
  PERFIL VARCHAR(50) NOT NULL,
  XML_AUTORIZ TEXT,
  XML_RESTRIC TEXT
);
