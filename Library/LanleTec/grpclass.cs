namespace LanleTec
{
    /// <summary>A member grade (table grpclass).</summary>
    public class grpclass
    {
        public int grpid { get; set; }
        public string grpname { get; set; }
        public short grporder { get; set; }
        public string grpscore { get; set; }
        public int grpstar { get; set; }
        public int price { get; set; }
        public int Grade { get; set; }
    }
}
