namespace PririVel
{
    /// <summary>Bills; the deposit records page holds one and calls no member of it.</summary>
    public class bill
    {
    }
}
