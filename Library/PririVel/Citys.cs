using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Cities and their provinces (table Citys).</summary>
    public class Citys
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from Citys", strWhere, "");
        }
    }
}
