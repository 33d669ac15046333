/*
 * On first load the page reads a download address from the first jobpageCache row, fetches that
 * text, replaces the Brands table with the records parsed from it, and fills the sjid company
 * list. If the download or the parsing throws, it only fills the list and adds a placeholder item.
 * Records are separated by "{especial}" and fields by commas. The button handler fetches b10.js
 * from the chosen company's QPdomain and adds each brand name not yet stored for that company,
 * then reports how many it added.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;

public partial class Admin_ReadPro_ReadBrand : System.Web.UI.Page
{
    public WebClient Down;
    /// <summary>
    /// Holds the jobID of the first cache row, which LoadBrandCache uses as the download address.
    /// </summary>
    public string QPName = "";
    PririVel.GetPublic hbll = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadBrandCache();
        }
    }

    private void LoadBrandCache()
    {
        DataSet ds = new DataSet();
        ds = hbll.GetList("jobpageCache where pageType='jobbrand' and CacheType=1");
        // Rows[0] is read before the try block, so an empty cache table throws here and is not
        // caught by the handler below.
        QPName = ds.Tables[0].Rows[0]["jobID"].ToString();
        if (QPName.ToString() == "")
        {
            Alert.AlertMsg("缓存文件不存在，请重新生成企业名录！", "SiteConfig.aspx");
        }

        string url = "" + QPName;
        try
        {
            Down = new WebClient();
            // Encoding.Default decodes the file with the system's default code page.
            StreamReader sr = new StreamReader(Down.OpenRead(url), Encoding.Default);
            string html = sr.ReadToEnd();
            sr.Close();
            // Brands is emptied once the file has been read, so a failed download keeps the
            // brands already there.
            hbll.Execute("DELETE FROM Brands");
            DownBrand(html);
        }
        catch (Exception)
        {
            BindBrand();
            sjid.Items.Insert(0, new ListItem("静态品牌列表未生成", "0"));
        }
    }

    private void DownBrand(string content)
    {
        string[] str = SplitString(content, "{especial}");
        for (int i = 0; i <= str.Length - 1; i++)
        {
            // Removing double quotes before the test skips pieces that are empty or hold only
            // quotes, such as the piece after a final separator.
            if (str[i].ToString().Replace("\"", "") != "")
            {
                // A record with fewer than four comma parts throws here, which the caller's catch
                // turns into the "not generated" picker item above the company list.
                string[] str2 = SplitString(str[i].ToString(), ",");
                string bname = str2[0].ToString().Replace("\n", "").Replace("\r", "").Replace("\t", "");
                string brandid = str2[1].ToString().Replace("\n", "").Replace("\r", "").Replace("\t", "");
                string compid = str2[2].ToString().Replace("\n", "").Replace("\r", "").Replace("\t", "");
                string addtime = str2[3].ToString().Replace("\n", "").Replace("\r", "").Replace("\t", "");

                // Ids that don't parse as numbers are written as NULL, and single quotes in text
                // are doubled. For example, brandid "12a" becomes NULL and the name O'Neil becomes
                // 'O''Neil'.
                hbll.Execute("insert into Brands(id,cid,addtime,bname) values(" + SqlNumber(brandid) + "," + SqlNumber(compid) + ",'" + SqlText(addtime) + "','" + SqlText(bname) + "')");

            }
        }
        BindBrand();
    }

    public void BindBrand()
    {
        DataSet ds = new DataSet();
        ds = hbll.GetList("Elmevex_Company WHERE statuss<>-1 order by id desc");
        sjid.DataTextField = "CompanyName";
        sjid.DataValueField = "ID";
        sjid.DataSource = ds.Tables[0].DefaultView;
        sjid.DataBind();
        // The item is inserted after binding, at index 0 with value 0, and ReadBrands_Click treats
        // value 0 as no selection.
        sjid.Items.Insert(0, new ListItem("请选择企业", "0"));
    }

    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    private static string SqlNumber(string value)
    {
        long number;
        // For example, "7" gives "7", while "" or "x" gives "NULL".
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    /// <summary>
    /// 字符串分割
    /// </summary>
    /// <param name="Str">分割目标</param>
    /// <param name="Separator">分割符</param>
    /// <returns></returns>
    public static string[] SplitString(string Str, string Separator)
    {
        // The method splits on every occurrence of the separator, in order. Adjacent separators
        // give empty pieces, and text without the separator gives a one-element array. For
        // example, "a,,b" with "," gives a, "", b. The hashtable keys 0 to n keep the pieces in
        // their original order.
        string temp = Str;
        Hashtable hashTable = new Hashtable();
        int index = 0;
        int index2 = temp.IndexOf(Separator);
        while (index2 != -1)
        {
            hashTable.Add(index, temp.Substring(0, index2));
            temp = temp.Substring(index2 + Separator.Length);
            index2 = temp.IndexOf(Separator);
            index = index + 1;
        }
        hashTable.Add(index, temp);
        string[] result = new string[hashTable.Count];
        for (int i = 0; i < hashTable.Count; i++)
        {
            result[i] = hashTable[i].ToString();
        }
        return result;
    }
    protected void ReadBrands_Click(object sender, EventArgs e)
    {
        int successnum = 0;
        // Convert.ToInt32 throws if the selected value is not numeric.
        if (Convert.ToInt32(sjid.SelectedValue) != 0)
        {
            DataSet ds = new DataSet();
           
            // Only companies whose statuss is not -1 and whose endtime is later than now qualify.
            // DateTime.Now goes into the SQL in the current culture's format.
            ds = hbll.GetList("Elmevex_Company WHERE statuss<>-1 and endtime>'" + DateTime.Now + "' and id=" + sjid.SelectedValue);
            if (ds.Tables[0].Rows.Count > 0)
            {
                string url = "" + ds.Tables[0].Rows[0]["QPdomain"].ToString() + "/b10.js";
                Down = new WebClient();
                StreamReader sr = new StreamReader(Down.OpenRead(url), Encoding.Default);
                string html = sr.ReadToEnd();
                sr.Close();

                string[] str = SplitString(html, "{especial}");
                for (int i = 0; i <= str.Length - 1; i++)
                {
                    if (str[i].ToString().Replace("\"", "") != "")
                    {
                        // Only the name field is read here, so a record without commas is
                        // accepted, unlike in DownBrand.
                        string[] str2 = SplitString(str[i].ToString(), ",");
                        string bname = str2[0].ToString().Replace("\n", "").Replace("\r", "").Replace("\t", "");
                       
                        // The check runs before each insert, so a name repeated within the same
                        // file is added only once for this company.
                        if (!hbll.Exists("Brands where bname='" + SqlText(bname) + "' and cid=" + sjid.SelectedValue + "", ""))
                        {
                          hbll.Execute("insert into Brands(bname,cid,addtime) values ('" + SqlText(bname) + "'," + sjid.SelectedValue + ",'" + DateTime.Now + "')");
                            successnum++;
                        }
                    }
                }

            }
        }

        // This runs on every path, so a placeholder selection or a company with no matching row
        // reports 0.
        Alert.AlertRedirect(successnum + "个品牌招聘信息读取成功！", this.Page);
    }
}
