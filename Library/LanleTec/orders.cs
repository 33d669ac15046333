namespace LanleTec
{
    /// <summary>An order line (table orders).</summary>
    public class orders
    {
    }
}
