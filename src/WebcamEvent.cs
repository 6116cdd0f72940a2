/*
 * Webcam and session events; Program takes a whole input line as one only when it exactly matches
 * a member name.
 */
namespace JalteTor
{
    public enum WebcamEvent
    {
        INVALID = 0,
        STATUS_UPDATE,
        SESSION_STARTED,
        SESSION_ENDED,
        PREVIEW_RUNNING,
        PREVIEW_SELECTED,
        PREVIEW_STOPPED,
        STARTUP_COMPLETE,
        CAMERA_DISCOVERED,
        STREAM_STARTED,
        STREAM_STOPPED,
        STREAM_START_RETRIED,
        STREAM_START_FAILED,
    }
}
