namespace LanleTec
{
    /// <summary>A shopper's account (table user).</summary>
    public class user
    {
        public string username { get; set; }
        public short vip { get; set; }
        public int userid { get; set; }
        public int sex { get; set; }
        public int year { get; set; }
        public int score { get; set; }
        public int paymethord { get; set; }
        public int month { get; set; }
        public int loginnum { get; set; }
        public int deliverymethord { get; set; }
        public int day { get; set; }
        public int deposit { get; set; }
        public System.DateTime lastvst { get; set; }
        public System.DateTime adddate { get; set; }
        public string recommender { get; set; }
        public string usertel2 { get; set; }
        public string usertel3 { get; set; }
        public string recepit2 { get; set; }
        public string recepit3 { get; set; }
        public string postcode2 { get; set; }
        public string postcode3 { get; set; }
        public string mobile2 { get; set; }
        public string mobile3 { get; set; }
        public string img { get; set; }
        public string identify { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string password { get; set; }
        public string realname { get; set; }
        public string useremail { get; set; }
        public string mobile { get; set; }
        public string userqq { get; set; }
        public string quesion { get; set; }
        public string answer { get; set; }
        public string recepit { get; set; }
        public string TPL_prov { get; set; }
        public string TPL_city { get; set; }
        public string address { get; set; }
        public string postcode { get; set; }
        public string usertel { get; set; }
        public string degree { get; set; }
        public string work { get; set; }
        public string workwage { get; set; }
        public string book { get; set; }
        public string city { get; set; }
    }
}
