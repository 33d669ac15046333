using System;

namespace LanleTec
{
    /// <summary>A product (table product).</summary>
    public class product
    {
        public int id { get; set; }
        public string name { get; set; }
        public string mark { get; set; }
        public string grade { get; set; }
        public string introduce { get; set; }
        public string size { get; set; }
        public string color { get; set; }
        public string detail { get; set; }
        public int categoryid { get; set; }
        public int sortsid { get; set; }
        public int scategoryid { get; set; }
        public int ssortsid { get; set; }
        public string category { get; set; }
        public string scategory { get; set; }
        public string sorts { get; set; }
        public string ssorts { get; set; }
        public float zhongliang { get; set; }
        public float price2 { get; set; }
        public int myprice { get; set; }
        public int stock { get; set; }
        public string photo { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
        public int indextj { get; set; }
        public int iscx { get; set; }
        public int istj { get; set; }
        public int recommend { get; set; }
        public int isfb { get; set; }
        public string prename { get; set; }
        public string company { get; set; }
        public string other { get; set; }
        public string intro { get; set; }
        public string prosize { get; set; }
        public string procolor { get; set; }
        public string price { get; set; }
        public string prestock { get; set; }
        public string description { get; set; }
        public DateTime adddate { get; set; }
        public string addlink { get; set; }
        public int amount { get; set; }
        public float discount { get; set; }
        public string graph { get; set; }
        public string graph2 { get; set; }
        public string link { get; set; }
        public string makein { get; set; }
        public string predate { get; set; }
        public string pretype { get; set; }
        public float price1 { get; set; }
        public string productdate { get; set; }
        public int rank { get; set; }
        public int ranknum { get; set; }
        public string remarks { get; set; }
        public int score { get; set; }
        public int sj_id { get; set; }
        public int sjid { get; set; }
        public int solded { get; set; }
        public string type { get; set; }
        public int viewnum { get; set; }
        public float vipprice { get; set; }
        public int wid { get; set; }
        public int zhu_id { get; set; }
    }
}
