namespace SDK.Api
{
    /// <summary>
    /// One entry of ConstantSdk.listMoreApp: the app's icon address and its package.
    /// </summary>
    public class MoreApp
    {
        public string icon;
        public string url;
    }
}
