using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Guest messages (table words).</summary>
    public class words
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from words", strWhere, orderBy);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from words where id=@0", id);
        }
    }
}
