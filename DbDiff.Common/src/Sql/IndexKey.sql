-- IndexKey: the key and included columns of the indexes of the tables (o); included columns follow the keys in KeyNo.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS TableName,
       i.name AS Name,
       c.name AS ColumnName,
       CAST(CASE WHEN ic.is_included_column = 1 THEN ic.index_column_id ELSE ic.key_ordinal END AS int) AS KeyNo,
       CAST(ic.is_descending_key AS bit) AS IsDescending,
       CAST(i.index_id AS int) AS IndId,
       CAST(ic.is_included_column AS bit) AS IsIncluded
FROM sys.index_columns ic
INNER JOIN sys.indexes i ON i.object_id = ic.object_id AND i.index_id = ic.index_id
INNER JOIN sys.columns c ON c.object_id = ic.object_id AND c.column_id = ic.column_id
INNER JOIN sys.tables o ON o.object_id = ic.object_id
WHERE i.type > 0 AND o.is_ms_shipped = 0 {0}
