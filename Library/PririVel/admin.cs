using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Admin accounts (table admin).</summary>
    public class admin
    {
        /// <summary>Checks the name and MD5 password; when they match, the account becomes SessionOprate.Manage.</summary>
        public bool Login(string admins, string password)
        {
            DataTable dt = DbHelperSQL.Query("select * from admin where admins=@0 and password=@1", admins, password).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            DataRow row = dt.Rows[0];
            SessionOprate.SessionOprate.Manage = new LanleTec.admin
            {
                id = (int)row["id"],
                admins = row["admins"].ToString(),
                password = row["password"].ToString(),
                Shortcuts = row["Shortcuts"].ToString(),
                rank = (int)row["rank"],
                menu = row["menu"].ToString()
            };
            return true;
        }

        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from admin", strWhere, "");
        }

        public int Add(LanleTec.admin model)
        {
            return DbHelperSQL.ExecuteSql("insert into admin (admins, password, rank, menu, Shortcuts, Problem, Answer) values (@0, @1, @2, @3, @4, @5, @6)",
                model.admins, model.password, model.rank, model.menu, model.Shortcuts, model.Problem, model.Answer);
        }

        /// <summary>Saves the account; an empty password keeps the one it has.</summary>
        public int Update(LanleTec.admin model)
        {
            return DbHelperSQL.ExecuteSql("update admin set admins=@0, password=case when @1='' then password else @1 end, rank=@2, menu=@3, Shortcuts=@4 where id=@5",
                model.admins, model.password, model.rank, model.menu, model.Shortcuts, model.id);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from admin where id=@0", id);
        }
    }
}
