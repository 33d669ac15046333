namespace LanleTec
{
    /// <summary>An admin account (table admin).</summary>
    public class admin
    {
        public int id { get; set; }
        public string admins { get; set; }
        public string password { get; set; }
        public string Shortcuts { get; set; }
        public int rank { get; set; }
        public string menu { get; set; }
        public string Problem { get; set; }
        public string Answer { get; set; }
    }
}
