/*
 * Field-of-view values numbered from INVALID = 0, so 2 names MEDIUM.
 */
namespace JalteTor
{
    public enum Fov
    {
        INVALID = 0,
        NARROW,
        MEDIUM,
        WIDE,
    }
}
