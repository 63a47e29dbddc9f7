-- Foreign: the foreign keys of the tables (o) and the tables they reference.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS TableName,
       fk.name AS Name,
       SCHEMA_NAME(r.schema_id) AS RSchema,
       r.name AS RTableName,
       CAST(fk.is_disabled AS bit) AS FkeyCnstIsDisabled,
       CAST(CASE WHEN fk.delete_referential_action = 1 THEN 1 ELSE 0 END AS bit) AS FkeyDeleteCascade,
       CAST(CASE WHEN fk.update_referential_action = 1 THEN 1 ELSE 0 END AS bit) AS FkeyUpdateCascade,
       CAST(OBJECTPROPERTY(fk.object_id, 'CnstIsColumn') AS bit) AS FkeyCnstIsColumn,
       CAST(fk.is_not_trusted AS bit) AS FkeyCnstIsNotTrusted,
       CAST(fk.is_not_for_replication AS bit) AS FkeyCnstIsNotForReplication,
       CAST(fk.is_system_named AS bit) AS NoName,
       CAST(NULL AS nvarchar(4000)) AS GeneratedName
FROM sys.foreign_keys fk
INNER JOIN sys.tables o ON o.object_id = fk.parent_object_id
INNER JOIN sys.objects r ON r.object_id = fk.referenced_object_id
WHERE o.is_ms_shipped = 0 {0}
