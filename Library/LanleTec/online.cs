namespace LanleTec
{
    /// <summary>An online service contact (table online): its title, kind (QQ ...) and number.</summary>
    public class online
    {
        public int id { get; set; }
        public string title { get; set; }
        public string type { get; set; }
        public string lnum { get; set; }
        public int ord { get; set; }
    }
}
