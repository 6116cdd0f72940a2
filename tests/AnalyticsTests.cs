/*
 * Drives Program and AnalyticsTracker through redirected console streams and checks the event
 * lines that Analytics.TrackEvent writes to standard output. Capture swaps Console.Out for a
 * StringWriter, and RunStart also swaps Console.In so that Main reads the given text as its input.
 */
using System;
using System.IO;
using System.Threading;
using JalteTor.Analytics;
using JalteTor.Devices;
using Xunit;

namespace JalteTor.Tests
{
    public class AnalyticsTests
    {
        /// <summary>
        /// Runs the action and returns the lines that the App Center stand-in wrote.
        /// </summary>
        private static string[] Capture(Action action)
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            action();
            // RemoveEmptyEntries drops the empty piece after the final newline.
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        private static string[] RunStart(string input, params string[] args)
        {
            Console.SetIn(new StringReader(input));
            return Capture(() => Program.Main(args));
        }

        [Fact]
        public void DeviceEventIsSentWithDevicePropertiesAndStatusUpdateIsNot()
        {
            // STATUS_UPDATE is expected to produce no line, and the argument 7 appears as
            // SelectedDevice.
            string[] lines = RunStart("STATUS_UPDATE\nSTREAM_STARTED\n", "7");

            Assert.Equal(new[] { $"STREAM_STARTED UsbConnection={Hardware.UsbConnection} GraphicsDevices={Hardware.GraphicsDevices} SelectedDevice=7" }, lines);
        }

        [Fact]
        public void SessionEndedSendsWholeSecondsSinceStart()
        {
            AnalyticsTracker tracker = new AnalyticsTracker();
            string[] lines = Capture(() =>
            {
                // Ending a session before any start is expected to report a duration of 0.
                tracker.TrackWebcamEvent(WebcamEvent.SESSION_ENDED);
                tracker.TrackWebcamEvent(WebcamEvent.SESSION_STARTED);
                Thread.Sleep(1500);
                tracker.TrackWebcamEvent(WebcamEvent.SESSION_ENDED);
            });

            Assert.Equal("SESSION_ENDED SessionDuration=0", lines[0]);
            Assert.StartsWith("SESSION_STARTED ", lines[1]);
            // The 1.5-second sleep should give 1 whole second, and the range up to 3 allows for
            // slow runs.
            Assert.InRange(long.Parse(lines[2].Substring("SESSION_ENDED SessionDuration=".Length)), 1, 3);
        }

        [Fact]
        public void SettingChangeIsSentAsMemberNameOrInvalid()
        {
            string[] lines = RunStart("FOV 2\nWINDOW_SIZE 1\nFOV 9\nINVALID 1\nFOV x\nunknown\n");

            // 9 is not a Fov member and maps to INVALID, while the INVALID, non-numeric and
            // unknown lines produce nothing.
            Assert.Equal(new[] { "FOV Value=MEDIUM", "WINDOW_SIZE Value=SMALL", "FOV Value=INVALID" }, lines);
        }
    }
}
