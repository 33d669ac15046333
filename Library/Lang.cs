/// <summary>Texts and addresses the storefront controls share.</summary>
public static class Lang
{
    /// <summary>Where a visitor who must log in first is sent: the shopper log-in.</summary>
    public const string ShopBuyaskforwardlogin = "/Login.aspx";
}
