using System.Data;
using System.Web;
using System.Web.Caching;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Express companies (table exepress).</summary>
    public class exepress
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from exepress", strWhere, orderBy);
        }

        /// <summary>GetList of the given columns ("" for all), kept for a minute.</summary>
        public DataSet GetListByCache(string strWhere, string fields, string orderBy)
        {
            string key = "exepress|" + strWhere + "|" + fields + "|" + orderBy;
            DataSet ds = (DataSet)HttpRuntime.Cache[key];
            if (ds == null)
            {
                ds = DbHelperSQL.QueryWhere("select " + (fields == "" ? "*" : fields) + " from exepress", strWhere, orderBy);
                HttpRuntime.Cache.Insert(key, ds, null, System.DateTime.Now.AddMinutes(1), Cache.NoSlidingExpiration);
            }
            return ds;
        }

        public int Add(LanleTec.exepress model)
        {
            return DbHelperSQL.ExecuteSql("insert into exepress (classs, helporder) values (@0, @1)", model.classs, model.helporder);
        }

        public int Update(LanleTec.exepress model)
        {
            return DbHelperSQL.ExecuteSql("update exepress set classs=@0, helporder=@1 where classid=@2", model.classs, model.helporder, model.classid);
        }

        public int Delete(int classid)
        {
            return DbHelperSQL.ExecuteSql("delete from exepress where classid=@0", classid);
        }
    }
}
