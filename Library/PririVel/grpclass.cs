using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Member groups (table grpclass).</summary>
    public class grpclass
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from grpclass", strWhere, orderBy);
        }
    }
}
