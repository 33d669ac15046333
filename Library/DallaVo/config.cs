using DallaVo.SqlHelper;

namespace DallaVo
{
    /// <summary>How the product lists show (table showNum, one row).</summary>
    public class config
    {
        /// <summary>The number set under that name: ProductTop, how many recommended products show; m, the condition on the newest of the new products (1: any).</summary>
        public int GetProductTop(string name)
        {
            return System.Convert.ToInt32(DbHelperSQL.Query("select " + name + " from showNum").Tables[0].Rows[0][0]);
        }
    }
}
