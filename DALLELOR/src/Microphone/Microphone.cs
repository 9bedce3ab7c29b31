using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DALLELOR;
using Util;

namespace Microphone
{
    /// <summary>
    /// Blocks the microphones through the Windows mixer (winmm): the mute control of each wave-in
    /// device's recording line. The Core Audio endpoints are muted by DALLELOR.Mic.
    /// </summary>
    public static class Microphone
    {
        private const uint MIXER_OBJECTF_WAVEIN = 0x20000000;
        private const uint MIXER_GETLINEINFOF_COMPONENTTYPE = 0x03;
        private const uint MIXER_GETLINECONTROLSF_ONEBYTYPE = 0x02;
        private const uint MIXERLINE_COMPONENTTYPE_DST_WAVEIN = 7;
        private const uint MIXERCONTROL_CONTROLTYPE_MUTE = 0x20010002;
        /// <summary>sizeof(MIXERCONTROLW); only its dwControlID, at offset 4, is read.</summary>
        private const int MIXERCONTROL_SIZE = 228;
        private const int WM_CLOSE = 0x10;

        /// <summary>
        /// Mutes (blocked) or unmutes every microphone. With detect, as at start, it also records
        /// whether there is a microphone at all in SettingsDevice.MicrophoneExists.
        /// </summary>
        public static void SetMicStateTo(bool blocked, bool detect = false)
        {
            var count = waveInGetNumDevs();
            if (detect)
            {
                SettingsDevice.MicrophoneExists = count > 0;
            }
            for (uint id = 0; id < count; id++)
            {
                var result = SetMute(id, blocked);
                if (result != 0)
                {
                    Logger.Write("Microphone.SetMicStateTo: device " + id + " error " + result);
                }
            }
        }

        /// <summary>Closes the system Sound window; true when it was open.</summary>
        public static bool CloseSoundWindow()
        {
            var window = FindWindow("#32770", "Sound");
            if (window == IntPtr.Zero)
            {
                return false;
            }
            SendMessage(window, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            return true;
        }

        /// <summary>Opens the system Sound window on its Recording page.</summary>
        public static void OpenSoundWindow()
        {
            try
            {
                Process.Start("control.exe", "mmsys.cpl,,1");
            }
            catch (Exception exception)
            {
                Logger.Write("Microphone.OpenSoundWindow:", exception.Message);
            }
        }

        /// <summary>Sets the mute control of the recording line of a wave-in device; 0 or the error.</summary>
        private static uint SetMute(uint waveInId, bool mute)
        {
            var mixer = new IntPtr(waveInId);
            var line = new MIXERLINE { cbStruct = (uint) Marshal.SizeOf(typeof(MIXERLINE)), dwComponentType = MIXERLINE_COMPONENTTYPE_DST_WAVEIN };
            var result = mixerGetLineInfoW(mixer, ref line, MIXER_OBJECTF_WAVEIN | MIXER_GETLINEINFOF_COMPONENTTYPE);
            if (result != 0)
            {
                return result;
            }
            var control = Marshal.AllocHGlobal(MIXERCONTROL_SIZE);
            var value = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                var controls = new MIXERLINECONTROLS
                {
                    cbStruct = (uint) Marshal.SizeOf(typeof(MIXERLINECONTROLS)),
                    dwLineID = line.dwLineID,
                    dwControlType = MIXERCONTROL_CONTROLTYPE_MUTE,
                    cControls = 1,
                    cbmxctrl = MIXERCONTROL_SIZE,
                    pamxctrl = control
                };
                result = mixerGetLineControlsW(mixer, ref controls, MIXER_OBJECTF_WAVEIN | MIXER_GETLINECONTROLSF_ONEBYTYPE);
                if (result != 0)
                {
                    return result;
                }
                Marshal.WriteInt32(value, mute ? 1 : 0);
                var details = new MIXERCONTROLDETAILS
                {
                    cbStruct = (uint) Marshal.SizeOf(typeof(MIXERCONTROLDETAILS)),
                    dwControlID = (uint) Marshal.ReadInt32(control, 4),
                    cChannels = 1,
                    cbDetails = sizeof(int),
                    paDetails = value
                };
                return mixerSetControlDetails(mixer, ref details, MIXER_OBJECTF_WAVEIN);
            }
            finally
            {
                Marshal.FreeHGlobal(value);
                Marshal.FreeHGlobal(control);
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        private struct MIXERLINE
        {
            public uint cbStruct, dwDestination, dwSource, dwLineID, fdwLine;
            public IntPtr dwUser;
            public uint dwComponentType, cChannels, cConnections, cControls;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string szShortName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string szName;
            public uint dwType, dwDeviceID;
            public ushort wMid, wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szPname;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct MIXERLINECONTROLS
        {
            public uint cbStruct, dwLineID, dwControlType, cControls, cbmxctrl;
            public IntPtr pamxctrl;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct MIXERCONTROLDETAILS
        {
            public uint cbStruct, dwControlID, cChannels;
            public IntPtr hwndOwner;
            public uint cbDetails;
            public IntPtr paDetails;
        }

        [DllImport("winmm.dll")]
        private static extern uint waveInGetNumDevs();

        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern uint mixerGetLineInfoW(IntPtr mixer, ref MIXERLINE line, uint flags);

        [DllImport("winmm.dll", CharSet = CharSet.Unicode)]
        private static extern uint mixerGetLineControlsW(IntPtr mixer, ref MIXERLINECONTROLS controls, uint flags);

        [DllImport("winmm.dll")]
        private static extern uint mixerSetControlDetails(IntPtr mixer, ref MIXERCONTROLDETAILS details, uint flags);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "FindWindowW")]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
