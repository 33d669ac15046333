namespace LanleTec
{
    /// <summary>A member's offline remittance.</summary>
    public class bill
    {
        public string username { get; set; }
        public string sender { get; set; }
        public string payment { get; set; }
        public string tradenum { get; set; }
        public string addtime { get; set; }
        public decimal money { get; set; }
        public string paymethord { get; set; }
        public int flag { get; set; }
    }
}
