using System;

namespace Util
{
    public static class SysInfo
    {
        public static string OsVersion => Environment.OSVersion.VersionString;
        public static bool Is64BitOS => Environment.Is64BitOperatingSystem;
        public static bool IsVistaAndAbove => Environment.OSVersion.Version.Major >= 6;
    }
}
