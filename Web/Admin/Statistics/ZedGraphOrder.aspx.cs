/*
 * Draws a ZedGraph line chart with a date axis for the Orders table when the chart control raises
 * its render event. ZedGraph2_RenderGraph queries writetime, Quantity and ID ordered by WriteTime
 * and turns each row into one point. It then styles the first pane and adds the points as a single
 * red curve with diamond markers.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZedGraph;
using ZedGraph.Web;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;


public partial class Admin_Statistics_ZedGraphOrder : System.Web.UI.Page
{
    PririVel.GetPublic bll = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Render handler of the chart control; pane is the MasterPane being drawn, and only its first
    /// GraphPane is used.
    /// </summary>
    protected void ZedGraph2_RenderGraph(ZedGraphWeb webObject, Graphics g, MasterPane pane)
    {       
        DataSet ds = new DataSet();
        // Ascending order makes consecutive points join left to right in time.
        ds = bll.GetList("select writetime,Quantity,ID from Orders order by WriteTime asc");

        PointPairList list1 = new PointPairList();
        // With no rows, the list stays empty and the styled axes are drawn without any points.
        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
            DataTable dt = ds.Tables[0];
            for (int loop = 0; loop < dt.Rows.Count; loop++)
            {
                // X comes from parsing writetime and Quantity, joined by a space, as one date-time
                // string, so the joined text must parse for DateTime.Parse to succeed. Y is the
                // row's ID.
                XDate xVal = new XDate(DateTime.Parse(dt.Rows[loop]["writetime"].ToString() + " " + dt.Rows[loop]["Quantity"].ToString()));                
                list1.Add(xVal, Convert.ToDouble(dt.Rows[loop]["ID"].ToString()));
            }
        }
      
        GraphPane myPane = pane[0];
        myPane.Title.Text = "订单时间趋势图";
        myPane.Title.FontSpec.IsBold = false;
        myPane.Title.FontSpec.Size = 20;

        myPane.XAxis.Title.Text = "时间";
        myPane.XAxis.Title.FontSpec.Size = 18;
        myPane.YAxis.Title.FontSpec.Size = 18;
        myPane.YAxis.Title.FontSpec.Family = "Arial";
        myPane.XAxis.Title.FontSpec.Family = "Arial";
        myPane.YAxis.Title.FontSpec.IsBold = false;
        myPane.XAxis.Title.FontSpec.IsBold = false;

        // Set the Axis Titles   
        myPane.YAxis.Title.Text = "订单增量 (排名)";
        // Angle 90 turns the Y axis title to run vertically.
        myPane.YAxis.Title.FontSpec.Angle = 90;

        // Enable Chart and Pane borders
        myPane.Chart.Border.IsVisible = true;
        myPane.Border.Color = System.Drawing.Color.Gray;
        myPane.Chart.Border.Color = System.Drawing.Color.Gray;

        // Set the X Axis to be date type
        myPane.XAxis.Type = AxisType.Date;
        // Display X data in month-day format
        myPane.XAxis.Scale.Format = "M月dd";

        // AddCurve places the list on myPane with the legend label, a red line and diamond
        // symbols; curve1 holds the returned curve.
        LineItem curve1 = myPane.AddCurve(
        "订单数量趋势图",
        list1,
        Color.Red,
        SymbolType.Diamond);
    }
}
