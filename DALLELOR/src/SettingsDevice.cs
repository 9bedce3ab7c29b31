/*
 * Holds process-wide mute, forced, camera, microphone and webcam flags as public static fields,
 * each wrapped by a property with no extra logic. Because they are public static fields, they are
 * exactly what SerializeStatic reflects over when given this type.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using Setup;
using Util;

namespace DALLELOR
{
    public delegate void SettingsDeviceChanged(string debugMessage);

    /// <summary>
    /// SettingsDevice holds the current camera and microphone settings
    /// </summary>
    [Serializable()]
    public static class SettingsDevice
    {
        /// <summary>
        /// These must stay public static fields rather than properties only; changing their
        /// visibility would drop them from SerializeStatic's saved settings and change the field
        /// count that Load checks.
        /// </summary>
        public static Boolean _isMuted = false;
        public static Boolean _isForced = false;

        public static Boolean _cameraExists = false;
        public static Boolean _micExists = false;
        public static Boolean _webCamEnabled = false;

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check. Its backing field is
        /// private, so SerializeStatic does not save it.
        /// </summary>
        public static event SettingsDeviceChanged OnSettingsChanged = delegate { };

        public static bool IsMuted
        {
            get
            {
                return _isMuted;
            }
            set
            {
                _isMuted = value;
            }
        }
        public static bool IsForced
        {
            get
            {
                return _isForced;
            }
            set
            {
                _isForced = value;
            }
        }
        public static bool CameraExists
        {
            get
            {
                return _cameraExists;
            }
            set
            {
                _cameraExists = value;
            }
        }
        public static bool MicrophoneExists
        { 
            get
            {
                return _micExists;
            } 
            set
            {
                _micExists = value;
            } 
        }
        public static bool WebCamEnbled
        {
            get
            {
                return _webCamEnabled;
            }
            set
            {
                _webCamEnabled = value;
            }
        }    
    }
}
