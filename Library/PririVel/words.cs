using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Guest messages and custom-site requests (Applyed '定制') (table words).</summary>
    public class words
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from words", strWhere, orderBy);
        }

        public int Add(LanleTec.words model)
        {
            return DbHelperSQL.ExecuteSql("insert into words (username, email, city, sendtime, web, qq, sex, title, Reply, uc, ip, admin, Words, Applyed) "
                + "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, '定制')",
                model.name, model.email, model.city, model.date, model.web, model.qq, model.sex, model.title, model.reply, model.uc, model.ip, model.admin, model.word);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from words where id=@0", id);
        }
    }
}
