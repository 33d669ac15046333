using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Discounts per category and member group (table zhekou).</summary>
    public class zhekou
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from zhekou", strWhere, orderBy);
        }

        public int Add(LanleTec.zhekou model)
        {
            return DbHelperSQL.ExecuteSql("insert into zhekou (category_id, grp_id, zhekous, jiakuan, flag) values (@0, @1, @2, @3, @4)",
                model.category_id, model.grp_id, model.zhekous, model.jiakuan, model.flag);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from zhekou where id=@0", id);
        }
    }
}
