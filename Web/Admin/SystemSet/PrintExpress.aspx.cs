/*
 * Loads and saves a print layout for one express name taken from the expressid query string. On
 * first load the position fields start from defaults, ExpBind overwrites them from the first bg
 * row whose classs matches, and the results are pushed into checkboxes and hidden fields. Page
 * fields are reset on every request, so the two postback handlers read only those controls.
 * UpdateStyle_Click saves size and positions through UpdateStyle, and Update_Click saves the print
 * flags through UpdateBG. Both handlers then alert and redirect using the type query value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using LanleTec;

public class Admin_SystemSet_PrintExpress : System.Web.UI.Page
{
    PririVel.exepress exepressBll = new PririVel.exepress();
    LanleTec.bg bgModel;
    PririVel.bg bgBll = new PririVel.bg();
    /// <summary>
    /// Each hidden field with an R suffix carries the same-named page field through the posted
    /// form, as text.
    /// </summary>
    protected HiddenField hdwidthR;
    protected HiddenField hdheightR;
    protected HiddenField f_namelR;
    protected HiddenField f_nametR;
    protected HiddenField f_youbianlR;
    protected HiddenField f_youbiantR;
    protected HiddenField f_addresslR;
    protected HiddenField f_addresstR;
    protected HiddenField f_movephonelR;
    protected HiddenField f_movephonetR;
    protected HiddenField f_phonelR;
    protected HiddenField f_phonetR;
    protected HiddenField f_companylR;
    protected HiddenField f_companytR;
    protected HiddenField f_comcitylR;
    protected HiddenField f_comcitytR;
    protected HiddenField s_namelR;
    protected HiddenField s_nametR;
    protected HiddenField s_youbianlR;
    protected HiddenField s_youbiantR;
    protected HiddenField s_addresslR;
    protected HiddenField s_addresstR;
    protected HiddenField s_comcitylR;
    protected HiddenField s_comcitytR;
    protected HiddenField s_phonelR;
    protected HiddenField s_phonetR;
    protected HiddenField s_movephonelR;
    protected HiddenField s_movephonetR;
    protected HiddenField s_companylR;
    protected HiddenField s_companytR;
    protected Button UpdateStyle;
    protected CheckBox Rf_address;
    protected CheckBox Rf_tel;
    protected CheckBox Rf_zip;
    protected CheckBox Rf_name;
    protected CheckBox Rs_address;
    protected CheckBox Rs_tel;
    protected CheckBox Rs_zip;
    protected CheckBox Rs_name;
    protected CheckBox Rs_phone;
    protected Button Update;
    protected HtmlForm form1;
    /// <summary>
    /// Default page size, used when no bg row matches or when either size column of the row is
    /// empty.
    /// </summary>
    public string hdheight = "287mm";
    public string hdwidth = "210mm";
    /// <summary>
    /// Base offset for the default t values computed in Page_Load.
    /// </summary>
    public int dtop = 40;
    /// <summary>
    /// Defaults for the l values. Page_Load sets them again to the same 20 before ExpBind runs.
    /// </summary>
    public int f_namel = 20;
    public int f_youbianl = 20;
    public int f_addressl = 20;
    public int f_comcityl = 20;
    public int f_phonel = 20;
    public int f_movephonel = 20;
    public int f_companyl = 20;
    public int s_namel = 20;
    public int s_youbianl = 20;
    public int s_addressl = 20;
    public int s_comcityl = 20;
    public int s_phonel = 20;
    public int s_movephonel = 20;
    public int s_companyl = 20;
    public int f_namet = 0;
    public int f_youbiant = 0;
    public int f_addresst = 0;
    public int f_comcityt = 0;
    public int f_phonet = 0;
    public int f_movephonet = 0;
    public int f_companyt = 0;
    public int s_namet = 0;
    public int s_youbiant = 0;
    public int s_addresst = 0;
    public int s_comcityt = 0;
    public int s_phonet = 0;
    public int s_movephonet = 0;
    public int s_companyt = 0;
    //是否需要打印
    public int f_address = 0;
    /// <summary>
    /// Print flags. ExpBind reads them as ints, and only the value 1 ticks the matching checkbox.
    /// </summary>
    public int f_tel = 0;
    public int f_zip = 0;
    public int f_name = 0;
    public int s_address = 0;
    public int s_tel = 0;
    public int s_zip = 0;
    public int s_name = 0;
    public int s_phone = 0;
    /// <summary>
    /// Serves both as the lookup key in ExpBind and as yangshi in both save handlers.
    /// </summary>
    public string ExpressName = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, postbacks included, so the handlers always have the name. If
        // expressid is missing, ToString on null throws before anything else happens.
        ExpressName = Request.QueryString["expressid"].ToString();
        if (!IsPostBack)
        {
            f_namel = 20;
            f_youbianl = 20;
            f_addressl = 20;
            f_comcityl = 20;
            f_phonel = 20;
            f_movephonel = 20;
            f_companyl = 20;
            s_namel = 20;
            s_youbianl = 20;
            s_addressl = 20;
            s_comcityl = 20;
            s_phonel = 20;
            s_movephonel = 20;
            s_companyl = 20;
            
            // Worked example with dtop = 40: f_namet is 50, f_youbiant 70, f_addresst 90, and so
            // on in steps of 20 up to f_companyt at 170.
            f_namet = dtop + 10;
            f_youbiant = dtop + 30;
            f_addresst = dtop + 50;
            f_comcityt = dtop + 70;
            f_phonet = dtop + 90;
            f_movephonet = dtop + 110;
            f_companyt = dtop + 130;

            // With dtop = 40, s_namet and s_youbiant are both 190, s_addresst is 230, and the rest
            // rise in steps of 20 to s_companyt at 310.
            s_namet = dtop + 150;
            s_youbiant = dtop + 150;
            s_addresst = dtop + 190;
            s_comcityt = dtop + 210;
            s_phonet = dtop + 230;
            s_movephonet = dtop + 250;
            s_companyt = dtop + 270;
            // When a row matches, ExpBind replaces these defaults, so the defaults survive only
            // when no row is found.
            ExpBind(ExpressName);

            // Checkboxes are only ever set to checked here. On a first load they start unchecked,
            // so a flag value of 0 or any value other than 1 leaves its box clear.
            if (f_address == 1)
            {
                Rf_address.Checked = true;
            }
            if (f_tel == 1)
            {
                Rf_tel.Checked = true;
            }
            if (f_zip == 1)
            {
                Rf_zip.Checked = true;
            }
            if (f_name == 1)
            {
                Rf_name.Checked = true;
            }

            if (s_address == 1)
            {
                Rs_address.Checked = true;
            }
            if (s_tel == 1)
            {
                Rs_tel.Checked = true;
            }
            if (s_zip == 1)
            {
                Rs_zip.Checked = true;
            }

            if (s_name == 1)
            {
                Rs_name.Checked = true;
            }
            if (s_phone == 1)
            {
                Rs_phone.Checked = true;
            }

            // Writing the values into hidden fields is what lets UpdateStyle_Click read them back
            // later. The page fields themselves will hold their initializers again on the
            // postback.
            hdwidthR.Value = hdwidth;
            hdheightR.Value = hdheight;

            f_namelR.Value = Convert.ToString(f_namel);
            f_nametR.Value = Convert.ToString(f_namet);
            f_youbianlR.Value = Convert.ToString(f_youbianl);
            f_youbiantR.Value = Convert.ToString(f_youbiant);
            f_addresslR.Value = Convert.ToString(f_addressl);
            f_addresstR.Value = Convert.ToString(f_addresst);
            f_movephonelR.Value = Convert.ToString(f_movephonel);
            f_movephonetR.Value = Convert.ToString(f_movephonet);
            f_phonelR.Value = Convert.ToString(f_phonel);
            f_phonetR.Value = Convert.ToString(f_phonet);
            f_companylR.Value = Convert.ToString(f_companyl);
            f_companytR.Value = Convert.ToString(f_companyt);
            f_comcitylR.Value = Convert.ToString(f_comcityl);
            f_comcitytR.Value = Convert.ToString(f_comcityt);

            s_namelR.Value = Convert.ToString(s_namel);
            s_nametR.Value = Convert.ToString(s_namet);
            s_youbianlR.Value = Convert.ToString(s_youbianl);
            s_youbiantR.Value = Convert.ToString(s_youbiant);
            s_addresslR.Value = Convert.ToString(s_addressl);
            s_addresstR.Value = Convert.ToString(s_addresst);
            s_comcitylR.Value = Convert.ToString(s_comcityl);
            s_comcitytR.Value = Convert.ToString(s_comcityt);
            s_phonelR.Value = Convert.ToString(s_phonel);
            s_phonetR.Value = Convert.ToString(s_phonet);
            s_movephonelR.Value = Convert.ToString(s_movephonel);
            s_movephonetR.Value = Convert.ToString(s_movephonet);
            s_companylR.Value = Convert.ToString(s_companyl);
            s_companytR.Value = Convert.ToString(s_companyt);
        }
    }

    public void ExpBind(string ExpressName)
    {
        DataSet ds = new DataSet();
        // Each single quote in the name is doubled, so a'b becomes a''b inside the SQL literal.
        // The empty second argument adds no ordering.
        ds = bgBll.GetList(" where classs='" + ExpressName.Replace("'", "''") + "' ", "");
        // Only the first matching row is read. When no row matches, every field keeps the default
        // set in Page_Load.
        if (ds.Tables[0].Rows.Count > 0)
        {
            // A DBNull cell turns into an empty string through ToString, and Convert.ToInt32 of an
            // empty string throws FormatException. So every numeric column read below must hold a
            // number.
            f_namel = Convert.ToInt32(ds.Tables[0].Rows[0]["f_namel"].ToString());
            // Height and width are replaced together only when both are non-empty. Otherwise both
            // defaults stay.
            if (ds.Tables[0].Rows[0]["hdheight"].ToString() != "" && ds.Tables[0].Rows[0]["hdwidth"].ToString() != "")
            {
                hdheight = ds.Tables[0].Rows[0]["hdheight"].ToString();
                hdwidth = ds.Tables[0].Rows[0]["hdwidth"].ToString();
            }
            f_youbianl = Convert.ToInt32(ds.Tables[0].Rows[0]["f_youbianl"].ToString());
            f_addressl = Convert.ToInt32(ds.Tables[0].Rows[0]["f_addressl"].ToString());
            f_comcityl = Convert.ToInt32(ds.Tables[0].Rows[0]["f_comcityl"].ToString());
            f_phonel = Convert.ToInt32(ds.Tables[0].Rows[0]["f_phonel"].ToString());
            f_movephonel = Convert.ToInt32(ds.Tables[0].Rows[0]["f_movephonel"].ToString());
            f_companyl = Convert.ToInt32(ds.Tables[0].Rows[0]["f_companyl"].ToString());

            s_namel = Convert.ToInt32(ds.Tables[0].Rows[0]["s_namel"].ToString());
            s_youbianl = Convert.ToInt32(ds.Tables[0].Rows[0]["s_youbianl"].ToString());
            s_addressl = Convert.ToInt32(ds.Tables[0].Rows[0]["s_addressl"].ToString());
            s_comcityl = Convert.ToInt32(ds.Tables[0].Rows[0]["s_comcityl"].ToString());
            s_phonel = Convert.ToInt32(ds.Tables[0].Rows[0]["s_phonel"].ToString());
            s_movephonel = Convert.ToInt32(ds.Tables[0].Rows[0]["s_movephonel"].ToString());
            s_companyl = Convert.ToInt32(ds.Tables[0].Rows[0]["s_companyl"].ToString());

            f_namet = Convert.ToInt32(ds.Tables[0].Rows[0]["f_namet"].ToString());
            f_youbiant = Convert.ToInt32(ds.Tables[0].Rows[0]["f_youbiant"].ToString());
            f_addresst = Convert.ToInt32(ds.Tables[0].Rows[0]["f_addresst"].ToString());
            f_comcityt = Convert.ToInt32(ds.Tables[0].Rows[0]["f_comcityt"].ToString());
            f_phonet = Convert.ToInt32(ds.Tables[0].Rows[0]["f_phonet"].ToString());
            f_movephonet = Convert.ToInt32(ds.Tables[0].Rows[0]["f_movephonet"].ToString());
            f_companyt = Convert.ToInt32(ds.Tables[0].Rows[0]["f_companyt"].ToString());

            s_namet = Convert.ToInt32(ds.Tables[0].Rows[0]["s_namet"].ToString());
            s_youbiant = Convert.ToInt32(ds.Tables[0].Rows[0]["s_youbiant"].ToString());
            s_addresst = Convert.ToInt32(ds.Tables[0].Rows[0]["s_addresst"].ToString());
            s_comcityt = Convert.ToInt32(ds.Tables[0].Rows[0]["s_comcityt"].ToString());
            s_phonet = Convert.ToInt32(ds.Tables[0].Rows[0]["s_phonet"].ToString());
            s_movephonet = Convert.ToInt32(ds.Tables[0].Rows[0]["s_movephonet"].ToString());
            s_companyt = Convert.ToInt32(ds.Tables[0].Rows[0]["s_companyt"].ToString());

            // These flags feed the checkbox step in Page_Load. Values are taken as stored, not
            // limited to 0 or 1.
            f_address = Convert.ToInt32(ds.Tables[0].Rows[0]["f_address"].ToString());
            f_tel = Convert.ToInt32(ds.Tables[0].Rows[0]["f_tel"].ToString());
            f_zip = Convert.ToInt32(ds.Tables[0].Rows[0]["f_zip"].ToString());
            f_name = Convert.ToInt32(ds.Tables[0].Rows[0]["f_name"].ToString());

            s_address = Convert.ToInt32(ds.Tables[0].Rows[0]["s_address"].ToString());
            s_tel = Convert.ToInt32(ds.Tables[0].Rows[0]["s_tel"].ToString());
            s_zip = Convert.ToInt32(ds.Tables[0].Rows[0]["s_zip"].ToString());
            s_name = Convert.ToInt32(ds.Tables[0].Rows[0]["s_name"].ToString());
            s_phone = Convert.ToInt32(ds.Tables[0].Rows[0]["s_phone"].ToString());
        }
    }

    //更新是否需要打印
    protected void Update_Click(object sender, EventArgs e)
    {
        // A fresh model is built here. Only the flag properties and yangshi are assigned in this
        // handler.
        bgModel = new LanleTec.bg();
        // Each checkbox maps to 1 when ticked and 0 otherwise, so the stored flags are always 0 or
        // 1 after this save.
        if (Rf_address.Checked)
        {
            bgModel.f_address = 1;
        }
        else
        {
            bgModel.f_address = 0;
        }

        // ExpressName is already set, because Page_Load reads the query string on postbacks too.
        bgModel.yangshi = ExpressName;

        if (Rf_tel.Checked)
        {
            bgModel.f_tel = 1;
        }
        else
        {
            bgModel.f_tel = 0;
        }
        if (Rf_zip.Checked)
        {
            bgModel.f_zip = 1;
        }
        else
        {
            bgModel.f_zip = 0;
        }

        if (Rf_name.Checked)
        {
            bgModel.f_name = 1;
        }
        else
        {
            bgModel.f_name = 0;
        }

        if (Rs_address.Checked)
        {
            bgModel.s_address = 1;
        }
        else
        {
            bgModel.s_address = 0;
        }

        if (Rs_tel.Checked)
        {
            bgModel.s_tel = 1;
        }
        else
        {
            bgModel.s_tel = 0;
        }
        if (Rs_zip.Checked)
        {
            bgModel.s_zip = 1;
        }
        else
        {
            bgModel.s_zip = 0;
        }

        if (Rs_name.Checked)
        {
            bgModel.s_name = 1;
        }
        else
        {
            bgModel.s_name = 0;
        }

        if (Rs_phone.Checked)
        {
            bgModel.s_phone = 1;
        }
        else
        {
            bgModel.s_phone = 0;
        }
        // The save happens before the redirect is built. A missing type query value therefore
        // throws only after UpdateBG has run.
        bgBll.UpdateBG(bgModel);
        Alerts.Alert.AlertMsg("修改成功", "/adminhuibo/system/SetPrintExpress.aspx?type=" + Request.QueryString["type"].ToString());
    }    
    //更新打印样式
    protected void UpdateStyle_Click(object sender, EventArgs e)
    {
        // Positions come only from the posted hidden fields, never from the page fields, because
        // those are back at their initializers on a postback.
        bgModel = new LanleTec.bg();
        // Width is trimmed before saving, while height is stored exactly as posted.
        bgModel.hdwidth = hdwidthR.Value.ToString().Trim();
        bgModel.hdheight = hdheightR.Value.ToString();

        // Any hidden value that is not an integer throws FormatException while the model is being
        // filled. UpdateStyle is then never called, so nothing is saved.
        bgModel.f_namel = Convert.ToInt32(f_namelR.Value);
        bgModel.f_namet = Convert.ToInt32(f_nametR.Value);

        bgModel.f_youbianl = Convert.ToInt32(f_youbianlR.Value);
        bgModel.f_youbiant = Convert.ToInt32(f_youbiantR.Value);

        bgModel.f_addressl = Convert.ToInt32(f_addresslR.Value);
        bgModel.f_addresst = Convert.ToInt32(f_addresstR.Value);

        bgModel.f_movephonel = Convert.ToInt32(f_movephonelR.Value);
        bgModel.f_movephonet = Convert.ToInt32(f_movephonetR.Value);

        bgModel.f_phonel = Convert.ToInt32(f_phonelR.Value);
        bgModel.f_phonet = Convert.ToInt32(f_phonetR.Value);

        bgModel.f_companyl = Convert.ToInt32(f_companylR.Value);
        bgModel.f_companyt = Convert.ToInt32(f_companytR.Value);

        bgModel.f_comcityl = Convert.ToInt32(f_comcitylR.Value);
        bgModel.f_comcityt = Convert.ToInt32(f_comcitytR.Value);

        bgModel.s_namel = Convert.ToInt32(s_namelR.Value);
        bgModel.s_namet = Convert.ToInt32(s_nametR.Value);

        bgModel.s_youbianl = Convert.ToInt32(s_youbianlR.Value);
        bgModel.s_youbiant = Convert.ToInt32(s_youbiantR.Value);

        bgModel.s_addressl = Convert.ToInt32(s_addresslR.Value);
        bgModel.s_addresst = Convert.ToInt32(s_addresstR.Value);

        bgModel.s_comcityl = Convert.ToInt32(s_comcitylR.Value);
        bgModel.s_comcityt = Convert.ToInt32(s_comcitytR.Value);

        bgModel.s_phonel = Convert.ToInt32(s_phonelR.Value);
        bgModel.s_phonet = Convert.ToInt32(s_phonetR.Value);

        bgModel.s_movephonel = Convert.ToInt32(s_movephonelR.Value);
        bgModel.s_movephonet = Convert.ToInt32(s_movephonetR.Value);

        bgModel.s_companyl = Convert.ToInt32(s_companylR.Value); ;
        bgModel.s_companyt = Convert.ToInt32(s_companytR.Value);
        // The layout is saved under the same name that ExpBind used to look it up.
        bgModel.yangshi = ExpressName;
        bgBll.UpdateStyle(bgModel);
        // After saving, the user gets an alert and is sent to the settings page, with the current
        // type query value passed along.
        Alerts.Alert.AlertMsg("修改成功", "/adminhuibo/system/SetPrintExpress.aspx?type=" + Request.QueryString["type"].ToString());
    }
}
