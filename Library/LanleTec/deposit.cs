namespace LanleTec
{
    /// <summary>A member's deposit (table deposit).</summary>
    public class deposit
    {
        public string username { get; set; }
        public float deposits { get; set; }
        public string content { get; set; }
        public string actiondate { get; set; }
        public float balance { get; set; }
        public float expense { get; set; }
        public string goods { get; set; }
    }
}
