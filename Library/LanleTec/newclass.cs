namespace LanleTec
{
    /// <summary>A news category (table newclass).</summary>
    public class newclass
    {
        public int categoryid { get; set; }
        public string category { get; set; }
        public short categoryorder { get; set; }
        public string photo { get; set; }
        public int first { get; set; }
    }
}
