using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Payment settings (table pay).</summary>
    public class pay
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from pay", strWhere, "");
        }
    }
}
