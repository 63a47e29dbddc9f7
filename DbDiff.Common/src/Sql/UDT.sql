-- UDT: the alias types with their base type and bound default and rule.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS Name,
       CAST(o.is_nullable AS bit) AS AllowNulls,
       CAST(o.max_length AS int) AS Length,
       CAST(o.[precision] AS int) AS [Precision],
       CAST(o.scale AS int) AS Scale,
       TYPE_NAME(o.system_type_id) AS BaseType,
       SCHEMA_NAME(d.schema_id) AS DefaultSchema,
       d.name AS DefaultName,
       SCHEMA_NAME(r.schema_id) AS RuleSchema,
       r.name AS RuleName
FROM sys.types o
LEFT JOIN sys.objects d ON d.object_id = o.default_object_id
LEFT JOIN sys.objects r ON r.object_id = o.rule_object_id
WHERE o.is_user_defined = 1 {0}
