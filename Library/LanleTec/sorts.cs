namespace LanleTec
{
    /// <summary>A sub-category (table sorts).</summary>
    public class sorts
    {
        public int sortsid { get; set; }
        public string sort { get; set; }
        public short sortsorder { get; set; }
        public string first { get; set; }
        public int categoryid { get; set; }
    }
}
