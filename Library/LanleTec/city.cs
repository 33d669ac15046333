namespace LanleTec
{
    /// <summary>A city (table city) of a province (categoryid).</summary>
    public class city
    {
        public int sortsid { get; set; }
        public string sorts { get; set; }
        public short sortsorder { get; set; }
        public int categoryid { get; set; }
        public string first { get; set; }
    }
}
