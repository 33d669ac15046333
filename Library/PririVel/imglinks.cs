using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Picture links (table imglinks).</summary>
    public class imglinks
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from imglinks", strWhere, orderBy);
        }

        public int Add(LanleTec.imglinks model)
        {
            return DbHelperSQL.ExecuteSql("insert into imglinks (linkname, linkurl, linkimg, linkorder) values (@0, @1, @2, @3)",
                model.linkname, model.linkurl, model.linkimg, model.linkorder);
        }

        public int Update(LanleTec.imglinks model)
        {
            return DbHelperSQL.ExecuteSql("update imglinks set linkname=@0, linkurl=@1, linkimg=@2, linkorder=@3 where linkid=@4",
                model.linkname, model.linkurl, model.linkimg, model.linkorder, model.linkid);
        }

        public int Delete(int linkid)
        {
            return DbHelperSQL.ExecuteSql("delete from imglinks where linkid=@0", linkid);
        }
    }
}
