/*
 * Severity levels for notifications, with General as the zero default.
 */
namespace JalteTor.Webcam
{
    public enum NotificationType
    {
        General = 0,
        Info,
        Warning,
        Error,
    }
}
