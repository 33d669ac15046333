namespace LanleTec
{
    /// <summary>A category picture (table catpic).</summary>
    public class catpic
    {
        public int catid { get; set; }
        public string photo { get; set; }
    }
}
