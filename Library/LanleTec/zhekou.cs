namespace LanleTec
{
    /// <summary>A discount for one category and member group (table zhekou).</summary>
    public class zhekou
    {
        public int category_id { get; set; }
        public int grp_id { get; set; }
        public string zhekous { get; set; }
        public int jiakuan { get; set; }
        public int flag { get; set; }
    }
}
