using System;

namespace LanleTec
{
    /// <summary>A news article (table news).</summary>
    public class news
    {
        public int newsid { get; set; }
        public string newsname { get; set; }
        public string addname { get; set; }
        public string newscontent { get; set; }
        public int categoryid { get; set; }
        public DateTime adddate { get; set; }
        public int viewnum { get; set; }
    }
}
