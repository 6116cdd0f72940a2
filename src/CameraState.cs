/*
 * Connection states of a camera, with INVALID as the zero default.
 */
namespace JalteTor
{
    public enum CameraState
    {
        INVALID = 0,
        DISCONNECTED,
        CONNECTED,
        LIVE,
    }
}
