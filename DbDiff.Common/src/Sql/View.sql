-- View: the views.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS Name,
       CAST(m.uses_quoted_identifier AS bit) AS IsQuotedIdentsOn,
       CAST(m.uses_ansi_nulls AS bit) AS IsAnsiNullsOn,
       CAST(m.is_schema_bound AS bit) AS IsSchemaBound
FROM sys.objects o
INNER JOIN sys.sql_modules m ON m.object_id = o.object_id
WHERE o.type = 'V' AND o.is_ms_shipped = 0 {0}
