using System.Collections.Generic;

namespace JalteTor
{
    public class AppCenterService
    {
        /// <summary>
        /// Sends an analytics event to App Center.
        /// </summary>
        public void TrackAnalyticsEvent(string name, Dictionary<string, string> properties)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name, properties);
        }
    }
}
