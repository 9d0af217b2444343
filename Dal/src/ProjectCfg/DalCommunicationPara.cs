/*
 * Concrete DalCommunicationPara that keeps both base constructors and adds no members.
 */
using System.Data.OleDb;
using Model.DB;
using Dal.Base.ProjectCfg;
namespace Dal.ProjectCfg
{
    public class DalCommunicationPara : Dal.Base.ProjectCfg.DalCommunicationPara
    {
        public DalCommunicationPara(Dal.Base.ESqlConnType eSqlConnType)
            : base(eSqlConnType) { }
        public DalCommunicationPara() { }
    }
}
