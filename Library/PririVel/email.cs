using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>The mailing list (table email).</summary>
    public class email
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from email", strWhere, "");
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from email where id=@0", id);
        }
    }
}
