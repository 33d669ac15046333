using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>The ad settings (table ad): rotating pictures, floating ad and pop-up ad, each saved on its own.</summary>
    public class ad
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQL.QueryWhere("select * from ad", strWhere, "");
        }

        /// <summary>Saves the four rotating pictures, links and captions.</summary>
        public int Update(LanleTec.ad model)
        {
            return DbHelperSQL.ExecuteSql("update ad set pic1=@0, pic2=@1, pic3=@2, pic4=@3, pic1_lnk=@4, pic2_lnk=@5, pic3_lnk=@6, pic4_lnk=@7, pic1_txt=@8, pic2_txt=@9, pic3_txt=@10, pic4_txt=@11 where ggid=@12",
                model.pic1, model.pic2, model.pic3, model.pic4, model.pic1_lnk, model.pic2_lnk, model.pic3_lnk, model.pic4_lnk,
                model.pic1_txt, model.pic2_txt, model.pic3_txt, model.pic4_txt, model.ggid);
        }

        /// <summary>Saves the floating ad.</summary>
        public int UpdatePiao(LanleTec.ad model)
        {
            return DbHelperSQL.ExecuteSql("update ad set piaofu=@0, piaofupic=@1, piaofuurl=@2 where ggid=@3",
                model.piaofu, model.piaofupic, model.piaofuurl, model.ggid);
        }

        /// <summary>Saves the pop-up ad.</summary>
        public int UpdatePop(LanleTec.ad model)
        {
            return DbHelperSQL.ExecuteSql("update ad set tanchu=@0, tanurl=@1, tanwidth=@2, tanheight=@3, tanleft=@4, tantop=@5 where ggid=@6",
                model.tanchu, model.tanurl, model.tanwidth, model.tanheight, model.tanleft, model.tantop, model.ggid);
        }
    }
}
