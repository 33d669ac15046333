using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Cities of the provinces (table city).</summary>
    public class city
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from city", strWhere, orderBy);
        }

        public int Add(LanleTec.city model)
        {
            return DbHelperSQL.ExecuteSql("insert into city (sort, sortsorder, categoryid, first) values (@0, @1, @2, @3)", model.sorts, model.sortsorder, model.categoryid, model.first);
        }

        public int Update(LanleTec.city model)
        {
            return DbHelperSQL.ExecuteSql("update city set sort=@0, sortsorder=@1, categoryid=@2, first=@3 where id=@4", model.sorts, model.sortsorder, model.categoryid, model.first, model.sortsid);
        }

        public int Delete(int sortsid)
        {
            return DbHelperSQL.ExecuteSql("delete from city where id=@0", sortsid);
        }
    }
}
