-- Template of a meter data database (MeterDB.mdb, copied per history, real-time and event database), built by sqlite3
-- at build time. It holds only its key; the data tables are created at run time.
CREATE TABLE DBKey ([Id] SMALLINT PRIMARY KEY, [KeyCode] TEXT, [CreateTime] DATETIME);
