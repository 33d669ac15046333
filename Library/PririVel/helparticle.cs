using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Help articles (table helparticle).</summary>
    public class helparticle
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from helparticle", strWhere, orderBy);
        }

        public int Add(LanleTec.helparticle model)
        {
            return DbHelperSQL.ExecuteSql("insert into helparticle (title, content, classid) values (@0, @1, @2)", model.title, model.content, model.classid);
        }

        public int Delete(int helpid)
        {
            return DbHelperSQL.ExecuteSql("delete from helparticle where helpid=@0", helpid);
        }
    }
}
