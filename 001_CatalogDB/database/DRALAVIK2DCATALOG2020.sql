/*
  Catalog database DRALAVIK2DCATALOG2020 (Firebird 3, dialect 3).
  The build (001_CatalogDB/Database.targets) runs this script with isql-fb after a
  CREATE DATABASE line of its own, so the script holds no CREATE DATABASE.

  Layout:
  1. PRODUCTS: one row a part entry; CatalogDB's GetProduct lists them by PRG_SEL_TAG_NO.
     ISMETRIC 1 = metric, 0 = imperial; ISNUCLEAR 1 = nuclear, 0 = not.
     DIM1_* and DIM2_* are the entry's up to two features (name, min, max; NULL name = none).
  2. U_Profiles: beam profiles, read directly by BEAM.
  3. Product groups, one section each: the group's PRODUCTS rows, then its dimension
     tables. A dimension table is named TypNN after the first two digits of the type
     number (or as the part's drawing class names it), has the column TYP that PRODUCTS.GEO_TYPE
     points to, and one column a dimension, named as the drawing code reads it (unquoted names).
*/

CREATE TABLE PRODUCTS (
    TYPE            VARCHAR(30) NOT NULL,
    GEO_TYPE        VARCHAR(30),
    PRG_SEL_TAG_NO  INTEGER NOT NULL,
    ISMETRIC        SMALLINT NOT NULL,
    ISNUCLEAR       SMALLINT NOT NULL,
    DIM1_NAME       VARCHAR(10),
    DIM1_MIN        DOUBLE PRECISION,
    DIM1_MAX        DOUBLE PRECISION,
    DIM2_NAME       VARCHAR(10),
    DIM2_MIN        DOUBLE PRECISION,
    DIM2_MAX        DOUBLE PRECISION
);

CREATE TABLE U_Profiles (
    BEAM    VARCHAR(20) NOT NULL,
    HEIGHT  DOUBLE PRECISION,
    WIDTH   DOUBLE PRECISION,
    FLANGE  DOUBLE PRECISION,
    WEB     DOUBLE PRECISION,
    R1      DOUBLE PRECISION,
    R2      DOUBLE PRECISION,
    SLOPE   DOUBLE PRECISION
);

INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 100', 100, 50, 8.5, 6, 8.5, 4.5, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 80', 80, 45, 8, 6, 8, 4, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 120', 120, 55, 9, 7, 9, 4.5, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 140', 140, 60, 10, 7, 10, 5, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 160', 160, 65, 10.5, 7.5, 10.5, 5.5, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 180', 180, 70, 11, 8, 11, 5.5, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 200', 200, 75, 11.5, 8.5, 11.5, 6, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 240', 240, 85, 13, 9.5, 13, 6.5, 8);
INSERT INTO U_Profiles (BEAM, HEIGHT, WIDTH, FLANGE, WEB, R1, R2, SLOPE) VALUES ('U 300', 300, 100, 16, 10, 16, 8, 5);

/* Hexagon nuts (type 63, tag 63): drawn as products of their own and, through CreateNutByOD,
   as the smallest nut whose thread G fits a given diameter. TYPE equals GEO_TYPE, as parts that
   draw a nut again under its Typ need. G thread, S width across flats, M height. */
CREATE TABLE Typ63 (
    TYP  VARCHAR(30) NOT NULL,
    G    DOUBLE PRECISION,
    S    DOUBLE PRECISION,
    M    DOUBLE PRECISION
);

INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630006', '630006', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630008', '630008', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630010', '630010', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630012', '630012', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630016', '630016', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630020', '630020', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630024', '630024', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630030', '630030', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630036', '630036', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630042', '630042', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630048', '630048', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630056', '630056', 63, 1, 0);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('630064', '630064', 63, 1, 0);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630006', 6, 10, 5.2);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630008', 8, 13, 6.8);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630010', 10, 16, 8.4);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630012', 12, 18, 10.8);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630016', 16, 24, 14.8);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630020', 20, 30, 18);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630024', 24, 36, 21.5);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630030', 30, 46, 25.6);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630036', 36, 55, 31);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630042', 42, 65, 34);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630048', 48, 75, 38);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630056', 56, 85, 45);
INSERT INTO Typ63 (TYP, G, S, M) VALUES ('630064', 64, 95, 51);

/* Product group 99: a test product that no real group uses (tag 99). */
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR, DIM1_NAME, DIM1_MIN, DIM1_MAX, DIM2_NAME, DIM2_MIN, DIM2_MAX) VALUES ('990110', '9901', 99, 1, 0, 'DN', 15, 50, 'LG', 100, 500);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR, DIM1_NAME, DIM1_MIN, DIM1_MAX) VALUES ('990120', '9902', 99, 1, 1, 'DN', 65, 100);
INSERT INTO PRODUCTS (TYPE, GEO_TYPE, PRG_SEL_TAG_NO, ISMETRIC, ISNUCLEAR) VALUES ('990130', '9901', 99, 0, 0);

CREATE TABLE Typ99 (
    TYP  VARCHAR(30) NOT NULL,
    DA   DOUBLE PRECISION,
    L    DOUBLE PRECISION
);

INSERT INTO Typ99 (TYP, DA, L) VALUES ('9901', 21.3, 120);
INSERT INTO Typ99 (TYP, DA, L) VALUES ('9902', 76.1, 180);

/* ==== Product group PG1 ==== */

/* ==== end of PG1 ==== */

/* ==== Product group PG2 ==== */

/* ==== end of PG2 ==== */

/* ==== Product group PG3 ==== */

/* ==== end of PG3 ==== */

/* ==== Product group PG4 ==== */

/* ==== end of PG4 ==== */

/* ==== Product group PG5 ==== */

/* ==== end of PG5 ==== */

/* ==== Product group PG6 ==== */

/* ==== end of PG6 ==== */

/* ==== Product group PG7 ==== */

/* ==== end of PG7 ==== */

COMMIT;
