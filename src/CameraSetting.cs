/*
 * Camera settings Program accepts as a line's first word; INVALID is zero.
 */
namespace JalteTor
{
    public enum CameraSetting
    {
        INVALID = 0,
        FOV,
        WINDOW_SIZE,
    }
}
