using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Banned IP addresses (table banip).</summary>
    public class banip
    {
        public int Add(LanleTec.banip model)
        {
            return DbHelperSQL.ExecuteSql("insert into banip (banips) values (@0)", model.banips);
        }

        public int Delete(string banips)
        {
            return DbHelperSQL.ExecuteSql("delete from banip where banips=@0", banips);
        }
    }
}
