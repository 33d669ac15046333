namespace LanleTec
{
    /// <summary>The site settings (table config).</summary>
    public class config
    {
        public int id { get; set; }
        public string webbj5 { get; set; }
        public string webbj6 { get; set; }
        public string webbj7 { get; set; }
        public string webbj8 { get; set; }
        public string webbj9 { get; set; }
    }
}
