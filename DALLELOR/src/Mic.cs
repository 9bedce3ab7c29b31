using System;
using System.Collections.Generic;
using System.Linq;
using NAudio.CoreAudioApi;
using Util;

namespace DALLELOR
{
    /// <summary>
    /// Mutes the microphones' audio endpoints through Windows Core Audio (COM) and passes on their
    /// volume notifications. Without Core Audio there is no endpoint to mute.
    /// </summary>
    public class Mic
    {
        private readonly MMDeviceEnumerator _enumerator;
        private readonly List<MMDevice> _watched = new List<MMDevice>();

        /// <summary>Raised when the volume or mute of a microphone endpoint changes.</summary>
        public event AudioEndpointVolumeNotificationDelegate OnVolumeNotification;

        public Mic()
        {
            try
            {
                _enumerator = new MMDeviceEnumerator();
                foreach (var endpoint in Endpoints())
                {
                    endpoint.AudioEndpointVolume.OnVolumeNotification += data => OnVolumeNotification?.Invoke(data);
                    _watched.Add(endpoint);
                }
            }
            catch (Exception exception)
            {
                _enumerator = null;
                Logger.Write("Mic:", exception.Message);
            }
        }

        /// <summary>
        /// Mutes (blocked) or unmutes every active microphone endpoint. hwnd is the window the call
        /// is made for; Core Audio needs none. With detect it also records in
        /// SettingsDevice.MicrophoneExists whether there is an endpoint, as Microphone does.
        /// </summary>
        public void SetMicStateTo(bool blocked, IntPtr hwnd = default(IntPtr), bool detect = false)
        {
            var endpoints = Endpoints().ToList();
            if (detect)
            {
                SettingsDevice.MicrophoneExists = endpoints.Count > 0;
            }
            foreach (var endpoint in endpoints)
            {
                try
                {
                    endpoint.AudioEndpointVolume.Mute = blocked;
                }
                catch (Exception exception)
                {
                    Logger.Write("Mic.SetMicStateTo:", exception.Message);
                }
            }
        }

        public bool AreAllMicsMuted()
        {
            return Endpoints().All(endpoint => endpoint.AudioEndpointVolume.Mute);
        }

        private IEnumerable<MMDevice> Endpoints()
        {
            return _enumerator == null
                ? Enumerable.Empty<MMDevice>()
                : _enumerator.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active);
        }
    }
}
