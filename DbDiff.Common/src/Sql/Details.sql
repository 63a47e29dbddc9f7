-- Details: the whole definition of each procedure, view, function, trigger, rule and default, one row per object;
-- ObjectType is the name of its DatabaseObjectTypes member.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS Name,
       CASE o.type WHEN 'P' THEN 'Procedure' WHEN 'V' THEN 'View' WHEN 'TR' THEN 'Trigger'
                   WHEN 'R' THEN 'Rule' WHEN 'D' THEN 'Default' ELSE 'Function' END AS ObjectType,
       m.definition AS Text
FROM sys.objects o
INNER JOIN sys.sql_modules m ON m.object_id = o.object_id
WHERE o.type IN ('P', 'V', 'TR', 'FN', 'IF', 'TF', 'R', 'D') AND o.is_ms_shipped = 0 {0}
