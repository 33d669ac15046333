using System.Data;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>
    /// Products (table product, as "a"). A model's categoryid and sortsid are stored as category and xtitle, the columns the
    /// product list moves; its colour and price labels and its zero price1 are not kept (price, procolor and price1 read color and price2);
    /// its recommend flag is the list's istuijian.
    /// </summary>
    public class product
    {
        static readonly string[] Columns = { "name", "mark", "grade", "introduce", "size", "color", "detail", "category", "xtitle", "zhongliang", "price2", "myprice", "stock",
            "photo", "pic", "content", "indextj", "iscx", "istj", "istuijian", "isfb", "prename", "company", "other", "intro", "prosize", "prestock",
            "description", "adddate", "addlink", "amount", "discount", "graph", "graph2", "link", "makein", "predate", "pretype", "productdate", "rank", "ranknum",
            "remarks", "score", "sj_id", "solded", "type", "viewnum", "vipprice", "wid", "zhu_id" };

        static object[] Values(LanleTec.product m)
        {
            return new object[] { m.name, m.mark, m.grade, m.introduce, m.size, m.color, m.detail, m.categoryid, m.sortsid, m.zhongliang, m.price2, m.myprice, m.stock,
                m.photo, m.pic, m.content, m.indextj, m.iscx, m.istj, m.recommend, m.isfb, m.prename, m.company, m.other, m.intro, m.prosize, m.prestock,
                m.description, m.adddate, m.addlink, m.amount, m.discount, m.graph, m.graph2, m.link, m.makein, m.predate, m.pretype, m.productdate, m.rank, m.ranknum,
                m.remarks, m.score, m.sjid, m.solded, m.type, m.viewnum, m.vipprice, m.wid, m.zhu_id };
        }

        /// <summary>The given columns ("" for all) of the products that match.</summary>
        public DataSet GetList(string fields, string strWhere, string orderBy)
        {
            return DbHelperSQL.QueryWhere("select " + (fields.Trim() == "" ? "*" : fields) + " from product a", strWhere, orderBy);
        }

        /// <summary>GetList kept for a minute under the key.</summary>
        public DataSet GetListByCache(string strWhere, string key, string fields, string orderBy)
        {
            return DbHelperSQL.Cached("product|" + key, () => GetList(fields, strWhere, orderBy));
        }

        /// <summary>GetList of the columns named in a comma list, empty names left out.</summary>
        public DataSet GetProList(string fields, string strWhere, string orderBy)
        {
            return GetList(string.Join(",", System.Array.FindAll(fields.Split(','), f => f.Trim() != "")), strWhere, orderBy);
        }

        public int Add(LanleTec.product model)
        {
            string[] names = new string[Columns.Length];
            for (int i = 0; i < names.Length; i++) names[i] = "@" + i;
            return DbHelperSQL.ExecuteSql("insert into product (" + string.Join(", ", Columns) + ") values (" + string.Join(", ", names) + ")", Values(model));
        }

        public int Update(LanleTec.product model)
        {
            string[] sets = new string[Columns.Length];
            for (int i = 0; i < sets.Length; i++) sets[i] = Columns[i] + "=@" + i;
            object[] values = Values(model);
            System.Array.Resize(ref values, values.Length + 1);
            values[Columns.Length] = model.id;
            return DbHelperSQL.ExecuteSql("update product set " + string.Join(", ", sets) + " where id=@" + Columns.Length, values);
        }

        public int Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from product where id=@0", id);
        }

        public int Execute(string sql)
        {
            return DbHelperSQL.ExecuteSql(sql);
        }
    }
}
