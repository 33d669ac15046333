namespace LanleTec
{
    /// <summary>A province (table provice).</summary>
    public class provice
    {
        public int categoryid { get; set; }
        public string category { get; set; }
        public short categoryorder { get; set; }
        public int first { get; set; }
    }
}
