using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Member groups (table grpclass).</summary>
    public class grpclass
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from grpclass", strWhere, orderBy);
        }

        /// <summary>True when a member grade has this number (a member's vip).</summary>
        public bool ExistsGrade(int grade)
        {
            return DbHelperSQL.Query("select id from grpclass where Grade=@0", grade).Tables[0].Rows.Count > 0;
        }

        public int Add(LanleTec.grpclass model)
        {
            return DbHelperSQL.ExecuteSql("insert into grpclass (name, grporder, grpscore, grpstar, price, Grade) values (@0, @1, @2, @3, @4, @5)",
                model.grpname, model.grporder, model.grpscore, model.grpstar, model.price, model.Grade);
        }

        public int Update(LanleTec.grpclass model)
        {
            return DbHelperSQL.ExecuteSql("update grpclass set name=@0, grporder=@1, grpscore=@2, grpstar=@3, price=@4, Grade=@5 where id=@6",
                model.grpname, model.grporder, model.grpscore, model.grpstar, model.price, model.Grade, model.grpid);
        }

        public int Delete(int grpid)
        {
            return DbHelperSQL.ExecuteSql("delete from grpclass where id=@0", grpid);
        }
    }
}
