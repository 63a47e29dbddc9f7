-- ForeignKey: the column pairs of the foreign keys of the tables (o), in key order.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS TableName,
       fk.name AS Name,
       pc.name AS Fkey,
       rc.name AS Rkey,
       CAST(fkc.constraint_column_id AS int) AS KeyNo
FROM sys.foreign_key_columns fkc
INNER JOIN sys.foreign_keys fk ON fk.object_id = fkc.constraint_object_id
INNER JOIN sys.tables o ON o.object_id = fkc.parent_object_id
INNER JOIN sys.columns pc ON pc.object_id = fkc.parent_object_id AND pc.column_id = fkc.parent_column_id
INNER JOIN sys.columns rc ON rc.object_id = fkc.referenced_object_id AND rc.column_id = fkc.referenced_column_id
WHERE o.is_ms_shipped = 0 {0}
