using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Util;

namespace DALLELOR
{
    /// <summary>Ends the Windows session: takes the shutdown privilege, then asks Windows to exit.</summary>
    public static class Shutdown
    {
        private const uint TOKEN_ADJUST_PRIVILEGES = 0x20;
        private const uint TOKEN_QUERY = 0x08;
        private const uint SE_PRIVILEGE_ENABLED = 0x02;
        /// <summary>SHTDN_REASON_MAJOR_APPLICATION | SHTDN_REASON_FLAG_PLANNED: a planned restart asked by a program.</summary>
        private const uint ShutdownReason = 0x00040000 | 0x80000000;

        public enum ExitWindows : uint
        {
            Restart = 0x02
        }

        public static void DoExitWin(ExitWindows how)
        {
            var privileges = new TOKEN_PRIVILEGES { PrivilegeCount = 1, Attributes = SE_PRIVILEGE_ENABLED };
            if (!OpenProcessToken(Process.GetCurrentProcess().Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out var token)
                || !LookupPrivilegeValue(null, "SeShutdownPrivilege", out privileges.Luid)
                || !AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero)
                || !ExitWindowsEx((uint) how, ShutdownReason))
            {
                Logger.Write("Shutdown.DoExitWin: " + how + " error " + Marshal.GetLastWin32Error());
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct TOKEN_PRIVILEGES
        {
            public uint PrivilegeCount;
            public long Luid;
            public uint Attributes;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, EntryPoint = "LookupPrivilegeValueW", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string systemName, string name, out long luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TOKEN_PRIVILEGES newState,
            uint bufferLength, IntPtr previousState, IntPtr returnLength);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(uint flags, uint reason);
    }
}
