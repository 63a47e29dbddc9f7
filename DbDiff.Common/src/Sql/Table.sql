-- Table: the user tables with their data and text/image filegroups.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS TableName,
       CAST(OBJECTPROPERTY(o.object_id, 'TableHasForeignKey') AS bit) AS TableHasForeignKey,
       CAST(OBJECTPROPERTY(o.object_id, 'TableHasIndex') AS bit) AS TableHasIndex,
       CAST(OBJECTPROPERTY(o.object_id, 'TableHasPrimaryKey') AS bit) AS TableHasPrimaryKey,
       ISNULL(ds.name, '') AS TableFileGroup,
       CAST(OBJECTPROPERTY(o.object_id, 'TableTextInRowLimit') AS int) AS TableTextInRowLimit,
       CAST(OBJECTPROPERTY(o.object_id, 'TableIsPinned') AS bit) AS TableIsPinned,
       CAST(OBJECTPROPERTY(o.object_id, 'TableFullTextBackgroundUpdateIndexOn') AS bit) AS TableFullTextBackgroundUpdateIndexOn,
       ISNULL(lob.name, '') AS TextFileGroup,
       CAST(OBJECTPROPERTY(o.object_id, 'TableHasUniqueCnst') AS bit) AS TableHasUniqueCnst,
       CAST(OBJECTPROPERTY(o.object_id, 'TableHasCheckCnst') AS bit) AS TableHasCheckCnst
FROM sys.tables o
LEFT JOIN sys.indexes i ON i.object_id = o.object_id AND i.index_id IN (0, 1)
LEFT JOIN sys.data_spaces ds ON ds.data_space_id = i.data_space_id
LEFT JOIN sys.data_spaces lob ON lob.data_space_id = o.lob_data_space_id
WHERE o.is_ms_shipped = 0 {0}
