using System;
using System.IO;
using System.Runtime.InteropServices;
using Camera;
using Setup;

namespace DeviceManagerControl
{
    /// <summary>
    /// Started with "true" (enable the cameras) or "false" (disable them), in any case. Writes
    /// "true" to camerastatus in Helper.DocumentsFolderReport when every camera switched, else
    /// "false"; DALLELOR waits for that file.
    /// </summary>
    internal static class Program
    {
        private const uint DIF_PROPERTYCHANGE = 0x12;
        private const uint DICS_ENABLE = 1;
        private const uint DICS_DISABLE = 2;
        private const uint DICS_FLAG_GLOBAL = 1;

        private static void Main(string[] args)
        {
            var switched = args.Length > 0 && bool.TryParse(args[0], out var enable) && SetCameras(enable);
            File.WriteAllText(Path.Combine(Helper.DocumentsFolderReport, "camerastatus"), switched ? "true" : "false");
        }

        private static bool SetCameras(bool enable)
        {
            int found = 0, switched = 0;
            var listed = DeviceHelper.ForEachCamera((set, data) =>
            {
                found++;
                var change = new SP_PROPCHANGE_PARAMS
                {
                    cbSize = 8,
                    InstallFunction = DIF_PROPERTYCHANGE,
                    StateChange = enable ? DICS_ENABLE : DICS_DISABLE,
                    Scope = DICS_FLAG_GLOBAL
                };
                if (SetupDiSetClassInstallParams(set, ref data, ref change, (uint) Marshal.SizeOf(change))
                    && SetupDiCallClassInstaller(DIF_PROPERTYCHANGE, set, ref data))
                {
                    switched++;
                }
            });
            return listed && found > 0 && switched == found;
        }

        /// <summary>SP_CLASSINSTALL_HEADER (cbSize, InstallFunction) and the property change.</summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SP_PROPCHANGE_PARAMS
        {
            public uint cbSize;
            public uint InstallFunction;
            public uint StateChange;
            public uint Scope;
            public uint HwProfile;
        }

        [DllImport("setupapi.dll", EntryPoint = "SetupDiSetClassInstallParamsW", SetLastError = true)]
        private static extern bool SetupDiSetClassInstallParams(IntPtr deviceInfoSet, ref DeviceHelper.SP_DEVINFO_DATA deviceInfoData,
            ref SP_PROPCHANGE_PARAMS classInstallParams, uint classInstallParamsSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiCallClassInstaller(uint installFunction, IntPtr deviceInfoSet, ref DeviceHelper.SP_DEVINFO_DATA deviceInfoData);
    }
}
