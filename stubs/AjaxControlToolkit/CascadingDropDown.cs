// Stand-in for AjaxControlToolkit's CascadingDropDown, which no registry serves: in the browser it
// fills its drop-down from the web service method (JSON, as ASP.NET AJAX calls it), a child again
// whenever its parent changes; on a postback it puts the posted choice into the drop-down so that
// the page reads it as SelectedValue.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class CascadingDropDown : Control
    {
        public string TargetControlID { get; set; }
        public string ParentControlID { get; set; }
        public string Category { get; set; }
        public string PromptText { get; set; }
        public string ServicePath { get; set; }
        public string ServiceMethod { get; set; }

        /// <summary>"category:value;category:value;" as the service gets it, read into a dictionary.</summary>
        public static StringDictionary ParseKnownCategoryValuesString(string knownCategoryValuesString)
        {
            StringDictionary values = new StringDictionary();
            foreach (string pair in (knownCategoryValuesString ?? "").Split(';'))
            {
                int colon = pair.IndexOf(':');
                if (colon > 0) values[pair.Substring(0, colon)] = pair.Substring(colon + 1);
            }
            return values;
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            DropDownList target = (DropDownList)NamingContainer.FindControl(TargetControlID);
            string posted = Page.Request.Form[target.UniqueID];
            if (!string.IsNullOrEmpty(posted) && target.Items.FindByValue(posted) == null)
            {
                target.Items.Add(posted);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string target = NamingContainer.FindControl(TargetControlID).ClientID;
            string parent = "null", parentCategory = "";
            if (!string.IsNullOrEmpty(ParentControlID))
            {
                parent = "document.getElementById('" + NamingContainer.FindControl(ParentControlID).ClientID + "')";
                foreach (Control c in NamingContainer.Controls)
                {
                    CascadingDropDown other = c as CascadingDropDown;
                    if (other != null && other.TargetControlID == ParentControlID) parentCategory = other.Category;
                }
            }
            writer.Write("<script type=\"text/javascript\">(function () { var t = document.getElementById('" + target + "'), p = " + parent + ";\n"
                + "function load() { var chosen = t.value; t.options.length = 0; t.add(new Option('" + Js(PromptText) + "', ''));\n"
                + "  if (p && !p.value) { t.dispatchEvent(new Event('change')); return; }\n"
                + "  fetch('" + Js(ServicePath) + "/" + Js(ServiceMethod) + "', { method: 'POST', headers: { 'Content-Type': 'application/json; charset=utf-8' },\n"
                + "    body: JSON.stringify({ knownCategoryValues: p ? '" + Js(parentCategory) + ":' + p.value + ';' : '', category: '" + Js(Category) + "' }) })\n"
                + "  .then(function (r) { return r.json(); }).then(function (j) { (j.d || j).forEach(function (i) { t.add(new Option(i.name, i.value, false, i.value == chosen)); });\n"
                + "    t.dispatchEvent(new Event('change')); }); }\n"
                + "if (p) p.addEventListener('change', load); load(); })();</script>");
        }

        static string Js(string text)
        {
            return HttpUtility.JavaScriptStringEncode(text ?? "");
        }
    }

    /// <summary>One choice that a cascading drop-down's web service answers.</summary>
    public class CascadingDropDownNameValue
    {
        public string name;
        public string value;
        public bool isDefaultValue;

        public CascadingDropDownNameValue()
        {
        }

        public CascadingDropDownNameValue(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
