/*
 * Answers the page's AJAX calls, picked by the action query parameter, with a JSON object whose
 * pricetag array is built as text. One action lists the member levels for a goods owner. The other
 * works out a member price from one level row and the goods price. ToSqlNumber turns each query
 * value into a number literal before it goes into the SQL text.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;


public partial class Ajax_Method : System.Web.UI.Page
{
    GetPublic bus = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        string txt = "";
        // Each of these three query parameters must be present, since its value is dereferenced
        // before it is trimmed.
        string action = Request.QueryString["action"].ToString().Trim();
        string id = Request.QueryString["goods_id"].ToString().Trim();
        string inputprice = Request.QueryString["inputprice"].ToString().Trim();
        txt = "{\"pricetag\":[";
        if (action == "getmemberlv")
        {
            // This fixed entry with value 0 always comes first, ahead of the rows from the
            // database.
            txt = txt + "{\"value\":\"0\",\"text\":\"非会员\"},";
            string wst = "select id,name from loadtemplate where style=8";
            wst = wst + " and ownerid=" + ToSqlNumber(id);
            // An empty inputprice drops the price filter, so every style 8 row for the owner is
            // listed.
            if (inputprice != "")
            {
                wst = wst + " and pricestart<=" + ToSqlNumber(inputprice);
            }
            DataSet ds = new DataSet();
            ds = bus.GetList(wst);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                txt = txt + "{\"value\":\"" + dr["id"].ToString() + "\",";
                txt = txt + "\"text\":\"" + dr["name"].ToString().Trim() + "\"},";
            }
            // The last entry takes no comma before the closing bracket.
            txt = txt.TrimEnd(',');
        }
        // In this action, inputprice carries the id of the chosen level row, not a price.
        if (action == "getmemberprice")
        {
            string membercode = Request.QueryString["membercode"].ToString().Trim();
            string goodsprice = Request.QueryString["goodsprice"].ToString().Trim();
            float pricetag = 0;
            float goodsp = System.Convert.ToSingle(goodsprice);
            DataSet ds = new DataSet();
            ds = bus.GetList("select * from loadtemplate where ownerid=" + ToSqlNumber(id) + " and style=8 and id=" + ToSqlNumber(inputprice));
            if (ds.Tables[0].Rows.Count > 0)
            {
                pricetag = System.Convert.ToSingle(ds.Tables[0].Rows[0]["xprice"]);
                if (goodsp > System.Convert.ToSingle(ds.Tables[0].Rows[0]["pricestart"]))
                {
                    // This sets goodsp to the largest whole number below it. For 3.4, ToInt32
                    // gives 3, which is below, so goodsp becomes 3. For 3.6, ToInt32 gives 4, so 4
                    // - 1 = 3. For 3.0, ToInt32 gives 3, which is not below, so goodsp becomes 2.
                    if (goodsp > System.Convert.ToInt32(goodsp))
                    {
                        goodsp = System.Convert.ToInt32(goodsp);
                    }
                    else
                    {
                        goodsp = System.Convert.ToInt32(goodsp) - 1;
                    }
                    pricetag = System.Convert.ToSingle(ds.Tables[0].Rows[0]["price"]) + goodsp * System.Convert.ToSingle(ds.Tables[0].Rows[0]["jiajia"]);
                }
            }
            else
            {
                pricetag = 0;
            }
            txt = txt + pricetag;
        }
        // If the action matches neither branch, the reply is an empty array.
        txt = txt + "]}";
        Response.Write(txt);
    }

    /// <summary>
    /// Parses with the invariant culture and prints the number back, so "1,000" becomes 1000. Text
    /// that does not parse becomes NULL, and an equality test against NULL matches no row.
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        decimal number;
        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
        return "NULL";
    }
}
