-- Fields: the columns of the tables (o). Length is in characters, 0 for max; DataTypeName is the declared type,
-- BaseTypeName its system type; ConstrName is the column's default constraint, DefConstrName a bound default.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS TableName,
       c.name AS Name,
       CAST(c.column_id AS int) AS ColId,
       TYPE_NAME(c.user_type_id) AS DataTypeName,
       TYPE_NAME(c.system_type_id) AS BaseTypeName,
       CAST(CASE WHEN c.max_length = -1 THEN 0
                 WHEN TYPE_NAME(c.system_type_id) IN ('nchar', 'nvarchar') THEN c.max_length / 2
                 ELSE c.max_length END AS int) AS Length,
       CAST(c.[precision] AS int) AS [Precision],
       CAST(CASE WHEN TYPE_NAME(c.system_type_id) IN ('decimal', 'numeric') THEN c.scale END AS int) AS Scale,
       CAST(c.is_nullable AS bit) AS AllowsNull,
       CAST(c.is_identity AS bit) AS IsIdentity,
       CAST(ic.seed_value AS decimal(38, 0)) AS IdentSeed,
       CAST(ic.increment_value AS decimal(38, 0)) AS IdentIncr,
       dc.name AS ConstrName,
       CAST(dc.is_system_named AS bit) AS ConstrNameIsGenerated,
       SCHEMA_NAME(d.schema_id) AS DefConstrSchema,
       d.name AS DefConstrName,
       CAST(c.is_computed AS bit) AS IsComputed,
       ISNULL(cc.definition, '') AS ComputedText,
       CAST(ISNULL(ic.is_not_for_replication, 0) AS bit) AS IsIdNotForRepl,
       CAST(COLUMNPROPERTY(c.object_id, c.name, 'IsFulltextIndexed') AS bit) AS IsFulltextIndexed,
       CAST(c.is_ansi_padded AS bit) AS UsesAnsiTrim,
       SCHEMA_NAME(r.schema_id) AS RuleSchema,
       r.name AS RuleName,
       c.collation_name AS Collation,
       CAST(COLUMNPROPERTY(c.object_id, c.name, 'IsIndexable') AS bit) AS IsIndexable,
       CAST(c.system_type_id AS int) AS ColType,
       CAST(c.is_rowguidcol AS bit) AS IsRowGuidCol,
       SCHEMA_NAME(dc.schema_id) AS ConstrSchema,
       CAST(NULL AS nvarchar(128)) AS RoleSchema,
       CAST(NULL AS nvarchar(128)) AS RoleName
FROM sys.columns c
INNER JOIN sys.tables o ON o.object_id = c.object_id
LEFT JOIN sys.identity_columns ic ON ic.object_id = c.object_id AND ic.column_id = c.column_id
LEFT JOIN sys.computed_columns cc ON cc.object_id = c.object_id AND cc.column_id = c.column_id
LEFT JOIN sys.default_constraints dc ON dc.object_id = c.default_object_id
LEFT JOIN sys.objects d ON d.object_id = c.default_object_id AND d.type = 'D' AND d.parent_object_id = 0
LEFT JOIN sys.objects r ON r.object_id = c.rule_object_id
WHERE o.is_ms_shipped = 0 {0}
