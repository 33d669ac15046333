namespace LanleTec
{
    /// <summary>A shopper's account (table user).</summary>
    public class user
    {
        public string username { get; set; }
        public short vip { get; set; }
    }
}
