namespace LanleTec
{
    /// <summary>An express company (table exepress).</summary>
    public class exepress
    {
        public int classid { get; set; }
        public string classs { get; set; }
        public int helporder { get; set; }
    }
}
