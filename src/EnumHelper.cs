using System;

namespace JalteTor
{
    public static class EnumHelper
    {
        /// <summary>
        /// Returns the member of T whose value is value, else defaultValue.
        /// </summary>
        public static T ConvertTo<T>(int value, T defaultValue) where T : struct, Enum
        {
            return Enum.IsDefined(typeof(T), value) ? (T)Enum.ToObject(typeof(T), value) : defaultValue;
        }
    }
}
