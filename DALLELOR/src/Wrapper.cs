/*
 * Declares P/Invoke bindings to the native vpnmgr.dll, together with the enums and callback
 * delegate types its functions take and return. InitVpnmgr receives four callbacks through which
 * the native side reports API status, network state, errors and log text. Query functions such as
 * GetClustersList hand their results to a supplied delegate as an XML string instead of returning
 * a value. Every native call uses Cdecl, and every delegate type carries a matching
 * UnmanagedFunctionPointer attribute so the native side can call back into managed code.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALLELOR
{
    public static class Wrapper
    {
        /// <summary>
        /// Computed once, when the class is first used, from Application.ExecutablePath; for
        /// example, an executable at C:\App\x.exe gives C:\App\VPN. The field is public and not
        /// readonly, so any caller can replace it.
        /// </summary>
        public static string VpnmgrFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "VPN");

#region Defination of external function calls
        /// <summary>
        /// The name has no path, so Windows finds the library through its DLL search order on the
        /// first call into any of these functions; SetDllDirectory adds one folder to that search.
        /// </summary>
        const string VpnmgrDll = "vpnmgr.dll";

        /// <summary>
        /// app_id crosses as an ANSI string but app_data_dir as UTF-16. Each delegate passed here
        /// becomes a native function pointer that the library may keep calling after this returns,
        /// so the caller must hold a managed reference to each delegate for that whole time, or the
        /// garbage collector may reclaim it.
        /// </summary>
        [DllImport(VpnmgrDll, EntryPoint = "initVpnmgr", CallingConvention = CallingConvention.Cdecl)]
        public static extern InitResult InitVpnmgr(
            [In][MarshalAs(UnmanagedType.LPStr)] string app_id, [In][MarshalAs(UnmanagedType.LPWStr)] string app_data_dir,
            VpnApiStatusCallback statusCallback,
            VpnNetworkStateCallback stateCallback,
            VpnErrorCallback errorCallback,
            VpnLogCallback logCallback);

        /// <summary>
        /// The result separates a failed teardown from a call made before any successful
        /// initialization.
        /// </summary>
        [DllImport(VpnmgrDll, EntryPoint = "deinitVpnmgr", CallingConvention = CallingConvention.Cdecl)]
        public static extern DeinitResult DeinitVpnmgr();

        /// <summary>
        /// With no MarshalAs, the bool return is read as a four-byte Win32 BOOL.
        /// </summary>
        [DllImport(VpnmgrDll, EntryPoint = "vpnmgrInitialized", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool VpnmgrInitialized();

        [DllImport(VpnmgrDll, EntryPoint = "getAutoActivateOption", CallingConvention = CallingConvention.Cdecl)]
        public static extern AutoActivateOption GetAutoActivateOption();

        [DllImport(VpnmgrDll, EntryPoint = "setAutoActivateOption", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetAutoActivateOption(AutoActivateOption option);

        [DllImport(VpnmgrDll, EntryPoint = "setupUserAccount", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetupUserAccount(
            [In][MarshalAs(UnmanagedType.LPStr)] string email,
            [In][MarshalAs(UnmanagedType.LPStr)] string password);

        [DllImport(VpnmgrDll, EntryPoint = "vpnActivate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void VpnActivate();

        [DllImport(VpnmgrDll, EntryPoint = "vpnDeactivate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void VpnDeactivate();

        /// <summary>
        /// The list arrives through the callback as an XML string; the same rule on keeping the
        /// delegate alive applies.
        /// </summary>
        [DllImport(VpnmgrDll, EntryPoint = "getClustersList", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetClustersList(VpnGotClustersListCallBack clusters);

        [DllImport(VpnmgrDll, EntryPoint = "setCurrentCluster", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetCurrentCluster(
            [In][MarshalAs(UnmanagedType.LPStr)] string clusterName);

        [DllImport(VpnmgrDll, EntryPoint = "getCurrentCluster", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetCurrentCluster(VpnGotCurrentClusterCallBack cluster);

        /// <summary>
        /// N is unsigned, so a negative day count cannot be passed.
        /// </summary>
        [DllImport(VpnmgrDll, EntryPoint = "getSessionUsageForLastNDays", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetSessionUsageForLastNDays(uint N, VpnGotSessionsUsageCallBack usage);

        /// <summary>
        /// Comes back as an unconverted pointer, so turning it into a string and any freeing are
        /// left to the caller.
        /// </summary>
        [DllImport(VpnmgrDll, EntryPoint = "getCurrentDevID", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetCurrentDevID();

        [DllImport(VpnmgrDll, EntryPoint = "getServicesList", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetServicesList(VpnGotServicesListCallback services);

        /// <summary>
        /// The service IDs go in as one XML string; the outcome comes back through enableCallback
        /// as a success flag plus extra text.
        /// </summary>
        [DllImport(VpnmgrDll, EntryPoint = "enableServices", CallingConvention = CallingConvention.Cdecl)]
        public static extern void EnableServices(
            [In][MarshalAs(UnmanagedType.LPStr)] string xmlServicesIdList, 
            VpnEnableServicesResultCallback enableCallback);

        [DllImport(VpnmgrDll, EntryPoint = "getUserInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetUserInfo(VpnGotUserInfoCallBack userInfoCallback);

        /// <summary>
        /// CharSet.Auto binds to the wide SetDllDirectoryW on current Windows. SetLastError lets
        /// Marshal.GetLastWin32Error read the failure code when this returns false.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetDllDirectory", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDllDirectory(string lpPathName);
#endregion
#region Enumerations
        /// <summary>
        /// Values are passed by integer, so member order must match the native enum: FAIL is 0,
        /// SUCCESS 1, ALREADY_INIT 2.
        /// </summary>
        public enum InitResult
        {
            INIT_FAIL,
            INIT_SUCCESS,
            INIT_ALREADY_INIT
        }

        public enum DeinitResult
        {
            DEINIT_FAIL,
            DEINIT_SUCCESS,
            DEINIT_NOT_INIT_YET
        }

        public enum AutoActivateOption
        {
            AUTO_ACTIVATE_NEVER = 0,
            AUTO_ACTIVATE_ON_UNSECURE,
            AUTO_ACTIVATE_ALWAYS
        }

        public enum VpnApiStatus
        {
            VPN_API_INITIALIZED,
            VPN_READY_TO_ACTIVATE,
            VPN_CONFIGURING_STATE,
            API_STATUS_CORE_READY
        }

        public enum VpnNetworkState
        {
            VPN_NETWORK_STATE_DISCONNECTED,
            VPN_NETWORK_STATE_SECURE,
            VPN_NETWORK_STATE_UNSECURE,
            VPN_NETWORK_STATE_ACTIVATING,
            VPN_NETWORK_STATE_ACTIVATED,
            VPN_NETWORK_STATE_DEACTIVATING
        }

        public enum VpnMgrErrorGroup
        {
            VPN_ERROR_SERVICE,
            AUTH_ERROR,
            VPN_CONNECT_ERROR,
            NETWORK_ERROR,
            ACCOUNT_ERROR,
            SERVICES_ERROR
        }

        /// <summary>
        /// The first twelve members are numbered 0 to 11. ACCOUNT_ERROR_SUBSCRIPTION_INACTIVE jumps
        /// to 13, so no member has 12, and the members after it are 14, 15 and 16.
        /// </summary>
        public enum VpnMgrErrorType
        {
            VPN_ERROR_SERVICE_CANNOT_CONNECT,
            VPN_ERROR_SERVICE_DISCONNECTED,
            AUTH_ERROR_NEED_USER_CREDENTIALS,
            AUTH_ERROR_WRONG_CREDENTIALS,
            AUTH_ERROR_WRONG_PASSWORD,
            AUTH_ERROR_PASSWORD_CHANGED_EXTERNALLY,
            VPN_CONNECT_ERROR_NO_OPENVPN_DRIVER,
            VPN_CONNECT_ERROR_CONNECT_TO_OPENVPN_PROCESS,
            VPN_CONNECT_ERROR_CONNECT_TO_SERVER,
            VPN_CONNECT_ERROR_CANNOT_CONNECT_TO_ANY_SERVER,
            NETWORK_REPLY_ERROR,
            NETWORK_COMMAND_RESULT_ERROR,
            ACCOUNT_ERROR_SUBSCRIPTION_INACTIVE = 13,
            ACCOUNT_ERROR_DEVICE_LIMIT_REACHED, 
            ACCOUNT_ERROR_TRIAL_USED_ON_THIS_DEVICE,
            SERVICES_ERROR_CANNOT_PARSE_INPUT_STR
        }
#endregion

#region Delegates
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnApiStatusCallback(VpnApiStatus status);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnNetworkStateCallback(VpnNetworkState state);

        /// <summary>
        /// The info text is converted from an ANSI char pointer into a managed string before the
        /// handler runs.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnErrorCallback(
            VpnMgrErrorGroup errorGroup,
            VpnMgrErrorType errorType,
            [In][MarshalAs(UnmanagedType.LPStr)] string info);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnGotClustersListCallBack(
            [In][MarshalAs(UnmanagedType.LPStr)] string xmlClustersList);

        /// <summary>
        /// The explicit LPStr on the parameter takes precedence over CharSet.Unicode, so
        /// clusterName is read as an ANSI string.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate void VpnGotCurrentClusterCallBack(
            [In][MarshalAs(UnmanagedType.LPStr)] string clusterName);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnGotSessionsUsageCallBack(
            [In][MarshalAs(UnmanagedType.LPStr)] string xmlSessionsUsageList);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnGotServicesListCallback(
            [In][MarshalAs(UnmanagedType.LPStr)] string xmlServicesList);

        /// <summary>
        /// I1 reads success as a one-byte value rather than the default four-byte BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnEnableServicesResultCallback(
            [MarshalAs(UnmanagedType.I1)] bool success, 
            [In][MarshalAs(UnmanagedType.LPStr)] string additionalInfo);

        /// <summary>
        /// Unlike the other callbacks, log text arrives as a UTF-16 string.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnLogCallback(
            [In][MarshalAs(UnmanagedType.LPWStr)] string log);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VpnGotUserInfoCallBack(
            [In][MarshalAs(UnmanagedType.LPStr)] string xmlUserInfoList);
#endregion
    }
}
