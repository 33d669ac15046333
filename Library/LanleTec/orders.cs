namespace LanleTec
{
    /// <summary>An order line (table orders): id is the product's, detailid the cart's (the member's id).</summary>
    public class orders
    {
        public int id { get; set; }
        public int productnum { get; set; }
        public int score { get; set; }
        public string style { get; set; }
        public float paid { get; set; }
        public string goods { get; set; }
        public int detailid { get; set; }
        public string username { get; set; }
    }
}
