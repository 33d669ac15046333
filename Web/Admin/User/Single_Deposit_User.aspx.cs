/*
 * Lists the store_deposit records for the user named in the UserName query string, ten per page,
 * and deletes the rows that are ticked. Page_Load rebuilds the WHERE clause on every request. Each
 * paging, jump and delete handler swaps in Session["DepositSelect"] when it holds a non-empty
 * clause, then calls DepositBind. Paging state lives in controls: PageCount holds the current
 * 1-based page, PageEnd the total pages and PageSize the page typed for a jump, and the handlers
 * set PageCount before DepositBind reads it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DallaVo.SqlHelper;
using LanleTec;
using SessionOprate;
using PririVel;
using Alerts;




    public partial class Admin_User_Single_Deposit_User : System.Web.UI.Page
    {
        /// <summary>
        /// Runs the login check.
        /// </summary>
        private GetPublic Get_P = new GetPublic();
        /// <summary>
        /// Supplies the deposit list and deletes records by id.
        /// </summary>
        PririVel.deposit depositB = new PririVel.deposit();
        PririVel.user userB = new PririVel.user();
        /// <summary>
        /// The filter passed to depositB.GetList. Page_Load sets it before any postback event
        /// handler runs, because Page_Load comes first in the page cycle.
        /// </summary>
        public string SqlStrWhere = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Get_P.VerifyLogin() == false)//十分过期
            {
                Alert.AlertMsg("您尚未登录或者已经过期！", "/Admin/Login.aspx");
            }
            else
            {

                string UserName = Request.QueryString["UserName"];
                // Without a user name no list can be built, so the page shows an error and goes
                // back.
                if (UserName == null || UserName.Trim() == "")
                {
                    Alert.AlertMsg("系统错误，请重试！");
                    Alert.ReturnPage();
                    return;
                }
                else
                {
                   
                    // Single quotes are doubled, so a'b becomes a''b inside the quoted literal.
                    // The clause also carries the ordering, newest id first.
                    SqlStrWhere = "name='store_deposit' and username='" + UserName.Replace("'", "''") + "' order by id desc";
                }


                // On first load the saved filter is cleared so an earlier search does not carry
                // over, and the starting page is read from PageCount as it first renders.
                if (!IsPostBack)
                {
                    //重设session
                    Session["DepositSelect"] = "";

                    //绑定数据
                    DepositBind(SqlStrWhere);
                }
            }//结束
        }//绑定页面事件

        //绑定Deposit
        public void DepositBind(string SqlWhere)
        {
            DataSet DepositDt = new DataSet();
            // Fetches every matching row at once; paging then happens in memory.
            DepositDt = depositB.GetList(SqlWhere, "");
            PagedDataSource DepositPds = new PagedDataSource();
            DepositPds.DataSource = DepositDt.Tables[0].DefaultView;
            DepositPds.AllowPaging = true;
            //分页设置
            DepositPds.PageSize = 10;
            // Num shows the total row count, not the number of rows on the current page.
            Num.Text = DepositDt.Tables[0].Rows.Count.ToString();
            //获取当前页数
            int CurPage = Convert.ToInt32(PageCount.Text) - 1;
            // With 25 rows there are 3 pages, so PageCount "2" gives CurPage 1 and the label
            // "2/3".
            PageNum.Text = (CurPage + 1).ToString() + "/" + DepositPds.PageCount.ToString();
            DepositPds.CurrentPageIndex = CurPage;
            // Buttons 1 to 4 are first, previous, next and last. On the first of several pages
            // only next and last are enabled, on the last page only first and previous, on a
            // middle page all four, and with exactly one page the final branch disables all of
            // them.
            if (CurPage == 0 && DepositPds.PageCount != 1)
            {
                LinkButton1.Enabled = false;
                LinkButton2.Enabled = false;
                LinkButton3.Enabled = true;
                LinkButton4.Enabled = true;
            }
            else if (CurPage == DepositPds.PageCount - 1 && DepositPds.PageCount != 1)
            {
                LinkButton1.Enabled = true;
                LinkButton2.Enabled = true;
                LinkButton3.Enabled = false;
                LinkButton4.Enabled = false;

            }
            else if (CurPage > 0 && CurPage < DepositPds.PageCount - 1)
            {
                LinkButton1.Enabled = true;
                LinkButton2.Enabled = true;
                LinkButton3.Enabled = true;
                LinkButton4.Enabled = true;
            }
            else
            {
                LinkButton1.Enabled = false;
                LinkButton2.Enabled = false;
                LinkButton3.Enabled = false;
                LinkButton4.Enabled = false;
            }
            // Stored so LinkButton4 and the jump check can read the page total on later postbacks.
            PageEnd.Text = DepositPds.PageCount.ToString();
            Deposit.DataSource = DepositPds;
            // The id key lets DeletePro_Click find each row's record id by item index.
            Deposit.DataKeyField = "id";
            Deposit.DataBind();
        }

        //首页
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            // Both controls are set so the jump box shows the page being displayed.
            PageCount.Text = "1";
            PageSize.Text = "1";
            if (Session["DepositSelect"].ToString().Trim() != "")
            {
                SqlStrWhere = Session["DepositSelect"].ToString().Trim();
            }
            DepositBind(SqlStrWhere);
        }
        //前页
        protected void LinkButton2_Click(object sender, EventArgs e)
        {

            // LinkButton2 is disabled on page 1, so through normal clicks the result stays at
            // least 1.
            int page = Convert.ToInt32(PageCount.Text) - 1;

            PageCount.Text = page.ToString();
            PageSize.Text = page.ToString();

            if (Session["DepositSelect"].ToString().Trim() != "")
            {
                SqlStrWhere = Session["DepositSelect"].ToString().Trim();
            }
            DepositBind(SqlStrWhere);

        }
        //后页
        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            int page = Convert.ToInt32(PageCount.Text) + 1;

            PageCount.Text = page.ToString();
            PageSize.Text = page.ToString();

            if (Session["DepositSelect"].ToString().Trim() != "")
            {
                SqlStrWhere = Session["DepositSelect"].ToString().Trim();
            }
            DepositBind(SqlStrWhere);
        }
        //末页
        protected void LinkButton4_Click(object sender, EventArgs e)
        {
            PageCount.Text = PageEnd.Text;
            PageSize.Text = PageEnd.Text;
            if (Session["DepositSelect"].ToString().Trim() != "")
            {
                SqlStrWhere = Session["DepositSelect"].ToString().Trim();
            }
            DepositBind(SqlStrWhere);
        }

        protected void Deposit_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView dr = (DataRowView)e.Item.DataItem;
                
            }
        }


        protected void Button1_Click(object sender, EventArgs e)
        {
            //判断跳转页数是否大于总页数
            int pageNumber = Convert.ToInt32(PageSize.Text);
            // A typed page above the total shows a range message and leaves the current page
            // unchanged.
            if (pageNumber > Convert.ToInt32(PageEnd.Text))
            {
                Alert.AlertRedirect("请输入1-" + PageEnd.Text + "之间的数字！", this.Page);
                return;
            }

            PageCount.Text = pageNumber.ToString();
            PageSize.Text = pageNumber.ToString();
            if (Session["DepositSelect"].ToString().Trim() != "")
            {
                SqlStrWhere = Session["DepositSelect"].ToString().Trim();
            }
            DepositBind(SqlStrWhere);
        }//跳转页
        //全选，全部选择
        protected void SelectAll_Click(object sender, EventArgs e)
        {
            // The button's own text acts as the toggle state: text equal to "全选" checks every
            // row's "select" box and changes the text, and any other text clears them and restores
            // "全选".
            if (SelectAll.Text == "全选")
            {
                foreach (DataListItem Item in Deposit.Items)
                {
                    
                    CheckBox cb = (CheckBox)Item.FindControl("select");
                    cb.Checked = true;
                }
                SelectAll.Text = "全部选择";
            }
            else 
            {
                foreach (DataListItem Item in Deposit.Items)
                {

                    CheckBox cb = (CheckBox)Item.FindControl("select");
                    cb.Checked = false;
                }
                SelectAll.Text = "全选";
            }


        }//全选/全部选择



        protected void DeletePro_Click(object sender, EventArgs e)
        {
            foreach (DataListItem Item in Deposit.Items)
            {
                CheckBox del = (CheckBox)Item.FindControl("select");
                // DataKeys holds the id values recorded in DepositBind, indexed like Items; the
                // cast requires the id column to hold int values.
                int g_ID = (int)Deposit.DataKeys[Item.ItemIndex];
                if (del.Checked)
                {
                    depositB.Delete(g_ID);
                }
            }
            // Rebinds the same page after deleting so the list shows the removals before the
            // message appears.
            if (Session["DepositSelect"].ToString().Trim() != "")
            {
                SqlStrWhere = Session["DepositSelect"].ToString().Trim();
            }
            DepositBind(SqlStrWhere);
            Alert.AlertRedirect("删除成功！", this.Page);
        }


    }
