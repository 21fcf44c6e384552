namespace BizTalk.Main.Ads.Model.Util
{
    /// <summary>
    /// Tracking of advertisements; its provider names are imported by the tracking logs.
    /// </summary>
    public class AdTiaraManager
    {
        public enum AdProvider
        {
        }
    }
}
