-- The module's tables in schema vas, as its statements use them.
CREATE SCHEMA IF NOT EXISTS vas;

-- code lists joined by the request list
CREATE TABLE vas.szrctrg (
    typ_registr     varchar(20) PRIMARY KEY,
    typ_registr_txt varchar(254)
);

CREATE TABLE vas.szrcslu (
    typ_sluzby     varchar(20) PRIMARY KEY,
    typ_sluzby_txt varchar(254)
);

-- one row per request sent to the registry (a request info reused from the configuration
-- repeats its agenda_zadost_id, so it is not a key)
CREATE TABLE vas.szrsreq (
    agenda_zadost_id  varchar(36) NOT NULL,
    cas_zadosti       timestamp,
    agenda            varchar(20),
    agendova_role     varchar(20),
    typ_sluzby        varchar(20),
    typ_registr       varchar(20),
    ovm               varchar(20),
    ais               integer,
    subjekt           varchar(254),
    uzivatel          varchar(254),
    duvod_ucel        varchar(254),
    predch_zadost_id  varchar(36),
    iszr_zadost_id    varchar(36),
    priorita_ais      integer,
    cas_odpovedi      timestamp,
    vysledek_kod      varchar(20),
    reg_odpoved_id    varchar(36),
    vysledek_detail_0 varchar(254),
    vysledek_detail_1 varchar(254),
    ixp               varchar(20),
    akt_znacka        varchar(30),
    dotaz             varchar(254),
    ixs_lpc           varchar(20),
    dat_zmena         timestamp,
    zmenu_prov        integer
);
CREATE INDEX szrsreq_agenda_zadost_id ON vas.szrsreq (agenda_zadost_id);

-- the result details of a request's response
CREATE TABLE vas.szrdreq (
    agenda_zadost_id varchar(36) NOT NULL,
    por_cislo        integer NOT NULL,
    vysledek_sub_kod varchar(254),
    vysledek_popis   text,
    vysledek_typ     varchar(20),
    prijemce         varchar(254),
    puvodce          varchar(254)
);
CREATE INDEX szrdreq_agenda_zadost_id ON vas.szrdreq (agenda_zadost_id, por_cislo);

-- agendas
CREATE TABLE vas.szrsage (
    agenda           varchar(20) PRIMARY KEY,
    nazev            varchar(254),
    aktivita         smallint,
    poznamka         varchar(254),
    ur_pri           smallint,
    priz_agr         smallint,
    dat_od           timestamp,
    dat_do           timestamp,
    ag_role_num      smallint,
    ag_role_status   smallint,
    seznam_udaju     text,
    s_prist_rob      smallint,
    seznam_udaju_ros text,
    ixs_lpc          varchar(20),
    dat_zmena        timestamp,
    zmenu_prov       integer
);

-- the roles of each agenda, with the ROB and ROS data items they may read
CREATE TABLE vas.szrsagr (
    agenda           varchar(20) NOT NULL,
    agendova_role    varchar(20) NOT NULL,
    nazev            varchar(254),
    aktivita         smallint,
    poznamka         varchar(254),
    seznam_udaju     text,
    seznam_udaju_ros text,
    ixs_lpc          varchar(20),
    dat_zmena        timestamp,
    zmenu_prov       integer,
    PRIMARY KEY (agenda, agendova_role)
);

-- agenda roles
CREATE TABLE vas.szrsaro (
    agendova_role varchar(20) PRIMARY KEY,
    aktivita      smallint,
    dat_zmena     timestamp,
    zmenu_prov    integer
);

-- the data items of each AIS, agenda and role
CREATE TABLE vas.szrspol (
    ais              integer NOT NULL,
    agenda           varchar(20) NOT NULL,
    agendova_role    varchar(20) NOT NULL,
    polozka_kod_rpp  varchar(50) NOT NULL,
    polozka_kod_iszr varchar(100),
    polozka_txt      varchar(254),
    aktivita         smallint,
    dat_zmena        timestamp,
    zmenu_prov       integer,
    PRIMARY KEY (ais, agenda, agendova_role, polozka_kod_rpp)
);
