/*
 * Window sizes numbered from INVALID = 0, so 1 names SMALL.
 */
namespace JalteTor
{
    public enum WindowSize
    {
        INVALID = 0,
        SMALL,
        MEDIUM,
        LARGE,
    }
}
