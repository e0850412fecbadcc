-- Plan de licencias: the tables and columns the program's cursors name (SQLite).
-- Tables in alphabetical order. Dates are kept as 'yyyy-MM-dd'; the empty date is '1753-01-01'.

CREATE TABLE [FunAtrCo] (
  [FunAId] SMALLINT NOT NULL,
  [AtrCCod] NVARCHAR(200) NOT NULL,
  [AtrCDes] NVARCHAR(50) NULL,
  PRIMARY KEY ([FunAId], [AtrCCod])
);

CREATE TABLE [FunAtrib] (
  [FunAId] SMALLINT NOT NULL PRIMARY KEY,
  [FunATabla] NCHAR(1) NOT NULL,
  [FunADescri] NVARCHAR(50) NOT NULL
);

CREATE TABLE [FunAtrVa] (
  [FunId] INT NOT NULL,
  [FunAL] SMALLINT NOT NULL,
  [FunAId] SMALLINT NOT NULL,
  [FunAValor] NVARCHAR(200) NOT NULL,
  PRIMARY KEY ([FunId], [FunAL], [FunAId])
);

CREATE TABLE [Parametr] (
  [ParTabla] NVARCHAR(10) NOT NULL,
  [ParParamet] NVARCHAR(10) NOT NULL,
  [ParIndice] SMALLINT NOT NULL,
  [ParValorCa] NVARCHAR(100) NOT NULL DEFAULT '',
  [ParBinario] BLOB NULL,
  PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice])
);
