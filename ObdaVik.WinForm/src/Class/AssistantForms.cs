using System;
using System.IO;
using System.IO.Compression;

namespace Assistant
{
    /// <summary>Name of the group that the first start creates.</summary>
    public class MeterGroup
    {
        public const string DEF_METER_GROUP = "默认仪表组";
    }

    /// <summary>Texts of the wait window during a backup and a restore.</summary>
    public class WaitInfo
    {
        public const string WAIT_BAK = "正在备份仪表组，请稍候...";
        public const string WAIT_REC = "正在恢复仪表组，请稍候...";
    }

    /// <summary>Record interval units: IntervalTimeTypeId 1 is seconds, each next unit TIME_WALK times larger.</summary>
    public class TIME_PARA
    {
        public const int MAX_INTERVAL = int.MaxValue;
        public const int TIME_WALK = 60;
        public const int MSEC_TO_SEC = 1000;
    }

    /// <summary>Meter addresses a search may ask (Modbus station addresses).</summary>
    public class METER_ADDR_AREA
    {
        public const int MIN_ADDR = 1;
        public const int MAX_ADDR = 247;
    }

    /// <summary>UDP ports a search may use.</summary>
    public class ETH_PORT_AREA
    {
        public const int MIN_PORT = 1;
        public const int MAX_PORT = 65535;
    }

    /// <summary>Backup and restore of a group folder, file lookup, table check.</summary>
    public class CurrFun
    {
        /// <summary>Packs the folder's content into the zip file (replaced if present).</summary>
        public static bool ZipFile(string folder, string zipFile)
        {
            try
            {
                if (!Directory.Exists(folder) || Directory.GetFileSystemEntries(folder).Length == 0)
                {
                    return false;
                }
                if (File.Exists(zipFile))
                {
                    File.Delete(zipFile);
                }
                System.IO.Compression.ZipFile.CreateFromDirectory(folder, zipFile);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Unpacks the zip file into the folder, overwriting; mark: 2 no such file, 1 empty archive, -1 failure.</summary>
        public static bool UnZipFile(string zipFile, string folder, ref int mark)
        {
            if (!File.Exists(zipFile))
            {
                mark = 2;
                return false;
            }
            try
            {
                using (ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(zipFile))
                {
                    if (zip.Entries.Count == 0)
                    {
                        mark = 1;
                        return false;
                    }
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string target = Path.Combine(folder, entry.FullName.Replace('\\', '/'));
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        if (entry.Name.Length > 0)
                        {
                            entry.ExtractToFile(target, true);
                        }
                    }
                }
                mark = 0;
                return true;
            }
            catch
            {
                mark = -1;
                return false;
            }
        }

        /// <summary>The first file of the folder that matches the pattern, or an empty string.</summary>
        public static string GetFiles(string folder, string pattern)
        {
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, pattern) : new string[0];
            return files.Length > 0 ? files[0] : string.Empty;
        }

        /// <summary>True when the database of the connection string holds the table.</summary>
        public static bool CheckTable(string conn, string tableName)
        {
            try
            {
                return Bll.MeterCfg.BllPubOperate.Instance().CheckTblIsExist(conn, tableName);
            }
            catch
            {
                return false;
            }
        }
    }
}
