namespace _Strings
{
    /// <summary>Messages and addresses of the admin pages' alerts.</summary>
    public static class Strings
    {
        /// <summary>The message shown when no admin is logged in.</summary>
        public const string LoginTimeoutMessage = "登陆超时，请重新登陆！";

        /// <summary>Where a visitor who is not logged in is sent: the admin log-in.</summary>
        public const string LoginUrl = "/Admin/Login.aspx";

        /// <summary>The message shown for a product id that does not exist.</summary>
        public const string NoSuchProductMessage = "该商品不存在！";

        /// <summary>Where such a visitor is sent: the product list.</summary>
        public const string ProductListUrl = "/Admin/Product/Product_List.aspx";
    }
}
