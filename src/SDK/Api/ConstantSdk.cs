namespace SDK.Api
{
    using System.Collections.Generic;

    /// <summary>
    /// Values shared by the game and the SDK wrapper.
    /// </summary>
    public class ConstantSdk
    {
        private static SDKControl control;

        /// <summary>
        /// The one shared SDKControl, created when first used.
        /// </summary>
        public static SDKControl sdkControl
        {
            get
            {
                if (control == null)
                {
                    control = new SDKControl();
                }
                return control;
            }
        }

        /// <summary>
        /// The more-apps list; empty until a caller fills it.
        /// </summary>
        public static List<MoreApp> listMoreApp = new List<MoreApp>();

        /// <summary>
        /// The rewarded ad id passed to the plugin.
        /// </summary>
        public static string IDRewarded = "rewardedVideo";
    }
}
