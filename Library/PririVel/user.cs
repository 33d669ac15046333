using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Shoppers' accounts (table user).</summary>
    public class user
    {
        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from [user]", strWhere, orderBy);
        }

        /// <summary>Saves the member's profile, password, answer and grade.</summary>
        public int Update(LanleTec.user model)
        {
            return DbHelperSQL.ExecuteSql("update [user] set password=@0, realname=@1, useremail=@2, mobile=@3, userqq=@4, quesion=@5, answer=@6, sex=@7, recepit=@8, TPL_prov=@9, TPL_city=@10, address=@11, postcode=@12, usertel=@13, degree=@14, work=@15, workwage=@16, book=@17, vip=@18, city=@19 where id=@20",
                model.password, model.realname, model.useremail, model.mobile, model.userqq, model.quesion, model.answer, model.sex, model.recepit, model.TPL_prov, model.TPL_city,
                model.address, model.postcode, model.usertel, model.degree, model.work, model.workwage, model.book, model.vip, model.city, model.userid);
        }

        /// <summary>Adds a new member (registration).</summary>
        public int Add(LanleTec.user model)
        {
            return DbHelperSQL.ExecuteSql("insert into [user] (username, password, quesion, answer, sex, TPL_prov, TPL_city, address, useremail, realname, usertel, mobile, userqq, vip, recommender, recepit, postcode, loginnum, lastvst, img, book, city, adddate, actiondate) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @22)",
                model.username, model.password, model.quesion, model.answer, model.sex, model.TPL_prov, model.TPL_city, model.address, model.useremail, model.realname,
                model.usertel, model.mobile, model.userqq, model.vip, model.recommender, model.recepit, model.postcode, model.loginnum, model.lastvst, model.img, model.book,
                model.city, model.adddate);
        }

        public bool ExistsUserName(string username)
        {
            return DbHelperSQL.Query("select id from [user] where username=@0", username).Tables[0].Rows.Count > 0;
        }

        /// <summary>Saves what a member edits of his own profile.</summary>
        /// <summary>Saves the member's own profile; an empty answer keeps the one he has.</summary>
        public int UpdateMaterial(LanleTec.user model)
        {
            return DbHelperSQL.ExecuteSql("update [user] set useremail=@0, quesion=@1, answer=case when @2='' then answer else @2 end, realname=@3 where username=@4",
                model.useremail, model.quesion, model.answer, model.realname, model.username);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from [user] where id=@0", id);
        }

        /// <summary>Checks the name and MD5 password; when they match, the account becomes SessionOprate.Shop.</summary>
        public bool Login(string username, string password)
        {
            DataTable dt = DbHelperSQL.Query("select id, username, vip, realname from [user] where username=@0 and password=@1", username, password).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            SessionOprate.SessionOprate.Shop = new LanleTec.user
            {
                userid = (int)dt.Rows[0]["id"],
                username = dt.Rows[0]["username"].ToString(),
                vip = System.Convert.ToInt16(dt.Rows[0]["vip"]),
                realname = dt.Rows[0]["realname"].ToString()
            };
            return true;
        }
    }
}
