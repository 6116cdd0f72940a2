/*
 * Feeds standard input to an AnalyticsTracker until input ends: a line that is exactly an event
 * name becomes a webcam event, and a setting name followed by an integer becomes a setting change.
 * Every other line is skipped.
 */
using System;
using JalteTor.Analytics;

namespace JalteTor
{
    public class Program
    {
        /// <summary>
        /// Tracks each line of standard input that names a webcam event or a camera setting change.
        /// </summary>
        public static void Main(string[] args)
        {
            AnalyticsTracker tracker = new AnalyticsTracker();
            if (args.Length > 0)
            {
                // A non-numeric argument makes long.Parse throw before any input is read.
                tracker.GraphicsDeviceId = long.Parse(args[0]);
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Split(' ');
                // The whole line is compared, so an event name followed by extra words is not
                // tracked.
                if (Enum.IsDefined(typeof(WebcamEvent), line))
                {
                    tracker.TrackWebcamEvent(Enum.Parse<WebcamEvent>(line));
                }
                else if (parts.Length == 2 && Enum.IsDefined(typeof(CameraSetting), parts[0]) && int.TryParse(parts[1], out int value))
                {
                    tracker.TrackSettingChange(Enum.Parse<CameraSetting>(parts[0]), value);
                }
            }
        }
    }
}
