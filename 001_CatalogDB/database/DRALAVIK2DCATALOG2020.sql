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

COMMIT;
