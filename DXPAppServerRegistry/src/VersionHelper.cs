/*
 * Packs a version string into one long and unpacks it again, each part weighted by a fixed
 * multiplier.
 */
using System;

namespace DXPAppServerRegistry
{
    internal static class VersionHelper
    {
        public static string VersionToString(long value)
        {
            var major = (int)(value / 281474976710655);
            value = value % 281474976710655;
            var minor = (int)(value / 4294967295);
            value = value % 4294967295;
            var build = (int)(value / 65535);
            var revision = (int)(value % 65535);

            return new System.Version(major, minor, build, revision).ToString();
        }

        public static Int64 VersionToInt64(string value)
        {
            var v = new System.Version(value);
            // A two- or three-part version leaves Build or Revision at -1; it counts as 0.
            return v.Major * 281474976710655 + v.Minor * 4294967295 + Math.Max(v.Build, 0) * 65535 + Math.Max(v.Revision, 0);
        }
    }
}
