-- Plan de licencias: sample rows for a first try (load after schema.sql).
-- Ana Pérez (1001) requests leave; Luis Gómez (1002) supervises group ADM.

INSERT INTO [CargosFu] ([FunId], [FunAL], [FunCarId], [FunFecIngr]) VALUES (1001, 1, 10, '2019-03-01');
INSERT INTO [CargosFu] ([FunId], [FunAL], [FunCarId], [FunFecIngr]) VALUES (1002, 1, 20, '2012-07-16');

INSERT INTO [FunAtrCo] ([FunAId], [AtrCCod], [AtrCDes]) VALUES (5, 'ADM', 'Administración');
INSERT INTO [FunAtrib] ([FunAId], [FunATabla], [FunADescri]) VALUES (5, 'F', 'Grupo de supervisión');
INSERT INTO [FunAtrVa] ([FunId], [FunAL], [FunAId], [FunAValor]) VALUES (1001, 1, 5, 'ADM');
INSERT INTO [FunAtrVa] ([FunId], [FunAL], [FunAId], [FunAValor]) VALUES (1002, 1, 5, 'ADM');

INSERT INTO [FunCar] ([FunCarId], [FunCarDesc]) VALUES (10, 'Administrativo');
INSERT INTO [FunCar] ([FunCarId], [FunCarDesc]) VALUES (20, 'Jefe de sección');

INSERT INTO [Funciona] ([FunId], [FunApeNom], [FunNom1], [FunApe1]) VALUES (1001, 'Pérez, Ana', 'Ana', 'Pérez');
INSERT INTO [Funciona] ([FunId], [FunApeNom], [FunNom1], [FunApe1]) VALUES (1002, 'Gómez, Luis', 'Luis', 'Gómez');

INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('Funciona', 'RutaAdjun', 0, '..\run\adjuntos');
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('AGSMTP', 'host', 0, '127.0.0.1');
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('AGSMTP', 'PUERTOSMTP', 0, 2525);
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('AGSMTP', 'autentica', 0, 0);
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('AGSMTP', 'SEGURIDAD', 0, 0);
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('AGSMTP', 'direccion', 0, 'licencias@localhost');
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('AGSMTP', 'NomRemite', 0, 'Plan de licencias');
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('GENTEAG', 'NOTILICE', 0, 1);
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorCa]) VALUES ('LICENCIAS', 'MAXDIAS', 0, 'ADM|10|1');
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('PLANLICEN', 'FunAId', 0, 5);
INSERT INTO [Parametr] ([ParTabla], [ParParamet], [ParIndice], [ParValorNu]) VALUES ('PLANLICEN', 'MODSOLICIT', 0, 1);

-- TLicFecFin: 'H' counts working days (Monday to Friday), any other value ('C') calendar days.
INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicFecFin], [TLicReqAce]) VALUES ('LA', 'Licencia anual', 'LA', 'H', 'N');
INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicFecFin], [TLicCantMa], [TLicReqAce]) VALUES ('MAT', 'Licencia por matrimonio', 'LE', 'C', 15, 'N');
INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicFecFin], [TLicReqAce], [TLicFicCod]) VALUES ('EST', 'Licencia por estudio', 'LE', 'H', 'N', 'EST');
INSERT INTO [TipoLice] ([TLicId], [TLicDes], [TLicTipo], [TLicFecFin], [TLicReqAce], [TLicHMId]) VALUES ('CAP', 'Capacitación', 'LE', 'H', 'N', 1);
