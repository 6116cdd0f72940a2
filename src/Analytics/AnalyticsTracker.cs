/*
 * Turns webcam lifecycle events and camera setting changes into named analytics events, which go
 * to the app's AppCenterService with string properties. A stopwatch kept across calls times the
 * span from the last SESSION_STARTED to SESSION_ENDED. Session starts and the preview, stream and
 * startup events carry device properties from AnalyticsHelper, plus the GraphicsDeviceId set
 * beforehand. Only FOV and WINDOW_SIZE setting changes are reported.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace JalteTor.Analytics
{
    public class AnalyticsTracker
    {
        /// <summary>
        /// Kept across calls: restarted on SESSION_STARTED and stopped on SESSION_ENDED, so its
        /// elapsed time spans one session.
        /// </summary>
        private Stopwatch mSessionStopwatch;

        public AnalyticsTracker()
        {
            this.mSessionStopwatch = new Stopwatch();
        }

        /// <summary>
        /// Logs an analytics event based on a webcamEvent event.
        /// </summary>
        /// <param name="webcamEvent">The webcam event</param>
        public void TrackWebcamEvent(WebcamEvent webcamEvent)
        {
            Dictionary<string, string> properties = null;

            // STATUS_UPDATE events are dropped here and never reach the analytics service.
            if (webcamEvent == WebcamEvent.STATUS_UPDATE)
            {
                return;
            }

            // Event kinds not listed below leave properties null and are still sent, by name only.
            switch (webcamEvent)
            {
                case (WebcamEvent.SESSION_STARTED):
                    
                    // Restart zeroes the clock and starts it, so a second start discards any
                    // earlier unfinished session.
                    this.mSessionStopwatch.Restart();
                    properties = new Dictionary<string, string>();
                    // GraphicsDeviceId must be set before this event so that the selected device
                    // is reported; left unset, it reads as 0.
                    this.AddDeviceProperties(properties, GraphicsDeviceId);
                    break;
                case (WebcamEvent.SESSION_ENDED):

                    this.mSessionStopwatch.Stop();
                    properties = new Dictionary<string, string>();
                    // Convert.ToInt64 rounds to the nearest whole second, with midpoints going to
                    // even. For example, 12.6 s is sent as "13".
                    string sessionDuration = Convert.ToInt64(this.mSessionStopwatch.Elapsed.TotalSeconds).ToString();

                    properties.Add("SessionDuration", sessionDuration);
                    break;
                case (WebcamEvent.PREVIEW_RUNNING):
                case (WebcamEvent.PREVIEW_SELECTED):
                case (WebcamEvent.PREVIEW_STOPPED):
                case (WebcamEvent.STARTUP_COMPLETE):
                case (WebcamEvent.CAMERA_DISCOVERED):
                case (WebcamEvent.STREAM_STARTED):
                case (WebcamEvent.STREAM_STOPPED):
                case (WebcamEvent.STREAM_START_RETRIED):
                case (WebcamEvent.STREAM_START_FAILED):

                    properties = new Dictionary<string, string>();
                    this.AddDeviceProperties(properties, GraphicsDeviceId);

                    break;
            }

            // The event name is the enum member's name, e.g. "SESSION_ENDED".
            JalteTor.Instance.AppCenterService.TrackAnalyticsEvent(webcamEvent.ToString(), properties);
        }

        /// <summary>
        /// Track the current graphics device.
        /// </summary>
        public long GraphicsDeviceId { get; set; }

        /// <summary>
        /// Track changes to camera settings
        /// </summary>
        /// <param name="settingId">Id of camera setting.</param>
        /// <param name="value">New value for that camera setting.</param>
        public void TrackSettingChange(CameraSetting settingId, int value)
        {
            string strValue = null;

            switch (settingId)
            {
                case (CameraSetting.FOV):
                {
                    // The raw int is reported by its Fov member name rather than as a number, and
                    // Fov.INVALID is passed to EnumHelper as the fallback.
                    strValue = EnumHelper.ConvertTo<Fov>(value, Fov.INVALID).ToString();
                    break;
                }
                case (CameraSetting.WINDOW_SIZE):
                {
                    strValue = EnumHelper.ConvertTo<WindowSize>(value, WindowSize.INVALID).ToString();
                    break;
                }
            }

            // Any other setting leaves strValue null, so no event is sent for it.
            if (strValue != null)
            {
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("Value", strValue);

                JalteTor.Instance.AppCenterService.TrackAnalyticsEvent(settingId.ToString(), properties);
            }
        }

        /// <summary>
        /// Adds certain properties to an analytics event.
        /// </summary>
        /// <param name="properties">The dictionary to add to the event.</param>
        private void AddDeviceProperties(Dictionary<string, string> properties, long graphicsDevice)
        {
            // Dictionary.Add throws on a duplicate key, so the USB and graphics property sets must
            // not share keys or use "SelectedDevice".
            foreach (var prop in AnalyticsHelper.GetUsbConnectionProperties())
            {
                properties.Add(prop.Key, prop.Value);
            }

            foreach (var prop in AnalyticsHelper.GetGraphicsDeviceInfoProperties())
            {
                properties.Add(prop.Key, prop.Value);
            }

            properties.Add("SelectedDevice", graphicsDevice.ToString());
        }
    }
}
