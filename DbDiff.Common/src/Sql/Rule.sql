-- Rule: the rule objects (CREATE RULE).
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS Name
FROM sys.objects o
WHERE o.type = 'R' {0}
