namespace LanleTec
{
    /// <summary>A banned IP address (table banip).</summary>
    public class banip
    {
        public string banips { get; set; }
    }
}
