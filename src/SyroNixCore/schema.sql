-- Schema of the SyroNix reference data (PostgreSQL). Run in database drararo_topo_plans.
CREATE SCHEMA IF NOT EXISTS classif;
SET search_path TO classif;

CREATE TABLE IF NOT EXISTS CLASSIFIERS (
    CL_ID int PRIMARY KEY,
    CL_NAME text NOT NULL,
    CL_NOTE text,
    CL_STRUCT text NOT NULL
);

CREATE TABLE IF NOT EXISTS CL_TERMIN (
    CLT_ID serial PRIMARY KEY,
    CL_ID int NOT NULL REFERENCES CLASSIFIERS (CL_ID),
    STATUS char(1) NOT NULL DEFAULT 'A',
    CREATOR text DEFAULT current_user,
    DATE_CR timestamp DEFAULT now()
);

CREATE TABLE IF NOT EXISTS CL_TERMIN_VALUE (
    CLT_ID int NOT NULL REFERENCES CL_TERMIN (CLT_ID) ON DELETE CASCADE,
    CODE text NOT NULL,
    VAL text,
    PRIMARY KEY (CLT_ID, CODE)
);

CREATE TABLE IF NOT EXISTS CL_SOIL_SUBKIND_ADJ (
    SSA_ID serial PRIMARY KEY,
    SSA_NAME text NOT NULL,
    SSA_DESCR text,
    STATUS char(1) NOT NULL DEFAULT 'A',
    CREATOR text DEFAULT current_user,
    DATE_CR timestamp DEFAULT now()
);

CREATE TABLE IF NOT EXISTS SOIL_DESCR_ADJ (
    SD_ID int NOT NULL,
    SSA_ID int NOT NULL,
    PRIMARY KEY (SD_ID, SSA_ID)
);

CREATE TABLE IF NOT EXISTS CL_TEXTURE (
    CLT_ID serial PRIMARY KEY,
    CLT_NAME text NOT NULL,
    CLT_TYPE smallint,
    CLT_ENABLE boolean,
    CLT_IMAGE bytea,
    CLT_BL_R smallint,
    CLT_BL_G smallint,
    CLT_BL_B smallint,
    CLT_TRANSPARENT boolean,
    STATUS char(1) NOT NULL DEFAULT 'A',
    CREATOR text DEFAULT current_user
);

CREATE TABLE IF NOT EXISTS CL_TEXTURE_PATTERN (
    CLT_ID int NOT NULL REFERENCES CL_TEXTURE (CLT_ID) ON DELETE CASCADE,
    CLP_ORDER int NOT NULL,
    CLP_PATTERN int NOT NULL,
    PRIMARY KEY (CLT_ID, CLP_ORDER)
);

CREATE TABLE IF NOT EXISTS CL_USLOV (
    CL_USL_ID int PRIMARY KEY,
    MARK_TYPE int,
    CENTER_TYPE int,
    CL_USL_NAME text,
    NAME text,
    MARK bytea,
    STATUS char(1) NOT NULL DEFAULT 'A',
    CREATOR text DEFAULT current_user,
    DATE_CR timestamp DEFAULT now(),
    MODIFIER text,
    DATE_MODIF timestamp
);

CREATE TABLE IF NOT EXISTS CL_COORD_SYSTEM (
    ID int PRIMARY KEY,
    CS_NAME text NOT NULL
);

CREATE TABLE IF NOT EXISTS CL_NETWORK (
    ID serial PRIMARY KEY,
    GN_NAME text NOT NULL,
    GN_KIND int,
    GN_TYPE int,
    GN_CLASS int,
    GN_RANK int,
    CL_CS_ID int REFERENCES CL_COORD_SYSTEM (ID),
    CLT_ID_ALT int,
    GN_DENSITY numeric,
    GN_ERROR_XY numeric,
    GN_ERROR_H numeric,
    GN_NOTE text
);

CREATE TABLE IF NOT EXISTS ADM_DISTRICT (
    ADM_ID int PRIMARY KEY,
    ADM_NAME text NOT NULL
);

CREATE TABLE IF NOT EXISTS PREFIKS (
    PRF_ID int PRIMARY KEY,
    PRF_PRINT_NAME text,
    PRF_SNAME_ST text,
    PRF_STATUS text
);

CREATE TABLE IF NOT EXISTS CL_SAND_VALUES (
    SV_ID serial PRIMARY KEY,
    SANDS text NOT NULL,
    VAL_NOTATION text,
    VAL_045 numeric, VAL_055 numeric, VAL_065 numeric, VAL_075 numeric
);

CREATE TABLE IF NOT EXISTS CL_NEL_SOIL_VALUES (
    NSV_ID serial PRIMARY KEY,
    SOIL_NAME text NOT NULL,
    IL_VAL_RANGE text NOT NULL,
    VAL_NOTATION text,
    VAL_045 numeric, VAL_055 numeric, VAL_065 numeric, VAL_075 numeric,
    VAL_085 numeric, VAL_095 numeric, VAL_105 numeric
);

CREATE TABLE IF NOT EXISTS CL_NEL_SOIL_DEF_VALUES (
    NSV_DEF_ID serial PRIMARY KEY,
    SOIL_AGE text,
    SOIL_ORIGIN text,
    SOIL_NAME text NOT NULL,
    IL_VAL_RANGE text NOT NULL,
    VAL_035 numeric, VAL_045 numeric, VAL_055 numeric, VAL_065 numeric, VAL_075 numeric,
    VAL_085 numeric, VAL_095 numeric, VAL_105 numeric, VAL_12 numeric, VAL_14 numeric, VAL_16 numeric
);

INSERT INTO CLASSIFIERS (CL_ID, CL_NAME, CL_NOTE, CL_STRUCT) VALUES
 (1, 'Организации', 'Организации-исполнители работ',
  '<attr name="Наименование" code="name" type="S" main="1" mand="1" displ="1" maxlen="200"/><attr name="Краткое наименование" code="short_name" type="S" main="0" mand="0" displ="1" maxlen="50"/>'),
 (10, 'Типы сетей', 'Типы геодезических сетей',
  '<attr name="Наименование" code="name" type="S" main="1" mand="1" displ="1" maxlen="200"/>'),
 (11, 'Виды сетей', 'Виды геодезических сетей',
  '<attr name="Наименование" code="name" type="S" main="1" mand="1" displ="1" maxlen="200"/>'),
 (12, 'Классы и разряды сетей', 'Классы и разряды геодезических сетей',
  '<attr name="Наименование" code="name_center" type="S" main="1" mand="1" displ="1" maxlen="200"/><attr name="Тип сети" code="type_center" type="S" main="0" mand="0" displ="1"/>'),
 (13, 'Системы высот', 'Системы высот',
  '<attr name="Наименование" code="name" type="S" main="1" mand="1" displ="1" maxlen="200"/>'),
 (14, 'Типы знаков', 'Типы геодезических знаков',
  '<attr name="Наименование" code="name_center" type="S" main="1" mand="1" displ="1" maxlen="200"/><attr name="Тип сети" code="type_center" type="S" main="0" mand="0" displ="1"/>'),
 (15, 'Типы центров', 'Типы центров геодезических пунктов',
  '<attr name="Наименование" code="name_center" type="S" main="1" mand="1" displ="1" maxlen="200"/><attr name="Тип сети" code="type_center" type="S" main="0" mand="0" displ="1"/>')
ON CONFLICT (CL_ID) DO NOTHING;

INSERT INTO CL_COORD_SYSTEM (ID, CS_NAME) VALUES
 (1, 'СК-42'), (2, 'СК-95'), (3, 'ГСК-2011'), (4, 'WGS-84'), (5, 'МСК (местная)')
ON CONFLICT (ID) DO NOTHING;
