-- Default: the default objects (CREATE DEFAULT), not the default constraints.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS Name
FROM sys.objects o
WHERE o.type = 'D' AND o.parent_object_id = 0 {0}
