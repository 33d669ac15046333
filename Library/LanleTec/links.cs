namespace LanleTec
{
    /// <summary>A text link (table links).</summary>
    public class links
    {
        public int linkid { get; set; }
        public string linkname { get; set; }
        public string linkurl { get; set; }
        public int linkorder { get; set; }
    }
}
