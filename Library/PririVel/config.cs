using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>The site settings (table config, one row).</summary>
    public class config
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from config", strWhere, "");
        }

        /// <summary>Saves the mail settings: server, port, account, password and sender.</summary>
        public int UpdateEmail(LanleTec.config model)
        {
            return DbHelperSQL.ExecuteSql("update config set webbj5=@0, webbj6=@1, webbj7=@2, webbj8=@3, webbj9=@4 where id=@5",
                model.webbj5, model.webbj6, model.webbj7, model.webbj8, model.webbj9, model.id);
        }
    }
}
