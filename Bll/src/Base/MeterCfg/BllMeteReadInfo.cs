/*
 * Base business class for ModMeteReadInfo records that updates one record and gathers one record
 * for each database listed in a DataTable. ListReadInfo builds a per-database source string from
 * each row and asks the data layer for the record with id 1 there.
 */
using System.Collections.Generic;
using Model.DB;

using DBLink.SqlSugar;
using Model.DB.Meter;
using System.Data;

namespace Bll.Base.MeterCfg
{
    public abstract class BllMeteReadInfo : BaseBll
    {
        protected readonly Dal.MeterCfg.DalMeteReadInfo dal = Dal.Base.MeterCfg.DalMeteReadInfo.Instance();

        public static Bll.MeterCfg.BllMeteReadInfo Instance()
        {
            return new Bll.MeterCfg.BllMeteReadInfo();
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public virtual bool Update(string sqlConn, Model.DB.Meter.ModMeteReadInfo model)
        {
            return dal.Update(sqlConn, model);
        }

        /// <summary>
        /// 列表统计模型
        /// </summary>
        public List<ModMeteReadInfo> ListReadInfo(string Constrtemp, DataTable dtRec)
        {
            List<ModMeteReadInfo> ModelList = new List<ModMeteReadInfo>();
            ModMeteReadInfo Model = null;

            // A null table yields null, while an empty table yields an empty list.
            if (dtRec != null)
            {
                for (int i = 0; i < dtRec.Rows.Count; i++)
                {
                    // Example: Constrtemp root and DBName M1 give root, a backslash, M1, then the
                    // METER_CONFIG_PATH constant; rows whose lookup returns null are skipped.
                    Model = dal.GetModel(Constrtemp + "\\" + dtRec.Rows[i]["DBName"].ToString() + global::Model.DB.HIS_DB.METER_CONFIG_PATH, 1);
                    if (Model != null)
                    {
                        ModelList.Add(Model);
                    }
                }
                return ModelList;
            }
            else
            {
                return null;
            }
        }
    }
}
