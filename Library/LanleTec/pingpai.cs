namespace LanleTec
{
    /// <summary>A brand (table pingpai).</summary>
    public class pingpai
    {
        public int id { get; set; }
        public string pingpainame { get; set; }
        public string pingpaiphoto { get; set; }
        public int pingpaiorder { get; set; }
        public int tuijian { get; set; }
        public int tuisort { get; set; }
    }
}
