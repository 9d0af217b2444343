/*
 * Declares what a database adapter offers: loading all meters into a caller-supplied list, reading
 * history settings, and saving real-time and history data through an OleDbCommand or an ADODB
 * Recordset. It also covers creating the database and reading a meter database's start and end
 * times.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using ADODB;
using Device;

namespace General
{
    public interface IDBAdapter
    {
        /// <summary>
        /// meterList is passed by ref, so an implementation may replace the list as well as add to
        /// it.
        /// </summary>
        bool GetAllMeters(string proPath, string HisConfigPath, ref List<Device.Meter> meterList, DataTable dt);
        bool GetReadHisInfo(string proPath, List<Device.Meter> meterList, DataTable dt);
        bool SaveRTData(OleDbCommand MyCom, Meter meter, string meterDBPath, string meterDBName);
        bool SaveRTData(Recordset rs, OleDbCommand MyCom, Meter meter, string saveTblName);
        bool SaveHisData(OleDbCommand MyCom, Meter meter, string meterDBPath, string meterDBName);
        bool SaveHisData(Recordset rs, OleDbCommand MyCom, Meter meter, string saveTblName);
        bool CreatDB(string StartUp, string proPath, List<Meter> dt);
        DateTime GetStartTime(OleDbCommand MyCom, string meterDBName);
        DateTime GetEndTime(OleDbCommand MyCom, string meterDBName);
    }
}
