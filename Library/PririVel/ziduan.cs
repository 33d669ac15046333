using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>The product form's attribute labels (table ziduan, rows 0 to 11).</summary>
    public class ziduan
    {
        /// <summary>The given columns ("" for all) of the rows that match.</summary>
        public DataSet GetList(string fields, string strWhere)
        {
            return DbHelperSQL.QueryWhere("select " + (fields.Trim() == "" ? "*" : fields) + " from ziduan", strWhere, "");
        }
    }
}
