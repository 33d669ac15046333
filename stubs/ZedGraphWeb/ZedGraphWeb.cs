// Stand-in for ZedGraph's web control (ZedGraphWeb), which no registry serves: it shows an image
// whose address is the page's own with ?ZedGraphWeb=<id>; asked for that, it raises RenderGraph
// with a real ZedGraph MasterPane of Width x Height, draws it and answers the PNG.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.UI;

namespace ZedGraph.Web
{
    public delegate void ZedGraphWebControlEventHandler(ZedGraphWeb webObject, Graphics g, MasterPane pane);

    public class ZedGraphWeb : Control
    {
        public event ZedGraphWebControlEventHandler RenderGraph;

        public int Width { get; set; } = 400;
        public int Height { get; set; } = 300;

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            HttpResponse response = Context.Response;
            if (Context.Request.QueryString["ZedGraphWeb"] != UniqueID)
            {
                return;
            }
            RectangleF rect = new RectangleF(0, 0, Width, Height);
            MasterPane master = new MasterPane("", rect);
            master.Add(new GraphPane(rect, "", "", ""));
            using (Bitmap image = new Bitmap(Width, Height))
            using (Graphics g = Graphics.FromImage(image))
            using (MemoryStream png = new MemoryStream())
            {
                if (RenderGraph != null) RenderGraph(this, g, master);
                master.AxisChange(g);
                master.Draw(g);
                image.Save(png, ImageFormat.Png);
                response.Clear();
                response.ContentType = "image/png";
                response.BinaryWrite(png.ToArray());
                response.End();
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(Context.Request.Path + "?ZedGraphWeb=" + HttpUtility.UrlEncode(UniqueID))
                + "\" width=\"" + Width + "\" height=\"" + Height + "\" alt=\"\" />");
        }
    }
}
