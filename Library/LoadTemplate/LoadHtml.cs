/*
 * Reads a GB2312 template from a virtual path and expands its labels. Regular makes three passes
 * in order: block labels {@Name(params)}body{/Name} go to EntrustList, single labels
 * {@Name(params)/} go to EntrustLoad, and variables {$name} go to EntrustVar. Each name is looked
 * up with "Parse" prefixed.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;




namespace LoadTemplate
{
    public class LoadHtml
    {
        private GetVar Gpc = new GetVar();


        public LoadHtml()
            {

            }
        public String Load(String StrFile)
        {
            Encoding GB = Encoding.GetEncoding("gb2312");
            string HtmlFilePath = HttpContext.Current.Server.MapPath(StrFile);
            String StrHtml_Code = "";
            using (StreamReader sr = new StreamReader(HtmlFilePath, GB))
            {
                StrHtml_Code = sr.ReadToEnd();
            }

            return Regular(StrHtml_Code.ToString());
        }

        public String Regular(String StrHtml)
        {
            String FuncName = "";//函数名称
            String StrPars = "";//函数参数
            String List_Str = "";//循环体
            String StrPar = "";
            // 嵌套标签替换
            Regex NestedLabel = new Regex(@"{@([a-z0-9_]+?)\((.*?)\)}([\s\S]+?){/\1}", RegexOptions.IgnoreCase);
            // For "{@ShowClass()}<li>$CateName</li>{/ShowClass}", group 1 is ShowClass, group 2 is
            // empty and group 3 is the body. The backreference makes the closing tag repeat the
            // opening name.
            MatchCollection NestedLabel_Matches = NestedLabel.Matches(StrHtml);

            // Matches are collected before any replacement, so text a handler produces is not
            // rescanned by this pass.
            foreach (Match NestedLabel_Match in NestedLabel_Matches)
            {
                FuncName = NestedLabel_Match.Groups[1].Value.Trim();
                StrPars = NestedLabel_Match.Groups[2].Value.Trim();
                List_Str = NestedLabel_Match.Groups[3].Value.Trim();
                if (StrPars == "")
                {
                    // Empty parameters become "0", which ParseChildClass and ParseFriendUrl depend
                    // on; the same string is passed as StrPars and StrPar.
                    StrPars = "0";
                }
                String New_List = new EntrustList().Eval("Parse" + FuncName, StrPars, List_Str, StrPars);
                if (New_List != null && New_List != "")
                {
                    // Replace swaps every identical occurrence, so a label written twice is
                    // rendered once and the second match finds nothing. An empty result leaves the
                    // label in the page.
                    StrHtml = StrHtml.Replace(NestedLabel_Match.Value, New_List);
                }
            }

            // 单个标签替换
            Regex SingleLabel = new Regex(@"{@([a-z0-9_]+?)\((.*?)\)/}", RegexOptions.IgnoreCase);
            // Runs after the block pass, so single labels emitted by block handlers are expanded
            // here.
            MatchCollection SingleLabel_Matches = SingleLabel.Matches(StrHtml);
            foreach (Match SingleLabel_Match in SingleLabel_Matches)
            {
                FuncName = SingleLabel_Match.Groups[1].Value.Trim();
                StrPars = SingleLabel_Match.Groups[2].Value.Trim();
                if (StrPars == "")
                {
                    StrPars = "0";
                }
                List_Str = new EntrustLoad().Eval("Parse" + FuncName, StrPars, StrPars);
                if (List_Str != null && List_Str != "")
                {
                    StrHtml = StrHtml.Replace(SingleLabel_Match.Value, List_Str);
                }
            }

            // 变量替换
            Regex Vars = new Regex(@"{\$([a-z0-9_ \+-]+?)}", RegexOptions.IgnoreCase);
            // Names may hold letters, digits, underscore, space, plus and minus; {$ webname } is
            // trimmed to webname before lookup.
            MatchCollection Vars_Match = Vars.Matches(StrHtml);
            foreach (Match Variable in Vars_Match)
            {
                List_Str = Variable.Groups[1].Value.Trim();
                List_Str = new EntrustVar().Eval("Parse" + List_Str, List_Str);
                if (List_Str != null && List_Str != "")
                {
                    StrHtml = StrHtml.Replace(Variable.Value, List_Str);
                }
            }
            return StrHtml;
        }
    }





}
