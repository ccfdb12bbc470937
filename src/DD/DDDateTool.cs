/*
 * Writes and reads local times as text in one fixed form, using the invariant culture so the
 * device's locale does not change it.
 */
using System;
using System.Globalization;

namespace DD
{
    public static class DDDateTool
    {
        const string Format = "yyyy-MM-dd HH:mm:ss";

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        public static string ToStringDateTime(DateTime aTime)
        {
            return aTime.ToString(Format, CultureInfo.InvariantCulture);
        }

        public static DateTime ParseDateTime(string aText)
        {
            // Throws FormatException unless aText matches Format exactly.
            return DateTime.ParseExact(aText, Format, CultureInfo.InvariantCulture);
        }
    }
}
