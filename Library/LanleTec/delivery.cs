namespace LanleTec
{
    /// <summary>A delivery and payment combination (table delivery): express classid, payment categoryid, delivery method sortsid.</summary>
    public class delivery
    {
        public int deliveryid { get; set; }
        public short classid { get; set; }
        public short categoryid { get; set; }
        public short sortsid { get; set; }
        public int deliveryidorder { get; set; }
        public float price1 { get; set; }
        public float price2 { get; set; }
        public float shoushuliang { get; set; }
        public int methord { get; set; }
        public string subject { get; set; }
        public float fee { get; set; }
        public string bank { get; set; }
    }
}
