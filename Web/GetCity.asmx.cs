/*
 * Feeds AjaxControlToolkit CascadingDropDown controls, first with every province and then with the
 * cities of the province chosen in the parent list. Both methods reuse the instance fields ds and
 * pairs. Each call replaces them, so one call never sees another call's rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using PririVel;


[System.Web.Script.Services.ScriptService]
[System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[WebService(Namespace = "http://tempuri.org/")]
public class GetCity : System.Web.Services.WebService
{

    DataSet ds;
    List<CascadingDropDownNameValue> pairs;

    Provinces prvs = new Provinces();
    Citys citys = new Citys();
    [WebMethod]
    public CascadingDropDownNameValue[] GetProvince(string knownCategoryValues, string category)
    {
        ds = prvs.GetList("");
        pairs = new List<CascadingDropDownNameValue>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {

            // Each row becomes a pair that shows v_info and posts back id.
            pairs.Add(new CascadingDropDownNameValue(dr["v_info"].ToString(), dr["id"].ToString()));
        }
        return pairs.ToArray();
    }
    [WebMethod]
    public CascadingDropDownNameValue[] GetCityByProvince(string knownCategoryValues, string category)
    {
        // The parent dropdown must use the category name prvsid. If that key is absent, prvsid is
        // null, which ToSqlNumber turns into NULL, so no cities come back.
        StringDictionary kv = CascadingDropDown.ParseKnownCategoryValuesString(knownCategoryValues);
        string prvsid = kv["prvsid"];

        // The filter text starts with "and" and carries its own ordering, so cities come back in
        // ascending id order.
        ds = citys.GetList(" and prvsid=" + ToSqlNumber(prvsid) + " order by id asc");
        pairs = new List<CascadingDropDownNameValue>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {

            pairs.Add(new CascadingDropDownNameValue(dr["v_info"].ToString(), dr["id"].ToString()));
        }
        return pairs.ToArray();
    }

    /// <summary>
    /// A null or non-numeric value gives NULL, and a number such as "12" is written back as 12.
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
