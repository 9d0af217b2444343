using System.Collections.Generic;
using Model.DB.ProjectCfg;

namespace ProManager
{
    /// <summary>The open group: its row, its meters in tree order and the selection.</summary>
    public class ProManager
    {
        public ModProjectMain ModProjectMain = new ModProjectMain();

        /// <summary>The group's meters; a tree node's Tag is its index here.</summary>
        public List<MeterListInfo> MeterList = new List<MeterListInfo>();

        /// <summary>Index in MeterList of the selected meter.</summary>
        public int SelectIndex = 0;

        /// <summary>Id (ProjectMain) of the group selected in the group list.</summary>
        public int SelectProID = 0;
    }

    /// <summary>A meter of the open group: its ProjectDB row and name.</summary>
    public class MeterListInfo
    {
        public ModProjectDB ModProjectDB = new ModProjectDB();
        public string MeterName = string.Empty;
    }
}
