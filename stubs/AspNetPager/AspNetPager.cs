// Stand-in for the AspNetPager control (Wuqi.Webdiyer), which no registry serves: page links that
// post back and raise PageChanged with the chosen page, pages counted from 1.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get { return (int)(ViewState["RecordCount"] ?? 0); }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { return (int)(ViewState["PageSize"] ?? 10); }
            set { ViewState["PageSize"] = value; }
        }

        int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        /// <summary>The page shown, from 1 to PageCount.</summary>
        public int CurrentPageIndex
        {
            get { return Math.Min(Math.Max(1, (int)(ViewState["CurrentPageIndex"] ?? 1)), PageCount); }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("共" + RecordCount + "条 ");
            for (int page = 1; page <= PageCount; page++)
            {
                if (page == CurrentPageIndex)
                {
                    writer.Write("<span>" + page + "</span> ");
                }
                else
                {
                    writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, page.ToString())) + "\">" + page + "</a> ");
                }
            }
        }
    }
}
