-- Part of the stand-in for SQL Server (stubs/SqlServer): the SQL Server catalog that the library's catalog queries
-- (DbDiff.Common/src/Sql/*.sql) and the program's list of databases read, as views and functions over
-- PostgreSQL's own catalogs. The stand-in runs this file as one batch in each database it serves (again whenever the
-- file changes), so it can run any number of times. Object ids are PostgreSQL oids; bit columns are 0/1 integers.
DROP SCHEMA IF EXISTS sys CASCADE;
CREATE SCHEMA sys;
CREATE SCHEMA IF NOT EXISTS dbo;

-- SQL Server rule and default objects (CREATE RULE, CREATE DEFAULT) have no PostgreSQL counterpart: a user adds them
-- here with INSERT (kind 'R' for a rule, 'D' for a default; definition = the CREATE statement), and the catalog shows them.
CREATE TABLE IF NOT EXISTS dbo.rules_and_defaults (
    schema text NOT NULL,
    name text NOT NULL,
    kind char(1) NOT NULL CHECK (kind IN ('R', 'D')),
    definition text NOT NULL,
    PRIMARY KEY (schema, name)
);

-- The databases a login may list (master.dbo.sysdatabases).
CREATE OR REPLACE VIEW dbo.sysdatabases AS
SELECT datname::text AS name FROM pg_database WHERE datallowconn AND NOT datistemplate;

-- Functions ---------------------------------------------------------------------------------------------------------

CREATE FUNCTION sys.isnull(value anycompatible, replacement anycompatible) RETURNS anycompatible
LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE(value, replacement)';

CREATE FUNCTION sys.schema_name(id int) RETURNS text
LANGUAGE sql STABLE AS 'SELECT nspname::text FROM pg_namespace WHERE oid = id';

CREATE FUNCTION sys.type_name(id int) RETURNS text
LANGUAGE sql STABLE AS 'SELECT typname::text FROM pg_type WHERE oid = id';

CREATE FUNCTION sys.db_name() RETURNS text
LANGUAGE sql STABLE AS 'SELECT current_database()::text';

CREATE FUNCTION sys.has_dbaccess(db text) RETURNS int
LANGUAGE sql STABLE AS $$
SELECT (datallowconn AND has_database_privilege(oid, 'CONNECT'))::int FROM pg_database WHERE datname = db
$$;

-- Server properties as PostgreSQL has them (SERVERPROPERTY returns sql_variant; the queries CAST it).
CREATE FUNCTION sys.serverproperty(property text) RETURNS text
LANGUAGE sql STABLE AS $$
SELECT CASE lower(property)
    WHEN 'collation' THEN (SELECT datcollate::text FROM pg_database WHERE datname = current_database())
    WHEN 'edition' THEN split_part(version(), ' ', 1)
    WHEN 'productversion' THEN current_setting('server_version')
    WHEN 'isfulltextinstalled' THEN '1'
    WHEN 'isintegratedsecurityonly' THEN '0'
    WHEN 'issingleuser' THEN '0'
END
$$;

-- Database properties: the SQL Server options as PostgreSQL behaves (it has ANSI nulls, quoted identifiers, NULL
-- concatenation yielding NULL, aborting arithmetic errors, recursive triggers; no auto close or auto shrink).
CREATE FUNCTION sys.databasepropertyex(db text, property text) RETURNS text
LANGUAGE sql STABLE AS $$
SELECT CASE lower(property)
    WHEN 'collation' THEN datcollate::text
    WHEN 'status' THEN CASE WHEN datallowconn THEN 'ONLINE' ELSE 'OFFLINE' END
    WHEN 'updateability' THEN CASE WHEN pg_is_in_recovery() THEN 'READ_ONLY' ELSE 'READ_WRITE' END
    WHEN 'useraccess' THEN CASE WHEN datconnlimit = 1 THEN 'SINGLE_USER' ELSE 'MULTI_USER' END
    WHEN 'recovery' THEN CASE WHEN current_setting('wal_level') = 'minimal' THEN 'SIMPLE' ELSE 'FULL' END
    WHEN 'version' THEN current_setting('server_version_num')
    WHEN 'isautocreatestatistics' THEN (current_setting('autovacuum') = 'on')::int::text
    WHEN 'isautoupdatestatistics' THEN (current_setting('autovacuum') = 'on')::int::text
    WHEN 'istornpagedetectionenabled' THEN (current_setting('full_page_writes') = 'on')::int::text
    WHEN 'isinstandby' THEN pg_is_in_recovery()::int::text
    WHEN 'isansinulldefault' THEN '1'
    WHEN 'isansinullsenabled' THEN '1'
    WHEN 'isansipaddingenabled' THEN '1'
    WHEN 'isansiwarningsenabled' THEN '1'
    WHEN 'isarithmeticabortenabled' THEN '1'
    WHEN 'isnullconcat' THEN '1'
    WHEN 'isquotedidentifiersenabled' THEN '1'
    WHEN 'isrecursivetriggersenabled' THEN '1'
    WHEN 'isclosecursorsoncommitenabled' THEN '1'
    WHEN 'islocalcursorsdefault' THEN '1'
    WHEN 'isfulltextenabled' THEN '1'
    ELSE '0'
END
FROM pg_database WHERE datname = db
$$;

-- Object properties of tables, modules, triggers and constraints.
CREATE FUNCTION sys.objectproperty(id int, property text) RETURNS int
LANGUAGE sql STABLE AS $$
SELECT CASE lower(property)
    WHEN 'tablehasforeignkey' THEN (SELECT count(*) FILTER (WHERE contype = 'f') > 0 FROM pg_constraint WHERE conrelid = id)::int
    WHEN 'tablehasprimarykey' THEN (SELECT count(*) FILTER (WHERE contype = 'p') > 0 FROM pg_constraint WHERE conrelid = id)::int
    WHEN 'tablehasuniquecnst' THEN (SELECT count(*) FILTER (WHERE contype = 'u') > 0 FROM pg_constraint WHERE conrelid = id)::int
    WHEN 'tablehascheckcnst' THEN (SELECT count(*) FILTER (WHERE contype = 'c') > 0 FROM pg_constraint WHERE conrelid = id)::int
    WHEN 'tablehasindex' THEN (SELECT (count(*) > 0)::int FROM pg_index WHERE indrelid = id)
    WHEN 'tabletextinrowlimit' THEN (SELECT 0 FROM pg_class WHERE oid = id)
    WHEN 'tableispinned' THEN (SELECT 0 FROM pg_class WHERE oid = id)
    WHEN 'tablefulltextbackgroundupdateindexon' THEN (SELECT 0 FROM pg_class WHERE oid = id)
    WHEN 'execisstartup' THEN (SELECT 0 FROM pg_proc WHERE oid = id)
    WHEN 'execistriggerdisabled' THEN (SELECT (tgenabled = 'D')::int FROM pg_trigger WHERE oid = id)
    WHEN 'execisinserttrigger' THEN (SELECT (tgtype & 4 <> 0)::int FROM pg_trigger WHERE oid = id)
    WHEN 'execisdeletetrigger' THEN (SELECT (tgtype & 8 <> 0)::int FROM pg_trigger WHERE oid = id)
    WHEN 'execisupdatetrigger' THEN (SELECT (tgtype & 16 <> 0)::int FROM pg_trigger WHERE oid = id)
    WHEN 'execisfirstinserttrigger' THEN (SELECT 0 FROM pg_trigger WHERE oid = id)
    WHEN 'execisfirstdeletetrigger' THEN (SELECT 0 FROM pg_trigger WHERE oid = id)
    WHEN 'execisfirstupdatetrigger' THEN (SELECT 0 FROM pg_trigger WHERE oid = id)
    WHEN 'execislastinserttrigger' THEN (SELECT 0 FROM pg_trigger WHERE oid = id)
    WHEN 'execislastdeletetrigger' THEN (SELECT 0 FROM pg_trigger WHERE oid = id)
    WHEN 'execislastupdatetrigger' THEN (SELECT 0 FROM pg_trigger WHERE oid = id)
    WHEN 'cnstiscolumn' THEN (SELECT (cardinality(conkey) = 1)::int FROM pg_constraint WHERE oid = id)
    WHEN 'cnstisnottrusted' THEN (SELECT (NOT convalidated)::int FROM pg_constraint WHERE oid = id)
END
$$;

CREATE FUNCTION sys.columnproperty(id int, column_name text, property text) RETURNS int
LANGUAGE sql STABLE AS $$
SELECT CASE lower(property) WHEN 'isfulltextindexed' THEN 0 WHEN 'isindexable' THEN 1 END
FROM pg_attribute WHERE attrelid = id AND attname = column_name AND NOT attisdropped
$$;

CREATE FUNCTION sys.indexproperty(id int, index_name text, property text) RETURNS int
LANGUAGE sql STABLE AS $$
SELECT CASE lower(property) WHEN 'isfulltextkey' THEN 0 END
FROM pg_index x JOIN pg_class c ON c.oid = x.indexrelid WHERE x.indrelid = id AND c.relname = index_name
$$;

-- Objects -----------------------------------------------------------------------------------------------------------

-- Tables (U), views (V), procedures (P), functions (FN, TF for set-returning ones), triggers (TR), and the rules (R)
-- and defaults (D) of dbo.rules_and_defaults; not the catalog's own objects.
CREATE VIEW sys.objects AS
SELECT c.oid::int AS object_id, c.relname::text AS name, c.relnamespace::int AS schema_id, 0 AS parent_object_id,
       CASE WHEN c.relkind = 'v' THEN 'V' ELSE 'U' END AS type, 0 AS is_ms_shipped
FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE c.relkind IN ('r', 'p', 'v') AND n.nspname !~ '^(sys|pg_.*|information_schema)$'
  AND NOT (n.nspname = 'dbo' AND c.relname IN ('sysdatabases', 'rules_and_defaults'))
UNION ALL
SELECT p.oid::int, p.proname::text, p.pronamespace::int, 0,
       CASE WHEN p.prokind = 'p' THEN 'P' WHEN p.proretset THEN 'TF' ELSE 'FN' END, 0
FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
WHERE p.prokind IN ('f', 'p') AND n.nspname !~ '^(sys|pg_.*|information_schema)$'
UNION ALL
SELECT t.oid::int, t.tgname::text, c.relnamespace::int, t.tgrelid::int, 'TR', 0
FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE NOT t.tgisinternal AND n.nspname !~ '^(sys|pg_.*|information_schema)$'
UNION ALL
SELECT (-row_number() OVER (ORDER BY r.schema, r.name))::int, r.name, n.oid::int, 0, r.kind::text, 0
FROM dbo.rules_and_defaults r JOIN pg_namespace n ON n.nspname = r.schema;

CREATE VIEW sys.tables AS
SELECT o.object_id, o.name, o.schema_id, o.is_ms_shipped,
       CASE WHEN c.reltoastrelid <> 0 THEN COALESCE(NULLIF(c.reltablespace, 0), d.dattablespace)::int ELSE 0 END AS lob_data_space_id
FROM sys.objects o JOIN pg_class c ON c.oid = o.object_id JOIN pg_database d ON d.datname = current_database()
WHERE o.type = 'U';

-- Filegroups are tablespaces.
CREATE VIEW sys.data_spaces AS
SELECT t.oid::int AS data_space_id, t.spcname::text AS name, 'FG'::text AS type, (t.oid = d.dattablespace)::int AS is_default
FROM pg_tablespace t JOIN pg_database d ON d.datname = current_database()
WHERE t.spcname <> 'pg_global';

-- Types: PostgreSQL's base types are the system types; domains are alias types (system_type_id = the base type).
CREATE VIEW sys.types AS
SELECT t.oid::int AS user_type_id, b.oid::int AS system_type_id, t.typname::text AS name, t.typnamespace::int AS schema_id,
       (CASE WHEN b.typlen > 0 THEN b.typlen WHEN b.typname IN ('varchar', 'bpchar') AND t.typtypmod >= 4 THEN t.typtypmod - 4 ELSE -1 END)::int AS max_length,
       CASE WHEN b.typname = 'numeric' AND t.typtypmod >= 4 THEN ((t.typtypmod - 4) >> 16) & 65535 ELSE 0 END AS precision,
       CASE WHEN b.typname = 'numeric' AND t.typtypmod >= 4 THEN (t.typtypmod - 4) & 65535 ELSE 0 END AS scale,
       (NOT t.typnotnull)::int AS is_nullable, (t.typtype = 'd' OR n.nspname <> 'pg_catalog')::int AS is_user_defined,
       0 AS default_object_id, 0 AS rule_object_id
FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace JOIN pg_type b ON b.oid = COALESCE(NULLIF(t.typbasetype, 0), t.oid)
WHERE t.typtype IN ('b', 'd', 'e', 'r') AND t.typcategory <> 'A' AND t.typisdefined
  AND (n.nspname = 'pg_catalog' OR n.nspname !~ '^(sys|pg_.*|information_schema)$');

-- Columns of tables and views. A column's default (not of a generated column) is its default constraint.
CREATE VIEW sys.columns AS
SELECT a.attrelid::int AS object_id, a.attname::text AS name, a.attnum::int AS column_id,
       b.oid::int AS system_type_id, t.oid::int AS user_type_id,
       (CASE WHEN b.typlen > 0 THEN b.typlen WHEN b.typname IN ('varchar', 'bpchar') AND m.typmod >= 4 THEN m.typmod - 4 ELSE -1 END)::int AS max_length,
       CASE WHEN b.typname = 'numeric' AND m.typmod >= 4 THEN ((m.typmod - 4) >> 16) & 65535 ELSE 0 END AS precision,
       CASE WHEN b.typname = 'numeric' AND m.typmod >= 4 THEN (m.typmod - 4) & 65535 ELSE 0 END AS scale,
       (NOT a.attnotnull AND NOT t.typnotnull)::int AS is_nullable,
       (a.attidentity <> '')::int AS is_identity, (a.attgenerated <> '')::int AS is_computed,
       (b.typcategory = 'S')::int AS is_ansi_padded, 0 AS is_rowguidcol,
       (CASE WHEN co.collname = 'default' THEN d.datcollate ELSE co.collname END)::text AS collation_name,
       COALESCE(CASE WHEN a.attgenerated = '' THEN ad.oid END, 0)::int AS default_object_id, 0 AS rule_object_id
FROM pg_attribute a
JOIN sys.objects o ON o.object_id = a.attrelid AND o.type IN ('U', 'V')
JOIN pg_type t ON t.oid = a.atttypid
JOIN pg_type b ON b.oid = COALESCE(NULLIF(t.typbasetype, 0), t.oid)
CROSS JOIN LATERAL (SELECT CASE WHEN t.typtype = 'd' THEN t.typtypmod ELSE a.atttypmod END AS typmod) m
LEFT JOIN pg_collation co ON co.oid = a.attcollation
LEFT JOIN pg_attrdef ad ON ad.adrelid = a.attrelid AND ad.adnum = a.attnum
JOIN pg_database d ON d.datname = current_database()
WHERE a.attnum > 0 AND NOT a.attisdropped;

CREATE VIEW sys.identity_columns AS
SELECT d.refobjid::int AS object_id, d.refobjsubid::int AS column_id, s.seqstart::numeric AS seed_value,
       s.seqincrement::numeric AS increment_value, 0 AS is_not_for_replication
FROM pg_depend d JOIN pg_sequence s ON s.seqrelid = d.objid
WHERE d.classid = 'pg_class'::regclass AND d.refclassid = 'pg_class'::regclass AND d.deptype = 'i';

CREATE VIEW sys.computed_columns AS
SELECT ad.adrelid::int AS object_id, ad.adnum::int AS column_id, ('(' || pg_get_expr(ad.adbin, ad.adrelid) || ')')::text AS definition
FROM pg_attrdef ad JOIN pg_attribute a ON a.attrelid = ad.adrelid AND a.attnum = ad.adnum
WHERE a.attgenerated <> '';

-- Column defaults have no name in PostgreSQL: they show as system-named DF_table_column.
CREATE VIEW sys.default_constraints AS
SELECT ad.oid::int AS object_id, ('DF_' || c.relname || '_' || a.attname)::text AS name, c.relnamespace::int AS schema_id,
       ad.adrelid::int AS parent_object_id, ad.adnum::int AS parent_column_id,
       ('(' || pg_get_expr(ad.adbin, ad.adrelid) || ')')::text AS definition, 1 AS is_system_named
FROM pg_attrdef ad JOIN pg_attribute a ON a.attrelid = ad.adrelid AND a.attnum = ad.adnum JOIN pg_class c ON c.oid = ad.adrelid
WHERE a.attgenerated = '' AND NOT a.attisdropped;

-- Constraints. A name PostgreSQL generated (table_pkey, table_col_key, table_col_fkey, table_col_check) is system-named.
CREATE VIEW sys.check_constraints AS
SELECT k.oid::int AS object_id, k.conname::text AS name, k.conrelid::int AS parent_object_id, 0 AS is_disabled,
       (NOT k.convalidated)::int AS is_not_trusted, 0 AS is_not_for_replication,
       (k.conname LIKE c.relname || '\_%check')::int AS is_system_named, 1 AS uses_database_collation,
       ('(' || pg_get_expr(k.conbin, k.conrelid) || ')')::text AS definition
FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid
WHERE k.contype = 'c';

CREATE VIEW sys.foreign_keys AS
SELECT k.oid::int AS object_id, k.conname::text AS name, k.conrelid::int AS parent_object_id, k.confrelid::int AS referenced_object_id,
       EXISTS (SELECT 1 FROM pg_trigger t WHERE t.tgconstraint = k.oid AND t.tgenabled = 'D')::int AS is_disabled,
       (NOT k.convalidated)::int AS is_not_trusted, 0 AS is_not_for_replication,
       CASE k.confdeltype WHEN 'c' THEN 1 WHEN 'n' THEN 2 WHEN 'd' THEN 3 ELSE 0 END AS delete_referential_action,
       CASE k.confupdtype WHEN 'c' THEN 1 WHEN 'n' THEN 2 WHEN 'd' THEN 3 ELSE 0 END AS update_referential_action,
       (k.conname LIKE c.relname || '\_%fkey')::int AS is_system_named
FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid
WHERE k.contype = 'f';

CREATE VIEW sys.foreign_key_columns AS
SELECT k.oid::int AS constraint_object_id, f.n::int AS constraint_column_id, k.conrelid::int AS parent_object_id,
       f.fk::int AS parent_column_id, k.confrelid::int AS referenced_object_id, f.rk::int AS referenced_column_id
FROM pg_constraint k CROSS JOIN LATERAL unnest(k.conkey, k.confkey) WITH ORDINALITY AS f(fk, rk, n)
WHERE k.contype = 'f';

-- Indexes: a table without a clustered index (CLUSTER ... USING) has a heap row (index_id 0); a clustered index has
-- index_id 1, any other its oid.
CREATE VIEW sys.indexes AS
SELECT o.object_id, NULL::text AS name, 0 AS index_id, 0 AS type, 0 AS is_unique,
       COALESCE(NULLIF(c.reltablespace, 0), d.dattablespace)::int AS data_space_id, 0 AS ignore_dup_key,
       0 AS is_primary_key, 0 AS is_unique_constraint, 0 AS fill_factor, 0 AS is_padded, 0 AS is_disabled,
       1 AS allow_row_locks, 1 AS allow_page_locks, 0 AS has_filter, NULL::text AS filter_definition
FROM sys.tables o JOIN pg_class c ON c.oid = o.object_id JOIN pg_database d ON d.datname = current_database()
WHERE NOT EXISTS (SELECT 1 FROM pg_index x WHERE x.indrelid = c.oid AND x.indisclustered)
UNION ALL
SELECT x.indrelid::int, c.relname::text, CASE WHEN x.indisclustered THEN 1 ELSE x.indexrelid::int END,
       CASE WHEN x.indisclustered THEN 1 ELSE 2 END, x.indisunique::int,
       COALESCE(NULLIF(c.reltablespace, 0), d.dattablespace)::int, 0, x.indisprimary::int,
       EXISTS (SELECT 1 FROM pg_constraint k WHERE k.conindid = x.indexrelid AND k.contype = 'u')::int,
       COALESCE((SELECT substr(o, 12)::int FROM unnest(c.reloptions) o WHERE o LIKE 'fillfactor=%'), 0), 0,
       (NOT x.indisvalid)::int, 1, 1, (x.indpred IS NOT NULL)::int, pg_get_expr(x.indpred, x.indrelid)::text
FROM pg_index x JOIN pg_class c ON c.oid = x.indexrelid JOIN pg_database d ON d.datname = current_database();

CREATE VIEW sys.index_columns AS
SELECT x.indrelid::int AS object_id, CASE WHEN x.indisclustered THEN 1 ELSE x.indexrelid::int END AS index_id,
       k.n::int AS index_column_id, k.attnum::int AS column_id,
       (CASE WHEN k.n <= x.indnkeyatts THEN k.n ELSE 0 END)::int AS key_ordinal,
       (CASE WHEN k.n <= x.indnkeyatts THEN x.indoption[k.n - 1] & 1 ELSE 0 END)::int AS is_descending_key,
       (k.n > x.indnkeyatts)::int AS is_included_column
FROM pg_index x CROSS JOIN LATERAL unnest(x.indkey) WITH ORDINALITY AS k(attnum, n);

CREATE VIEW sys.key_constraints AS
SELECT k.oid::int AS object_id, k.conname::text AS name, k.conrelid::int AS parent_object_id,
       CASE WHEN x.indisclustered THEN 1 ELSE k.conindid::int END AS unique_index_id,
       CASE k.contype WHEN 'p' THEN 'PK' ELSE 'UQ' END AS type,
       (k.conname = c.relname || '_pkey' OR k.conname LIKE c.relname || '\_%key')::int AS is_system_named
FROM pg_constraint k JOIN pg_index x ON x.indexrelid = k.conindid JOIN pg_class c ON c.oid = k.conrelid
WHERE k.contype IN ('p', 'u');

CREATE VIEW sys.stats AS
SELECT x.indrelid::int AS object_id, CASE WHEN x.indisclustered THEN 1 ELSE x.indexrelid::int END AS stats_id, 0 AS no_recompute
FROM pg_index x;

-- PostgreSQL has no XML indexes.
CREATE VIEW sys.xml_indexes AS
SELECT x.indrelid::int AS object_id, x.indexrelid::int AS index_id, NULL::text AS secondary_type, NULL::int AS using_xml_index_id
FROM pg_index x WHERE false;

-- Definitions of procedures, functions, views, triggers, rules and defaults, as CREATE statements.
CREATE VIEW sys.sql_modules AS
SELECT o.object_id,
       (CASE o.type
            WHEN 'V' THEN 'CREATE VIEW ' || quote_ident(sys.schema_name(o.schema_id)) || '.' || quote_ident(o.name) || E' AS\n' || pg_get_viewdef(o.object_id)
            WHEN 'TR' THEN pg_get_triggerdef(o.object_id, true)
            WHEN 'R' THEN r.definition
            WHEN 'D' THEN r.definition
            -- SQL Server keeps a module's text as its CREATE statement: PostgreSQL's OR REPLACE is left out.
            ELSE regexp_replace(pg_get_functiondef(o.object_id), '^CREATE OR REPLACE ', 'CREATE ')
        END)::text AS definition,
       1 AS uses_ansi_nulls, 1 AS uses_quoted_identifier, 0 AS is_schema_bound
FROM sys.objects o
LEFT JOIN dbo.rules_and_defaults r ON o.type IN ('R', 'D') AND r.schema = sys.schema_name(o.schema_id) AND r.name = o.name
WHERE o.type <> 'U';

-- Principals: PostgreSQL roles. A role that can log in is a SQL user with a login of the same name.
CREATE VIEW sys.database_principals AS
SELECT r.oid::int AS principal_id, r.rolname::text AS name, CASE WHEN r.rolcanlogin THEN 'S' ELSE 'R' END AS type,
       r.oid::int AS sid,
       CASE WHEN r.rolcanlogin THEN COALESCE((SELECT n.nspname::text FROM pg_namespace n WHERE n.nspname = r.rolname), 'public') END AS default_schema_name
FROM pg_roles r WHERE r.rolname !~ '^pg_';

-- A login's default database is the one named as the role (the database a PostgreSQL client connects to by default).
CREATE VIEW sys.server_principals AS
SELECT r.rolname::text AS name, r.oid::int AS sid, r.rolname::text AS default_database_name FROM pg_roles r WHERE r.rolcanlogin;

CREATE VIEW sys.databases AS
SELECT datname::text AS name, current_setting('server_version_num')::int / 1000 AS compatibility_level FROM pg_database;
