using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Product reviews (table review).</summary>
    public class review
    {
        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from review where Id=@0", id);
        }
    }
}
