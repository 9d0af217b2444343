-- Template of ProjectConfig.mdb (one per instrument group, copied from AccessDB), built by sqlite3 at build time.
-- Column types are Jet's: LONG (Long), SMALLINT (Integer), TEXT, DATETIME, BIT (Yes/No), DOUBLE; Id is Jet's AutoNumber.
CREATE TABLE ProjectMain ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ProName] TEXT, [ShmPath] TEXT, [ShmKey] TEXT, [CreateTime] DATETIME,
  [ModifyTime] DATETIME, [State] LONG, [SelectState] LONG);
CREATE TABLE ProjectDB ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ProjectMainId] LONG, [DBName] TEXT, [DBDiscPath] TEXT, [DBAbsPath] TEXT,
  [DBKey] TEXT, [DBType] SMALLINT, [DBState] SMALLINT, [IsEvent] SMALLINT, [DBCreateTime] DATETIME, [CreateTime] DATETIME, [ModifyTime] DATETIME);
CREATE TABLE ReadHis ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [RecID] LONG, [ReadState] LONG, [ChNumber] LONG, [CurrentChl] LONG,
  [ReadRealDataState] LONG, [ReadCycle] LONG, [ReadAddr] LONG, [RegisterNum] LONG, [Read01Num] LONG, [Read01Addr] LONG,
  [StartTime] TEXT, [EndTime] TEXT, [FloatStyle] TEXT, [Percent] DOUBLE, [ReadYear] BIT, [ReadMonth] BIT, [ReadDay] BIT, [ReadHour] BIT,
  [ReadPower] BIT, [ReadLog] BIT, [ReadAlarm] BIT, [ReadCul] BIT, [ReadOnOff] BIT, [ReadSin] BIT);
CREATE TABLE ReadRealTask ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ReadRealVal] LONG);
CREATE TABLE OemCfgInfo ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [RecId] LONG, [ChanelNumber] LONG, [Type] LONG, [Decimals] LONG,
  [Tag] TEXT, [Unit] TEXT, [Desc] TEXT, [RangeH] DOUBLE, [RangeL] DOUBLE);
CREATE TABLE QueryCondition ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [SaveName] TEXT, [SaveTime] TEXT, [CurrentProject] TEXT,
  [CurrentProLocation] TEXT, [CurrentRect] TEXT, [CurrentStartTime] TEXT, [CurrentEndTime] TEXT, [CurrentText] TEXT, [CurrentForms] LONG);
CREATE TABLE MeGroupMain ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [GroupName] TEXT, [MeDataMainId] LONG, [SpanTime] LONG, [SpanTimeTypeId] LONG,
  [IntervalMult] LONG, [ShowYModel] LONG, [ShowBeginTime] DATETIME, [ShowEndTime] DATETIME);
CREATE TABLE MeGroupDtl ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [GroupMainId] LONG, [MeGroupDataId] LONG, [FileId] LONG, [MeDataCfgId] LONG,
  [HisChlNum] LONG, [Decimals] LONG, [AISample] LONG, [Check] LONG, [TimeSpan] LONG, [ChlRangeL] LONG, [ChlRangeH] LONG, [RlyChlName] TEXT,
  [Unit] TEXT, [ChlDesc] TEXT, [ChlUserInfo] TEXT, [Tag] TEXT, [ChlColor] TEXT, [RecPath] TEXT, [FileName] TEXT, [RecName] TEXT, [StrDate] DATETIME);
CREATE TABLE MeGroupDataMain ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [GroupMainId] TEXT, [MeDataMainId] LONG, [MeDataCfgMainId] LONG,
  [IntervalTime] LONG, [IntervalTimeTypeId] LONG, [RecordName] TEXT, [ProPath] TEXT, [RecName] TEXT, [DBAbsPath] TEXT, [TableName] TEXT,
  [SchBeginTime] DATETIME, [SchEndTime] DATETIME);

-- The real-time read interval in seconds, read and updated as the row Id 1.
INSERT INTO ReadRealTask ([Id], [ReadRealVal]) VALUES (1, 1);
