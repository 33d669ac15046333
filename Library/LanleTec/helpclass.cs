namespace LanleTec
{
    /// <summary>A help class (table helpclass).</summary>
    public class helpclass
    {
        public int classid { get; set; }
        public string classs { get; set; }
    }
}
