-- Check: the check constraints of the tables (o) and their expressions.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS TableName,
       cc.name AS Name,
       CAST(cc.is_system_named AS bit) AS NoName,
       CAST(cc.is_disabled AS bit) AS CnsIsDisabled,
       CAST(cc.is_not_trusted AS bit) AS CnsIsNotTrusted,
       CAST(cc.is_not_for_replication AS bit) AS CnsNotForReplication,
       CAST(cc.object_id AS int) AS Id,
       CAST(NULL AS nvarchar(4000)) AS GeneratedName,
       CAST(cc.uses_database_collation AS bit) AS UsesDatabaseCollation,
       cc.definition AS Definition
FROM sys.check_constraints cc
INNER JOIN sys.tables o ON o.object_id = cc.parent_object_id
WHERE o.is_ms_shipped = 0 {0}
