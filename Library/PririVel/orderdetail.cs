using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Orders as a whole (table orderdetail).</summary>
    public class orderdetail
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from orderdetail", strWhere, orderBy);
        }
    }
}
