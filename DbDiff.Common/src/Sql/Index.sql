-- Index: the indexes of the tables (o), heaps left out. NoName marks a system-named primary key or unique constraint;
-- SecondaryXmlIndex is 0 for a primary XML index or a relational one, 1 PATH, 2 PROPERTY, 3 VALUE.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS TableName,
       i.name AS Name,
       CAST(i.fill_factor AS int) AS IndexFillFactor,
       CAST(CASE WHEN i.type = 1 THEN 1 ELSE 0 END AS bit) AS IsClustered,
       CAST(INDEXPROPERTY(i.object_id, i.name, 'IsFulltextKey') AS bit) AS IsFullTextKey,
       CAST(i.is_padded AS bit) AS IsPadIndex,
       ISNULL(ds.name, '') AS IndexFileGroup,
       CAST(i.is_disabled AS bit) AS IdxCnstIsDisabled,
       CAST(ISNULL(OBJECTPROPERTY(kc.object_id, 'CnstIsNotTrusted'), 0) AS bit) AS IdxCnstIsNotTrusted,
       CAST(i.is_unique AS bit) AS IsUnique,
       CAST(i.is_primary_key AS bit) AS IsPrimaryKey,
       CAST(ISNULL(kc.is_system_named, 0) AS bit) AS NoName,
       CAST(CASE WHEN i.is_primary_key = 1 OR i.is_unique_constraint = 1 THEN 1 ELSE 0 END AS bit) AS IsConstraint,
       CAST(ISNULL(s.no_recompute, 0) AS bit) AS NoRecompute,
       CAST(i.ignore_dup_key AS int) AS IgnoreDupKey,
       CAST(i.index_id AS int) AS IndId,
       CAST(NULL AS nvarchar(4000)) AS GeneratedName,
       CAST(i.allow_page_locks AS bit) AS IsPageLockAllowed,
       CAST(i.allow_row_locks AS bit) AS IsRowLockAllowed,
       CAST(i.is_disabled AS bit) AS IsDisabled,
       CAST(i.has_filter AS bit) AS HasFilter,
       i.filter_definition AS FilterDefinition,
       CASE WHEN ds.type = 'PS' THEN ds.name END AS PartitionSchema,
       CAST(CASE WHEN i.type = 3 THEN 1 ELSE 0 END AS bit) AS IsXmlIndex,
       CAST(CASE xi.secondary_type WHEN 'P' THEN 1 WHEN 'R' THEN 2 WHEN 'V' THEN 3 ELSE 0 END AS int) AS SecondaryXmlIndex,
       px.name AS PrimaryXmlIndexName,
       CAST(ISNULL(ds.is_default, 0) AS bit) AS IndexFileGroupIsDefault
FROM sys.indexes i
INNER JOIN sys.tables o ON o.object_id = i.object_id
LEFT JOIN sys.key_constraints kc ON kc.parent_object_id = i.object_id AND kc.unique_index_id = i.index_id
LEFT JOIN sys.stats s ON s.object_id = i.object_id AND s.stats_id = i.index_id
LEFT JOIN sys.data_spaces ds ON ds.data_space_id = i.data_space_id
LEFT JOIN sys.xml_indexes xi ON xi.object_id = i.object_id AND xi.index_id = i.index_id
LEFT JOIN sys.indexes px ON px.object_id = xi.object_id AND px.index_id = xi.using_xml_index_id
WHERE i.type > 0 AND o.is_ms_shipped = 0 {0}
