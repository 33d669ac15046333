namespace LanleTec
{
    /// <summary>The payment settings (table pay).</summary>
    public class pay
    {
        public int id { get; set; }
        public int openpay { get; set; }
        public string bank1 { get; set; }
        public string bank2 { get; set; }
        public string bank3 { get; set; }
        public string bank4 { get; set; }
        public string bank5 { get; set; }
        public string bank6 { get; set; }
        public string bank7 { get; set; }
        public string bank8 { get; set; }
        public string bank9 { get; set; }
        public string bank10 { get; set; }
        public string billback { get; set; }
        public string billid { get; set; }
        public string billkey { get; set; }
        public string chinaback { get; set; }
        public string chinaid { get; set; }
        public string chinakey { get; set; }
        public string epayid { get; set; }
        public string epaykey { get; set; }
        public string epaypwd { get; set; }
        public string otherback { get; set; }
        public string otherid { get; set; }
        public string otherkey { get; set; }
        public string paypalback { get; set; }
        public string paypalid { get; set; }
        public string pays { get; set; }
        public string securityCode { get; set; }
        public string sellerEmail { get; set; }
        public string alipay_partner { get; set; }
        public string alipay_key { get; set; }
        public string seller_email { get; set; }
        public string westback { get; set; }
        public string westid { get; set; }
        public string TenPayKey { get; set; }
    }
}
