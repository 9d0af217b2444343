-- Template of MeterConfig.mdb (one per instrument, copied from AccessDB), built by sqlite3 at build time.
-- Column types are Jet's: LONG (Long), SMALLINT (Integer), TEXT, DATETIME, BIT (Yes/No), DOUBLE; Id is Jet's AutoNumber.
CREATE TABLE MeterInfo ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [MeterName] TEXT, [IPAddress] TEXT, [FenreTroPort] TEXT,
  [CreateTime] DATETIME, [ModifyTime] DATETIME, [RecInfoId] LONG, [CommRednyId] LONG, [RecAddress] LONG, [CommPortNoId] LONG,
  [BaudRateId] LONG, [ParityId] LONG, [DataBitsId] LONG, [StopBitId] LONG, [ModbusPort] LONG, [DelayTime] LONG, [RealDataDelay] LONG,
  [DefSample] LONG, [ReSendTime] LONG, [MeterState] LONG, [CommTypeId] LONG, [ChNumber] LONG, [OnOffChNumber] LONG);
-- DBState 1: history database, 2: real-time or event database.
CREATE TABLE MeDBInfo ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [DBName] TEXT, [DBKey] TEXT, [DBDiscPath] TEXT, [DBAbsPath] TEXT, [DBState] SMALLINT);
CREATE TABLE MeDataCfgMain ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Desc] TEXT, [IntervalTime] LONG, [IntervalTimeTypeId] LONG, [RefCycle] LONG,
  [CreateTime] DATETIME, [ModifyTime] DATETIME, [DataFormId] SMALLINT, [HisDataLenId] SMALLINT, [PrintComPortId] SMALLINT, [CodeFormId] SMALLINT,
  [NumAI] SMALLINT, [NumAO] SMALLINT, [NumDI] SMALLINT, [NumDO] SMALLINT, [NumContr] SMALLINT, [NumMath] SMALLINT, [CollectCycle] SMALLINT,
  [ScreenPro] SMALLINT, [CodeForm] SMALLINT, [MeterState] SMALLINT);
CREATE TABLE MeDataCfgDtl ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [MeDataCfgId] LONG, [AISample] LONG, [ChlType] LONG, [VacID] LONG,
  [HisChlNum] SMALLINT, [Decimals] SMALLINT, [Check] SMALLINT, [RlyChlName] TEXT, [Tag] TEXT, [Unit] TEXT, [ChlDesc] TEXT, [ChlUserInfo] TEXT,
  [ChlColor] TEXT, [ChlDescNO] TEXT, [ChlDescOFF] TEXT, [VacPath] TEXT, [ChlRangeL] DOUBLE, [ChlRangeH] DOUBLE, [IsShowVAC] BIT DEFAULT 0);
CREATE TABLE MeDataMain ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [RecordName] TEXT, [DelTime] TEXT, [MeDataCfgMainId] SMALLINT, [AMState] SMALLINT,
  [AllBeginTime] DATETIME, [AllEndTime] DATETIME, [GridColor] LONG, [BackColor] LONG, [XGrid] LONG, [YGrid] LONG, [ShowGrid] LONG,
  [InterVal] LONG, [ReadChlNum] LONG);
CREATE TABLE MeDataDtl ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [MeDataMainId] LONG, [SaveDBInfoId] LONG, [FileGetTypeId] SMALLINT,
  [HisChanNum] SMALLINT, [ADState] SMALLINT, [FileName] TEXT, [TableName] TEXT, [BeginTime] DATETIME, [EndTime] DATETIME);
CREATE TABLE MeDataTag ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [MeDataMainId] LONG, [StartCount] LONG, [endCount] LONG, [TagInfo] TEXT,
  [TagTime] DATETIME, [IsShowValue] SMALLINT);
CREATE TABLE MeteReadInfo ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ReadStartTime] TEXT, [ReadEndTime] TEXT, [RecState] LONG);
