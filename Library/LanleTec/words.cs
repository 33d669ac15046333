using System;

namespace LanleTec
{
    /// <summary>A custom-site request (table words).</summary>
    public class words
    {
        public string name { get; set; }
        public string email { get; set; }
        public string city { get; set; }
        public DateTime date { get; set; }
        public string web { get; set; }
        public string qq { get; set; }
        public string sex { get; set; }
        public string title { get; set; }
        public string reply { get; set; }
        public string uc { get; set; }
        public string ip { get; set; }
        public int admin { get; set; }
        public string word { get; set; }
    }
}
