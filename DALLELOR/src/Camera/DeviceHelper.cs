using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Util;

namespace Camera
{
    /// <summary>
    /// The webcams through the Windows device installer (SetupAPI): lists them and registers a
    /// window for device-change messages (WM_DEVICECHANGE). Enabling and disabling them is done
    /// by DeviceManagerControl.exe, which runs elevated.
    /// </summary>
    public class DeviceHelper
    {
        private const uint DIGCF_PRESENT = 0x02;
        private const uint SPDRP_DEVICEDESC = 0x00;
        private const uint SPDRP_FRIENDLYNAME = 0x0C;
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        private static readonly IntPtr InvalidHandleValue = new IntPtr(-1);

        /// <summary>The Camera class and the Imaging class, where older webcam drivers install.</summary>
        private static readonly Guid[] CameraClasses =
        {
            new Guid("ca3e7ab9-b4c3-4ae6-8251-579ef933890f"),
            new Guid("6bdd1fc6-810f-11d0-bec7-08002be2103f")
        };

        /// <summary>KSCATEGORY_VIDEO: every video capture device has an interface of it.</summary>
        private static readonly Guid VideoInterfaces = new Guid("6994ad05-93ef-11d0-a3cc-00a0c9223196");

        private IntPtr _notification = IntPtr.Zero;

        /// <summary>
        /// The names of the cameras present, enabled or not; null when the device list cannot be
        /// read.
        /// </summary>
        public static List<string> ListCameras()
        {
            var names = new List<string>();
            return ForEachCamera((set, data) => names.Add(GetName(set, ref data))) ? names : null;
        }

        /// <summary>
        /// Runs action for each camera present with its device list and entry; false when a device
        /// list cannot be read.
        /// </summary>
        public static bool ForEachCamera(Action<IntPtr, SP_DEVINFO_DATA> action)
        {
            foreach (var cameraClass in CameraClasses)
            {
                var classGuid = cameraClass;
                var set = SetupDiGetClassDevs(ref classGuid, null, IntPtr.Zero, DIGCF_PRESENT);
                if (set == InvalidHandleValue)
                {
                    Logger.Write("DeviceHelper: no device list, error " + Marshal.GetLastWin32Error());
                    return false;
                }
                try
                {
                    var data = new SP_DEVINFO_DATA { cbSize = (uint) Marshal.SizeOf(typeof(SP_DEVINFO_DATA)) };
                    for (uint i = 0; SetupDiEnumDeviceInfo(set, i, ref data); i++)
                    {
                        action(set, data);
                    }
                }
                finally
                {
                    SetupDiDestroyDeviceInfoList(set);
                }
            }
            return true;
        }

        public void HookHardwareNotifications(IntPtr hwnd)
        {
            CutLooseHardwareNotifications(hwnd);
            var filter = new DEV_BROADCAST_DEVICEINTERFACE
            {
                dbcc_size = Marshal.SizeOf(typeof(DEV_BROADCAST_DEVICEINTERFACE)),
                dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE,
                dbcc_classguid = VideoInterfaces
            };
            _notification = RegisterDeviceNotification(hwnd, ref filter, 0);
            if (_notification == IntPtr.Zero)
            {
                Logger.Write("DeviceHelper.HookHardwareNotifications: error " + Marshal.GetLastWin32Error());
            }
        }

        public void CutLooseHardwareNotifications(IntPtr hwnd)
        {
            if (_notification != IntPtr.Zero)
            {
                UnregisterDeviceNotification(_notification);
                _notification = IntPtr.Zero;
            }
        }

        private static string GetName(IntPtr set, ref SP_DEVINFO_DATA data)
        {
            var buffer = new byte[1024];
            if (SetupDiGetDeviceRegistryProperty(set, ref data, SPDRP_FRIENDLYNAME, out _, buffer, (uint) buffer.Length, out _)
                || SetupDiGetDeviceRegistryProperty(set, ref data, SPDRP_DEVICEDESC, out _, buffer, (uint) buffer.Length, out _))
            {
                return System.Text.Encoding.Unicode.GetString(buffer).Split('\0')[0];
            }
            return null;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SP_DEVINFO_DATA
        {
            public uint cbSize;
            public Guid ClassGuid;
            public uint DevInst;
            public IntPtr Reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public short dbcc_name;
        }

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, EntryPoint = "SetupDiGetClassDevsW", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, string enumerator, IntPtr hwndParent, uint flags);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, ref SP_DEVINFO_DATA deviceInfoData);

        [DllImport("setupapi.dll", CharSet = CharSet.Unicode, EntryPoint = "SetupDiGetDeviceRegistryPropertyW", SetLastError = true)]
        private static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, uint property,
            out uint propertyRegDataType, byte[] propertyBuffer, uint propertyBufferSize, out uint requiredSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "RegisterDeviceNotificationW", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, ref DEV_BROADCAST_DEVICEINTERFACE notificationFilter, uint flags);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterDeviceNotification(IntPtr handle);
    }
}
