using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Online service contacts (table online).</summary>
    public class online
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from online", strWhere, "ord");
        }

        public int Add(LanleTec.online model)
        {
            return DbHelperSQL.ExecuteSql("insert into online (title, type, lnum, ord) values (@0, @1, @2, @3)", model.title, model.type, model.lnum, model.ord);
        }

        public int Update(LanleTec.online model)
        {
            return DbHelperSQL.ExecuteSql("update online set title=@0, type=@1, lnum=@2, ord=@3 where id=@4", model.title, model.type, model.lnum, model.ord, model.id);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from online where id=@0", id);
        }
    }
}
