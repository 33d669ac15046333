using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Provinces (table Provinces).</summary>
    public class Provinces
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from Provinces", strWhere, "");
        }
    }
}
