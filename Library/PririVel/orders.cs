namespace PririVel
{
    /// <summary>Order lines (table orders).</summary>
    public class orders
    {
    }
}
