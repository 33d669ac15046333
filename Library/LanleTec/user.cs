namespace LanleTec
{
    /// <summary>A shopper's account (table user).</summary>
    [System.Serializable]
    public class user
    {
        public string username { get; set; }
        public short vip { get; set; }
    }
}
