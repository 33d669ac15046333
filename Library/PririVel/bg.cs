using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Waybill layouts (table bg), one row an express company (classs); saving adds the row when missing.</summary>
    public class bg
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from bg", strWhere, orderBy);
        }

        /// <summary>Saves which fields print.</summary>
        public int UpdateBG(LanleTec.bg model)
        {
            DbHelperSQL.ExecuteSql("insert or ignore into bg (classs) values (@0)", model.yangshi);
            return DbHelperSQL.ExecuteSql("update bg set f_address=@0, f_tel=@1, f_zip=@2, f_name=@3, s_address=@4, s_tel=@5, s_zip=@6, s_name=@7, s_phone=@8 where classs=@9",
                model.f_address, model.f_tel, model.f_zip, model.f_name, model.s_address, model.s_tel, model.s_zip, model.s_name, model.s_phone, model.yangshi);
        }

        /// <summary>Saves the page size and where each field goes.</summary>
        public int UpdateStyle(LanleTec.bg model)
        {
            DbHelperSQL.ExecuteSql("insert or ignore into bg (classs) values (@0)", model.yangshi);
            return DbHelperSQL.ExecuteSql("update bg set hdwidth=@0, hdheight=@1, f_namel=@2, f_youbianl=@3, f_addressl=@4, f_comcityl=@5, f_phonel=@6, f_movephonel=@7, f_companyl=@8, s_namel=@9, s_youbianl=@10, s_addressl=@11, s_comcityl=@12, s_phonel=@13, s_movephonel=@14, s_companyl=@15, f_namet=@16, f_youbiant=@17, f_addresst=@18, f_comcityt=@19, f_phonet=@20, f_movephonet=@21, f_companyt=@22, s_namet=@23, s_youbiant=@24, s_addresst=@25, s_comcityt=@26, s_phonet=@27, s_movephonet=@28, s_companyt=@29 where classs=@30",
                model.hdwidth, model.hdheight, model.f_namel, model.f_youbianl, model.f_addressl, model.f_comcityl, model.f_phonel, model.f_movephonel, model.f_companyl, model.s_namel, model.s_youbianl, model.s_addressl, model.s_comcityl, model.s_phonel, model.s_movephonel, model.s_companyl, model.f_namet, model.f_youbiant, model.f_addresst, model.f_comcityt, model.f_phonet, model.f_movephonet, model.f_companyt, model.s_namet, model.s_youbiant, model.s_addresst, model.s_comcityt, model.s_phonet, model.s_movephonet, model.s_companyt, model.yangshi);
        }
    }
}
