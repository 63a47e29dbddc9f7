-- User: the database users (not the fixed dbo, guest, INFORMATION_SCHEMA and sys), their logins and the logins' default
-- databases.
SELECT dp.name AS Name,
       ISNULL(sp.name, '') AS LoginName,
       sp.default_database_name AS DbName,
       CAST(CASE WHEN dp.type = 'S' THEN 1 ELSE 0 END AS bit) AS IsSqlUser,
       dp.default_schema_name AS DefaultSchemaName
FROM sys.database_principals dp
LEFT JOIN sys.server_principals sp ON sp.sid = dp.sid
WHERE dp.type IN ('S', 'U', 'G') AND dp.principal_id > 4
