-- Server: the server's properties. @ProcSchema and @Name hold the server name.
SELECT @ProcSchema AS Server,
       @Name AS Name,
       CAST(SERVERPROPERTY('Collation') AS nvarchar(128)) AS Collation,
       CAST(SERVERPROPERTY('Edition') AS nvarchar(128)) AS Edition,
       CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128)) AS ProcuctVersion,
       CAST(SERVERPROPERTY('ProductLevel') AS nvarchar(128)) AS ProductLevel,
       CAST(SERVERPROPERTY('IsFullTextInstalled') AS bit) AS IsFullTextInstalled,
       CAST(SERVERPROPERTY('IsIntegratedSecurityOnly') AS bit) AS IsIntegratedSecurityOnly,
       CAST(SERVERPROPERTY('IsSingleUser') AS bit) AS IsSingleUser,
       CAST(DATABASEPROPERTYEX(DB_NAME(), 'IsSyncWithBackup') AS bit) AS IsSyncWithBackup
