using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Which registration fields are required (table isuser, one row).</summary>
    public class isuser
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from isuser", strWhere, "");
        }
    }
}
