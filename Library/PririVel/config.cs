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

        /// <summary>How the product lists show: the number set under that name.</summary>
        public int GetProductTop(string name)
        {
            return new DallaVo.config().GetProductTop(name);
        }

        /// <summary>Saves the settings that the site settings page edits.</summary>
        public int Update(LanleTec.config model)
        {
            return DbHelperSQL.ExecuteSql("update config set weburl=@0, webname=@1, webemail=@2, address=@3, postcode=@4, tel=@5, qq=@6, copyright=@7, webbj1=@8, webimg9=@9, webimg10=@10, title=@11, keywords=@12, content=@13, keywords1=@14, keywords2=@15, keywords3=@16, keywords4=@17, keywords5=@18, weblogo=@19, Mark=@20, TextContent=@21, ImageMarkUrl=@22 where id=@23",
                model.weburl, model.webname, model.webemail, model.address, model.postcode, model.tel, model.qq, model.copyright, model.webbj1, model.webimg9, model.webimg10, model.title, model.keywords, model.content, model.keywords1, model.keywords2, model.keywords3, model.keywords4, model.keywords5, model.weblogo, model.Mark, model.TextContent, model.ImageMarkUrl, model.id);
        }

        /// <summary>Saves the mail settings: server, port, account, password and sender.</summary>
        public int UpdateEmail(LanleTec.config model)
        {
            return DbHelperSQL.ExecuteSql("update config set webbj5=@0, webbj6=@1, webbj7=@2, webbj8=@3, webbj9=@4 where id=@5",
                model.webbj5, model.webbj6, model.webbj7, model.webbj8, model.webbj9, model.id);
        }
    }
}
