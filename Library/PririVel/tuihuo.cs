using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Refunded orders (view tuihuo over the orders).</summary>
    public class tuihuo
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from tuihuo", strWhere, orderBy);
        }
    }
}
