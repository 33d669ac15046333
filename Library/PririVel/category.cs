using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Product categories (table category, which gives the name and key under the other names pages read).</summary>
    public class category
    {
        public DataSet GetList(string strWhere)
        {
            return GetList(strWhere, "");
        }

        public DataSet GetList(string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select * from category", strWhere, orderBy);
        }

        /// <summary>The given columns of the categories that match, by category order, kept for a minute under the key.</summary>
        public DataSet GetListByCache(string strWhere, string fields, string key)
        {
            return DbHelperSQL.Cached("category|" + key, () => DbHelperSQL.QueryWhere("select " + fields + " from category", strWhere, "categoryorder"));
        }

        public int Add(LanleTec.category model)
        {
            return DbHelperSQL.ExecuteSql("insert into category (categorys, photo, categoryorder, topmenushow, indexsortsshow, first) values (@0, @1, @2, @3, @4, @5)",
                model.categorys, model.photo, model.categoryorder, model.topmenushow, model.indexsortsshow, model.first);
        }

        public int Update(LanleTec.category model)
        {
            return DbHelperSQL.ExecuteSql("update category set categorys=@0, photo=@1, categoryorder=@2, topmenushow=@3, indexsortsshow=@4, first=@5 where categoryid=@6",
                model.categorys, model.photo, model.categoryorder, model.topmenushow, model.indexsortsshow, model.first, model.categoryid);
        }

        public int Delete(int categoryid)
        {
            return DbHelperSQL.ExecuteSql("delete from category where categoryid=@0", categoryid);
        }
    }
}
