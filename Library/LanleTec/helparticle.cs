namespace LanleTec
{
    /// <summary>A help article (table helparticle).</summary>
    public class helparticle
    {
        public string title { get; set; }
        public string content { get; set; }
        public int classid { get; set; }
    }
}
