-- Stand-in for the host application's own tables that the module reads or joins: its
-- parameters (database parameters and shared-logic values), the stored database version, users
-- (ginszmp), organisational units (ginspod) and the login log (ginllog).
CREATE SCHEMA IF NOT EXISTS vas;

CREATE TABLE vas.ginparam (
    nazev   varchar(60) PRIMARY KEY,
    hodnota varchar(254)
);

CREATE TABLE vas.gindbver (
    major integer NOT NULL,
    minor integer NOT NULL,
    build integer NOT NULL
);
INSERT INTO vas.gindbver VALUES (390, 1, 0);

CREATE TABLE vas.ginspod (
    ixs_su integer PRIMARY KEY,
    nazev  varchar(254)
);

CREATE TABLE vas.ginszmp (
    ixs_zmp  integer PRIMARY KEY,
    ixs_su   integer REFERENCES vas.ginspod,
    nazev_rf varchar(254)
);

CREATE TABLE vas.ginllog (
    ixs_lpc varchar(20) PRIMARY KEY,
    revize  varchar(20)
);
