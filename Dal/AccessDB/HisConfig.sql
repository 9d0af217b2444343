-- Template of AccessDB\HisConfig.mdb (the application's own settings), built by sqlite3 at build time.
-- Column types are Jet's: LONG (Long), SMALLINT (Integer), TEXT, DATETIME, BIT (Yes/No), DOUBLE;
-- Id is Jet's AutoNumber. LanguageId 0 is Chinese (zh-CN), 1 English.
CREATE TABLE Language ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Language] TEXT, [IsUsed] SMALLINT);
CREATE TABLE BaudRateType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [BaudRateName] TEXT);
CREATE TABLE ParityType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [ParityName] TEXT);
CREATE TABLE DataBitsType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [DataBitsName] TEXT);
CREATE TABLE StopBitType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [StopBitName] TEXT);
CREATE TABLE CommPortNoType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [CommPortNoName] TEXT);
CREATE TABLE CommParaType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [CommParaName] TEXT);
CREATE TABLE CommRednyType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [CommRednyName] TEXT);
CREATE TABLE CodeFormType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [CodeFormName] TEXT);
CREATE TABLE DataFormType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [DataFormName] TEXT);
CREATE TABLE PrintComPortType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [PrintComPortName] TEXT);
CREATE TABLE FaceTimeType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [FaceTime] TEXT);
CREATE TABLE FileGetType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [FileGet] TEXT);
CREATE TABLE HisDataLenType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [HisDataLenName] TEXT);
CREATE TABLE SchCodeType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [SchCode] TEXT);
CREATE TABLE SchTimeType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [TimeTypeName] TEXT);
CREATE TABLE TimeType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [TimeCode] TEXT, [TimeName] TEXT);
CREATE TABLE CommType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [CommTypeName] TEXT);
CREATE TABLE CoInfo ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [SoftName] TEXT, [Copyright] TEXT, [Version] TEXT, [Notice] TEXT,
  [AlarmInfo] TEXT, [CoName] TEXT, [AboutName] TEXT, [CoNet] TEXT, [LoadImage] TEXT);
CREATE TABLE AppPath ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [AppPath] TEXT, [AppState] LONG);
CREATE TABLE RecClass ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [ClassName] TEXT, [ClassCode] TEXT, [ClassDesc] TEXT,
  [MeasureUpper] LONG, [MeasureLower] LONG, [State] LONG);
CREATE TABLE RecInfo ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ClassId] LONG, [LanguageId] LONG, [TypeId] LONG, [VersionId] LONG, [State] LONG,
  [AIMax] LONG, [AOMax] LONG, [DIMax] LONG, [DOMax] LONG, [VAMax] LONG, [VDMax] LONG, [FIMax] LONG, [FOMax] LONG, [PWMMax] LONG, [HISMax] LONG,
  [Name] TEXT, [Code] TEXT, [Desc] TEXT, [DevImage] TEXT, [OemName] TEXT);
CREATE TABLE RecType ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TypeId] LONG, [TypeCode] TEXT, [TypeName] TEXT);
CREATE TABLE RecVersion ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [VersionId] LONG, [VersionCode] TEXT, [VersionName] TEXT);
CREATE TABLE YAxisConfig ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [Color] TEXT, [Yname] TEXT);
CREATE TABLE MulYConfig ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [GridColor] LONG, [BackColor] LONG, [XGrid] LONG, [ShowGrid] LONG, [YGrid] LONG);
CREATE TABLE ZKFile ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ZKFileName] TEXT, [ZKFilePath] TEXT);
CREATE TABLE ProjectMain ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ProName] TEXT, [ShmPath] TEXT, [ShmKey] TEXT, [CreateTime] DATETIME,
  [ModifyTime] DATETIME, [State] LONG, [SelectState] LONG);
-- Code tables of the recorder frames, read with SELECT * and looked up by code; the value is the fourth column.
CREATE TABLE TimeInfo ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TimeCode] LONG, [TimeSpan] LONG);
CREATE TABLE UnitCode ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [UnitCode] LONG, [UnitName] TEXT);
CREATE TABLE C3000UnitCode ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [UnitCode] LONG, [UnitName] TEXT);
CREATE TABLE R5000UnitCode ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [UnitCode] LONG, [UnitName] TEXT);
CREATE TABLE TagCode ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [LanguageId] LONG, [TagCode] LONG, [TagName] TEXT);

INSERT INTO Language ([Id], [Language], [IsUsed]) VALUES (0, 'zh-CN', 1), (1, 'en-US', 1);

-- Serial settings: the names are what the serial port takes (numbers), the parity TypeId is System.IO.Ports.Parity.
INSERT INTO BaudRateType ([LanguageId], [TypeId], [BaudRateName]) SELECT l.[Id], v.column1, v.column2 FROM Language l,
  (VALUES (1, '1200'), (2, '2400'), (3, '4800'), (4, '9600'), (5, '19200'), (6, '38400'), (7, '57600'), (8, '115200')) v ORDER BY l.[Id], v.column1;
INSERT INTO ParityType ([LanguageId], [TypeId], [ParityName]) VALUES
  (0, 0, '无校验'), (0, 1, '奇校验'), (0, 2, '偶校验'), (1, 0, 'None'), (1, 1, 'Odd'), (1, 2, 'Even');
INSERT INTO DataBitsType ([LanguageId], [TypeId], [DataBitsName]) VALUES (0, 4, '7'), (0, 5, '8');
INSERT INTO StopBitType ([LanguageId], [TypeId], [StopBitName]) VALUES (0, 1, '1'), (0, 2, '2');
INSERT INTO CommPortNoType ([LanguageId], [TypeId], [CommPortNoName]) VALUES (0, 1, 'COM1'), (0, 2, 'COM2'), (0, 3, 'COM3'), (0, 4, 'COM4');
-- CommTypeName is what the media layer switches on.
INSERT INTO CommType ([LanguageId], [TypeId], [CommTypeName]) VALUES (0, 0, 'Comm'), (0, 1, 'Eth');
-- The recorder's own settings, named as Model.Meter.GeneralInfo names them.
INSERT INTO CommRednyType ([LanguageId], [TypeId], [CommRednyName]) VALUES (0, 0, '不冗余'), (0, 1, '使用通道一'), (0, 2, '使用通道二'), (0, 3, '同时使用');
INSERT INTO DataFormType ([LanguageId], [TypeId], [DataFormName]) VALUES
  (0, 0, '(-32767~32767, -30000~30000表示0~100%)'), (0, 1, '(0~65535，0~65535表示0~100%)');
INSERT INTO HisDataLenType ([LanguageId], [TypeId], [HisDataLenName]) VALUES (0, 1, '1字节'), (0, 2, '2字节');
INSERT INTO PrintComPortType ([LanguageId], [TypeId], [PrintComPortName]) VALUES (0, 0, '无'), (0, 1, 'port1'), (0, 2, 'port2');
INSERT INTO CodeFormType ([LanguageId], [TypeId], [CodeFormName]) VALUES (0, 0, 'GBK＋ASCII'), (0, 1, 'ASCII'), (0, 2, 'UNICODE');
INSERT INTO FileGetType ([LanguageId], [TypeId], [FileGet]) VALUES (0, 0, '下载'), (0, 1, '历史读取'), (0, 2, '实时读取');
INSERT INTO TimeType ([LanguageId], [TypeId], [TimeCode], [TimeName]) VALUES (0, 0, 'ms', '毫秒'), (0, 1, 's', '秒'), (0, 2, 'min', '分'), (0, 3, 'h', '时');

INSERT INTO CoInfo ([LanguageId], [SoftName], [Copyright], [Version], [CoName], [AboutName]) VALUES
  (0, 'Velmeto mHIS 7.0', '(C) 2000 - 2014', '7.0', '示例科技公司', 'M系列仪表历史数据管理软件'),
  (1, 'Velmeto mHIS 7.0', '(C) 2000 - 2014', '7.0', 'Example Technology Co.', 'History data manager for M series recorders');

-- Recorder series (RecClass) and models (RecInfo): class 48 holds the models whose OEM names Program.UpdateOemInfo
-- sets; class 43 holds the other models DBAccess.DeviceFactory knows. Both are listed by the standard build (State 1).
INSERT INTO RecClass ([Id], [LanguageId], [ClassName], [ClassCode], [State]) VALUES (43, 0, '其他系列', 'OTHER', 1), (48, 0, 'M系列', 'M', 1);
INSERT INTO RecInfo ([ClassId], [LanguageId], [State], [Name], [Code], [Desc], [DevImage], [OemName])
  SELECT v.column1, 0, 1, v.column2, v.column2, '0', v.column2 || '.png', v.column2 FROM (VALUES
  (48, 'mR3000'), (48, 'mR4000'), (48, 'mR5000'), (48, 'mR3300'), (48, 'mR4300'), (48, 'mR3600'), (48, 'mR4600'),
  (43, 'R1000'), (43, 'C1000'), (43, 'F1000'), (43, 'C3000'), (43, 'R3100'), (43, 'R4100'), (43, 'R4500'),
  (43, 'C3900'), (43, 'E6500'), (43, 'U6-200'), (43, 'U6-2001'), (43, 'AR3000'), (43, 'AR4000'), (43, 'F1000E'),
  (43, 'C1000E'), (43, 'R1000E'), (43, 'AR3500'), (43, 'AR4500'), (43, 'AR3100'), (43, 'AR4100'), (43, 'CPR3000'),
  (43, 'CPR4000'), (43, 'C3100'), (43, 'C4100'), (43, 'C3200'), (43, 'C4200'), (43, 'CPC3200'), (43, 'CPC4200'),
  (43, 'C3500'), (43, 'AR6000'), (43, 'C6000'), (43, 'AR60001'), (43, 'C60001'), (43, 'CPC3500'), (43, 'C3600'),
  (43, 'R3000'), (43, 'R4000'), (43, 'R5000')) v;
-- The 1500 models read over Modbus: FrmGetRealData and FrmReadInfo know them by the Ids 80 to 83.
INSERT INTO RecInfo ([Id], [ClassId], [LanguageId], [State], [Name], [Code], [Desc], [DevImage], [OemName])
  SELECT v.column1, 48, 0, 1, v.column2, v.column2, '0', v.column2 || '.png', v.column2 FROM (VALUES
  (80, 'mR1500'), (81, 'mC1500'), (82, 'mF1500'), (83, 'mL1500')) v;
-- Series and type codes as Model.Meter.GeneralInfo names them (seriesDesc, typeDesc).
INSERT INTO RecType ([LanguageId], [TypeId], [TypeCode], [TypeName]) VALUES
  (0, 0, 'R', 'R'), (0, 1, 'C', 'C'), (0, 2, 'F', 'F'), (0, 128, 'mR', 'mR'), (0, 129, 'mC', 'mC'), (0, 130, 'mF', 'mF');
INSERT INTO RecVersion ([LanguageId], [VersionId], [VersionCode], [VersionName]) VALUES
  (0, 1, '1000', '1000'), (0, 2, '2000', '2000'), (0, 3, '3000', '3000'), (0, 4, '4000', '4000'), (0, 5, '5000', '5000'),
  (0, 49, '3100', '3100'), (0, 53, '3500', '3500'), (0, 65, '4100', '4100'), (0, 69, '4500', '4500');

-- Compare view settings (the row Id 0 that DalMulYConfig updates) and the Y axis colours (Color.ToArgb).
INSERT INTO MulYConfig ([Id], [GridColor], [BackColor], [XGrid], [ShowGrid], [YGrid]) VALUES (0, -2894893, -1, 10, 0, 10);
INSERT INTO YAxisConfig ([LanguageId], [Color], [Yname]) VALUES (0, '-65536', 'Y1'), (0, '-16776961', 'Y2'), (0, '-16744448', 'Y3'),
  (0, '-8388480', 'Y4'), (0, '-16741493', 'Y5'), (0, '-23296', 'Y6'), (0, '-5952982', 'Y7'), (0, '-65281', 'Y8');

-- Record interval codes of the history frames, in seconds.
INSERT INTO TimeInfo ([LanguageId], [TimeCode], [TimeSpan]) VALUES
  (0, 0, 1), (0, 1, 2), (0, 2, 4), (0, 3, 6), (0, 4, 12), (0, 5, 24), (0, 6, 36), (0, 7, 60), (0, 8, 120), (0, 9, 240);
-- Unit codes 0-89 of a channel, in the order of BasicFile's HIS unit table.
INSERT INTO UnitCode ([LanguageId], [UnitCode], [UnitName]) SELECT 0, row_number() OVER () - 1, v.column1 FROM (VALUES
  ('m³/h'), ('km³/h'), ('Nm³/h'), ('L/h'), ('kg/h'), ('t/h'), ('m³/min'), ('km³/min'), ('Nm³/min'), ('L/min'), ('kg/min'), ('t/min'),
  ('m³/s'), ('km³/s'), ('Nm³/s'), ('L/s'), ('kg/s'), ('t/s'), ('℃'), ('℉'),
  ('Pa'), ('kPa'), ('Mpa'), ('kgf/cm²'), ('mmH2O'), ('mH2O'), ('mmHg'), ('mHg'), ('mbar'), ('bar'), ('atm'),
  ('µm'), ('mm'), ('cm'), ('m'), ('km'), ('mL'), ('L'), ('kL'), ('mm³'), ('cm³'), ('m³'), ('g'), ('kg'), ('t'),
  ('%'), ('‰'), ('ppm'), ('N'), ('Nm'), ('kJ/h'), ('MJ/h'), ('GJ/h'), ('kJ'), ('MJ'), ('GJ'), ('r/min'), ('rpm'),
  ('mV'), ('V'), ('kV'), ('mA'), ('A'), ('kA'), ('W'), ('kW'), ('MW'), ('W.h'), ('kW.h'), ('Hz'), ('kHz'), ('MHz'), ('RH'), ('PH'),
  ('µg/kg'), ('µg/L'), ('NTU'), ('µs/cm'), ('ms/cm'), ('MΩcm'), ('mg/L'), ('g/L'), ('kg/m³'), ('kcal/m³'), ('m/min'), ('m/s'), ('ppmO2'),
  ('ppmH2'), ('%O2'), ('%LEL')) v;
-- Symbol bytes inside unit texts, as BasicFile's HDA (0x7F-0x85) and HIS (0xA8-0xAE) readers decode them.
INSERT INTO C3000UnitCode ([LanguageId], [UnitCode], [UnitName]) VALUES
  (0, 127, '³'), (0, 128, '²'), (0, 129, '2'), (0, 130, '°'), (0, 131, 'µ'), (0, 132, 'Ω'), (0, 133, '。');
INSERT INTO R5000UnitCode ([LanguageId], [UnitCode], [UnitName]) VALUES
  (0, 168, 'm³'), (0, 169, '㎡'), (0, 170, 'H2'), (0, 171, '℉'), (0, 172, '℃'), (0, 173, '·'), (0, 174, 'Ω');
-- Tag bytes: the printable ASCII characters.
WITH RECURSIVE c(n) AS (SELECT 32 UNION ALL SELECT n + 1 FROM c WHERE n < 126)
INSERT INTO TagCode ([LanguageId], [TagCode], [TagName]) SELECT 0, n, char(n) FROM c;
