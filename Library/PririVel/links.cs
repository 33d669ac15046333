using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Text links (table links).</summary>
    public class links
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from links", strWhere, orderBy);
        }

        public int Add(LanleTec.links model)
        {
            return DbHelperSQL.ExecuteSql("insert into links (linkname, linkurl, linkorder) values (@0, @1, @2)",
                model.linkname, model.linkurl, model.linkorder);
        }

        public int Update(LanleTec.links model)
        {
            return DbHelperSQL.ExecuteSql("update links set linkname=@0, linkurl=@1, linkorder=@2 where linkid=@3",
                model.linkname, model.linkurl, model.linkorder, model.linkid);
        }

        public int Delete(int linkid)
        {
            return DbHelperSQL.ExecuteSql("delete from links where linkid=@0", linkid);
        }
    }
}
