using System;

namespace DXPAppServerRegistry
{
    internal static class VersionHelper
    {
        /// <summary>
        /// Reverses VersionToInt64. It only round-trips while each lower part stays below its
        /// divisor.
        /// </summary>
        public static string VersionToString(long value)
        {
            var new_buildno = (int)(value / 281474976710655);
            value = value % 281474976710655;
            var major = (int)(value / 4294967295);
            value = value % 4294967295;
            var minor = (int)(value / 65535);
            var revision = (int)(value % 65535);

            var v = new System.Version(new_buildno, major, minor, revision);
            return v.ToString();
        }

        public static Int64 VersionToInt64(string value)
        {
            var v = new System.Version(value);
            return v.Major * 281474976710655 + v.Minor * 4294967295 + v.Build * 65535 + v.Revision;
        }
    }
}
