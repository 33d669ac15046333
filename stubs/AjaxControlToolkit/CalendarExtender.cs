// Stand-in for AjaxControlToolkit's CalendarExtender, which no registry serves: a click on the
// popup button opens the browser's date picker, and the date picked is written into the target
// text box in Format. The page reads whatever the text box then holds.
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }
        public string PopupButtonID { get; set; }
        public string Format { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            string target = NamingContainer.FindControl(TargetControlID).ClientID;
            string button = string.IsNullOrEmpty(PopupButtonID) ? target : NamingContainer.FindControl(PopupButtonID).ClientID;
            string format = HttpUtility.JavaScriptStringEncode(Format ?? "yyyy-MM-dd");
            writer.Write("<input type=\"date\" id=\"" + ClientID + "\" style=\"display:none\" onchange=\"var v = this.value; "
                + "document.getElementById('" + target + "').value = '" + format + "'.replace('yyyy', v.substr(0, 4)).replace('MM', v.substr(5, 2)).replace('dd', v.substr(8, 2));\" />"
                + "<script type=\"text/javascript\">document.getElementById('" + button + "').onclick = function () { var d = document.getElementById('"
                + ClientID + "'); d.style.display = ''; if (d.showPicker) d.showPicker(); return false; };</script>");
        }
    }
}
