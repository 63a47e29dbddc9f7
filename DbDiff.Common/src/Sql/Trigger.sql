-- Trigger: the DML triggers, with their firing order and events.
SELECT SCHEMA_NAME(o.schema_id) AS SchemaName,
       o.name AS Name,
       CAST(m.uses_quoted_identifier AS bit) AS IsQuotedIdentsOn,
       CAST(m.uses_ansi_nulls AS bit) AS IsAnsiNullsOn,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsFirstDeleteTrigger') AS bit) AS IsFirstDeleteTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsFirstInsertTrigger') AS bit) AS IsFirstInsertTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsFirstUpdateTrigger') AS bit) AS IsFirstUpdateTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsLastDeleteTrigger') AS bit) AS IsLastDeleteTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsLastInsertTrigger') AS bit) AS IsLastInsertTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsLastUpdateTrigger') AS bit) AS IsLastUpdateTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsTriggerDisabled') AS bit) AS TriggerIsDisabled,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsDeleteTrigger') AS bit) AS ExecIsDeleteTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsInsertTrigger') AS bit) AS ExecIsInsertTrigger,
       CAST(OBJECTPROPERTY(o.object_id, 'ExecIsUpdateTrigger') AS bit) AS ExecIsUpdateTrigger
FROM sys.objects o
INNER JOIN sys.sql_modules m ON m.object_id = o.object_id
WHERE o.type = 'TR' AND o.is_ms_shipped = 0 {0}
