namespace LanleTec
{
    /// <summary>A picture link (table imglinks).</summary>
    public class imglinks
    {
        public int linkid { get; set; }
        public string linkname { get; set; }
        public string linkurl { get; set; }
        public string linkimg { get; set; }
        public short linkorder { get; set; }
    }
}
