-- DefaultCnst: the default constraints of the tables (o) and their expressions.
SELECT SCHEMA_NAME(dc.schema_id) AS SchemaName,
       dc.name AS Name,
       dc.definition AS Definition
FROM sys.default_constraints dc
INNER JOIN sys.tables o ON o.object_id = dc.parent_object_id
WHERE o.is_ms_shipped = 0 {0}
