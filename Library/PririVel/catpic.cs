using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Category pictures (table catpic).</summary>
    public class catpic
    {
        public int Add(LanleTec.catpic model)
        {
            return DbHelperSQL.ExecuteSql("insert into catpic (catid, photo) values (@0, @1)", model.catid, model.photo);
        }
    }
}
