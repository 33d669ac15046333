namespace LanleTec
{
    /// <summary>A product category (table category).</summary>
    public class category
    {
        public int categoryid { get; set; }
        public string categorys { get; set; }
        public string photo { get; set; }
        public short categoryorder { get; set; }
        public bool topmenushow { get; set; }
        public bool indexsortsshow { get; set; }
        public int first { get; set; }
    }
}
