using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Brands (table pingpai).</summary>
    public class pingpai
    {
        /// <summary>The given columns ("" for all) of the brands that match.</summary>
        public DataSet GetList(string strWhere, string fields, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select " + (fields.Trim() == "" ? "*" : fields) + " from pingpai", strWhere, orderBy);
        }

        public int Add(LanleTec.pingpai model)
        {
            return DbHelperSQL.ExecuteSql("insert into pingpai (pingpainame, pingpaiphoto, pingpaiorder, tuijian, tuisort) values (@0, @1, @2, @3, @4)",
                model.pingpainame, model.pingpaiphoto, model.pingpaiorder, model.tuijian, model.tuisort);
        }

        public int Update(LanleTec.pingpai model)
        {
            return DbHelperSQL.ExecuteSql("update pingpai set pingpainame=@0, pingpaiphoto=@1, pingpaiorder=@2, tuijian=@3, tuisort=@4 where id=@5",
                model.pingpainame, model.pingpaiphoto, model.pingpaiorder, model.tuijian, model.tuisort, model.id);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from pingpai where id=@0", id);
        }
    }
}
