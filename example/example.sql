-- What the host holds before the example runs: its parameters (registry stand-in on port 8080,
-- AIS 1001, OVM 00012345, request log folder) and an agenda with its roles.
INSERT INTO vas.ginparam (nazev, hodnota) VALUES
    ('IszrUrl', 'http://127.0.0.1:8080'),
    ('IszrAis', '1001'),
    ('IszrOvm', '00012345'),
    ('IszrSubjekt', 'Městský úřad'),
    ('IszrDefaultAgenda', 'A1001'),
    ('IszrDefaultRole', 'CR1001'),
    ('IszrDefaultDuvodUcel', ''),
    ('IszrSyncMode', '1'),
    ('gin_iszr_logws', '/tmp/iszr-log/@(faze)');
INSERT INTO vas.ginspod (ixs_su, nazev) VALUES (1, 'Odbor správních agend');
INSERT INTO vas.ginszmp (ixs_zmp, ixs_su, nazev_rf) VALUES (7, 1, 'Novák Jan');
INSERT INTO vas.szrsage (agenda, nazev, aktivita) VALUES ('A1001', 'Evidence obyvatel', 100);
INSERT INTO vas.szrsaro (agendova_role, aktivita) VALUES ('CR1001', 100), ('CR1002', 100), ('CR1003', 100);
INSERT INTO vas.szrsagr (agenda, agendova_role, nazev, aktivita) VALUES
    ('A1001', 'CR1001', 'Referent', 100),
    ('A1001', 'CR1002', 'Matrikář', 100),
    ('A1001', 'CR1003', 'Archivář', 100);
