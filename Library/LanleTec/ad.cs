namespace LanleTec
{
    /// <summary>The ad settings row (table ad): rotating pictures, floating ad, pop-up ad.</summary>
    public class ad
    {
        public int ggid { get; set; }
        public string pic1 { get; set; }
        public string pic2 { get; set; }
        public string pic3 { get; set; }
        public string pic4 { get; set; }
        public string pic1_lnk { get; set; }
        public string pic2_lnk { get; set; }
        public string pic3_lnk { get; set; }
        public string pic4_lnk { get; set; }
        public string pic1_txt { get; set; }
        public string pic2_txt { get; set; }
        public string pic3_txt { get; set; }
        public string pic4_txt { get; set; }
        public string piaofu { get; set; }
        public string piaofupic { get; set; }
        public string piaofuurl { get; set; }
        public string tanchu { get; set; }
        public string tanurl { get; set; }
        public string tanwidth { get; set; }
        public string tanheight { get; set; }
        public string tanleft { get; set; }
        public string tantop { get; set; }
    }
}
