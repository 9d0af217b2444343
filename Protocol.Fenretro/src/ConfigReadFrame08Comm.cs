/*
 * Finishes reading an 08 communication configuration reply by saving it to the meter configuration
 * database. After the base parse succeeds, the main data configuration record is inserted, and its
 * ID is read back as the table's maximum ID. For four receiver type names, and only when
 * HIS_DB.ReadType is 1, two lists are read from the project configuration database (queried with 1
 * and with 0) and merged into one numbered map. That map is then walked to write one detail row
 * per channel and to fill the limits and decimals of a freshly built AIData array. The method
 * returns false only when the base parse or the main insert fails.
 */
using System.Collections.Generic;

namespace Protocol.Fenretro
{
    /// <summary>
    /// 读08帧通讯配置
    /// </summary>
    public class ConfigReadFrame08Comm : ConfigReadFrame08
    {
        /// <summary>
        /// Each NextColor read advances this rotator, so successive detail rows get successive
        /// colors. Because it is an instance field, the sequence restarts for every new frame
        /// object.
        /// </summary>
        ZedGraph.ColorSymbolRotator cs = new ZedGraph.ColorSymbolRotator();

        public ConfigReadFrame08Comm(Device.Meter meter)
            : base(meter)
        {
        }
        
        protected override bool ParsePrivateData(byte[] data, uint len)
        {
            if (!base.ParsePrivateData(data, len))
            {
                return false;
            }
            // Strips the database name plus four more characters from the end of MeterDBPath to
            // get the folder. For example, a path of 20 characters with a 6-character name keeps
            // the first 10. If the path is shorter than the name length plus 4, Substring throws.
            string DBPath = _controler.controlerInfo.MeterDBPath.Substring(0, _controler.controlerInfo.MeterDBPath.Length - (_controler.controlerInfo.MeterDBName.Length + 4));
            if (!Bll.MeterCfg.BllMeDataCfgMain.Instance().AddNoReturn(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.METER_CONFIG), _controler.controlerInfo.modMeDataCfgMain))
            {
                return false;
            }
            // The ID must be set here, before the detail loop, because each detail row copies it
            // into MeDataCfgId. Convert.ToInt16 throws if the maximum ID exceeds 32767.
            _controler.controlerInfo.modMeDataCfgMain.Id = System.Convert.ToInt16(Bll.MeterCfg.BllMeDataCfgMain.Instance().GetMaxID(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.METER_CONFIG)));

            if (_controler.viewModMeterInfo.RecInfoName == "mL1500" || _controler.viewModMeterInfo.RecInfoName == "mR1500" || _controler.viewModMeterInfo.RecInfoName == "mC1500" || _controler.viewModMeterInfo.RecInfoName == "mF1500")
            {
                if (Model.DB.HIS_DB.ReadType == 1)
                {
                    // One detail object is reused for every row; each iteration overwrites all of
                    // its fields before AddNoReturn.
                    Model.DB.MeterCfg.ModMeDataCfgDtl info = new Model.DB.MeterCfg.ModMeDataCfgDtl();
                    Dictionary<int, Model.DB.ProjectCfg.ModOemCfgInfo> dictOEM = new Dictionary<int, Model.DB.ProjectCfg.ModOemCfgInfo>();
                    //远传报警配置,化工那边选了就是上限
                    var dictAndOEMUp = Bll.ProjectCfg.BlloemCfgDll.Instance().GetList(Model.DB.HIS_DB.GetSqlConn(_controler.controlerInfo.ProPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH), _controler.ModReadHis.RecID, 1);
                    //远传报警配置,化工那边没选了就是下限
                    var dictAndOEMDown = Bll.ProjectCfg.BlloemCfgDll.Instance().GetList(Model.DB.HIS_DB.GetSqlConn(_controler.controlerInfo.ProPath + Model.DB.HIS_DB.PROJECT_CONFIG_PATH), _controler.ModReadHis.RecID, 0);
                    // The down entries keep their own keys and the up entries are shifted by the
                    // down count. For example, down keys 1,2 and up keys 1,2,3 become 1,2 (down)
                    // and 3,4,5 (up). A key collision makes Add throw.
                    foreach (var downLimit in dictAndOEMDown)
                    {
                        dictOEM.Add(downLimit.Key, downLimit.Value);
                    }
                    foreach (var upLimit in dictAndOEMUp)
                    {
                        dictOEM.Add((upLimit.Key + dictAndOEMDown.Count), upLimit.Value);
                    }
                    // The array is sized for analog plus on/off channels, and every entry starts
                    // at channel 0 and value 0.
                    _controler.AIData = new Model.Meter.ChannelData[_controler.viewModMeterInfo.ChNumber + _controler.viewModMeterInfo.OnOffChNumber];
                    for (int i = 0; i < _controler.viewModMeterInfo.ChNumber + _controler.viewModMeterInfo.OnOffChNumber; i++)
                    {
                        _controler.AIData[i] = new Model.Meter.ChannelData();
                        _controler.AIData[i].Chl = 0;
                        _controler.AIData[i].value = 0;
                    }
                    // Reads keys 1..Count, so the merged keys must run contiguously from 1, or the
                    // indexer throws KeyNotFoundException. Count must not exceed the AIData
                    // length, because entry i fills AIData[i-1].
                    for (int i = 1; i <= dictOEM.Count; i++)
                    {
                        info.ChlRangeH = dictOEM[i].RangeH;
                        info.ChlRangeL = dictOEM[i].RangeL;
                        info.Unit = dictOEM[i].Unit;
                        info.Tag = dictOEM[i].Tag;
                        info.ChlDesc = dictOEM[i].Desc;
                        info.HisChlNum = i;
                        info.MeDataCfgId = (int)(_controler.controlerInfo.modMeDataCfgMain.Id);
                        info.ChlColor = cs.NextColor.ToArgb().ToString();
                        info.Decimals = dictOEM[i].Decimals;

                        _controler.AIData[i - 1].HighLimit = dictOEM[i].RangeH;
                        _controler.AIData[i - 1].LowLimit = dictOEM[i].RangeL;
                        _controler.AIData[i - 1].DecimalPoint = dictOEM[i].Decimals;
                        Bll.MeterCfg.BllMeDataCfgDtl.Instance().AddNoReturn(Model.DB.HIS_DB.GetSqlConn(DBPath + Model.DB.HIS_DB.METER_CONFIG), info);
                    }
                }
            }

            // True is also returned when the type name or ReadType does not match and no detail
            // rows are written.
            return true;
        }
    }
}
