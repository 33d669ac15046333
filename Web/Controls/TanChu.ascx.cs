/*
 * Empty user control code-behind; its Page_Load does nothing.
 */
using System;
using PririVel;
using System.Web.UI;

public class Controls_TanChu : System.Web.UI.UserControl
{

    protected void Page_Load(object sender, EventArgs e)
    {


    }
}
