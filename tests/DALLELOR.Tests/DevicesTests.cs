using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using Camera;
using Setup;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>
    /// The webcam and microphone jobs below MainWindow, on the stand-in devices of stubs/native
    /// (STUB_DEVICES names their file).
    /// </summary>
    public class DevicesTests : IDisposable
    {
        private readonly string _devices = Path.GetTempFileName();
        private static string CameraStatus => Path.Combine(Helper.DocumentsFolderReport, "camerastatus");

        public DevicesTests()
        {
            Environment.SetEnvironmentVariable("STUB_DEVICES", _devices);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("STUB_DEVICES", null);
            File.Delete(_devices);
            File.Delete(CameraStatus);
        }

        /// <summary>Starts the helper as MainWindow.RunProcessStartInfo does and returns camerastatus.</summary>
        private static string RunDeviceManagerControl(string args)
        {
            File.Delete(CameraStatus);
            var exe = Path.Combine(Helper.GetAssemblyFolder(), "DeviceManagerControl.exe");
            using (var p = Process.Start(new ProcessStartInfo
            {
                Verb = "runas",
                Arguments = args,
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                FileName = exe
            }))
            {
                Assert.True(p.WaitForExit(30000));
            }
            return File.ReadAllText(CameraStatus).Trim().ToLower();
        }

        [Fact]
        public void WebcamSwitchBlocksAndReleasesTheCamera()
        {
            File.WriteAllText(_devices, "camera on Front Camera\nmicrophone on Mic\n");
            Assert.Equal(new[] { "Front Camera" }, DeviceHelper.ListCameras());

            Assert.Equal("true", RunDeviceManagerControl(false.ToString()));
            Assert.Contains("camera off Front Camera", File.ReadAllText(_devices));
            // A disabled camera is still listed, so it can be released again.
            Assert.Equal(new[] { "Front Camera" }, DeviceHelper.ListCameras());

            Assert.Equal("true", RunDeviceManagerControl("true"));
            Assert.Contains("camera on Front Camera", File.ReadAllText(_devices));

            var helper = new DeviceHelper();
            helper.HookHardwareNotifications(IntPtr.Zero);
            helper.CutLooseHardwareNotifications(IntPtr.Zero);
        }

        [Theory]
        [InlineData("microphone on Mic\n", "False")]
        [InlineData("camera on Front Camera\n", "maybe")]
        public void CameraHelperFailsWithoutCameraOrValidState(string devices, string args)
        {
            File.WriteAllText(_devices, devices);
            Assert.Equal("false", RunDeviceManagerControl(args));
            Assert.Equal(devices, File.ReadAllText(_devices));
        }

        [Fact]
        public void MicrophoneSwitchMutesAndUnmutesEveryMicrophone()
        {
            var before = SettingsDevice.MicrophoneExists;
            try
            {
                File.WriteAllText(_devices, "microphone on Mic A\ncamera on Front Camera\nmicrophone on Mic B\n");
                SettingsDevice.MicrophoneExists = false;
                Microphone.Microphone.SetMicStateTo(true, true);
                Assert.True(SettingsDevice.MicrophoneExists);
                Assert.Equal("microphone off Mic A\ncamera on Front Camera\nmicrophone off Mic B\n", File.ReadAllText(_devices));

                // Without Core Audio, Mic has no endpoint and nothing fails.
                var mic = new Mic();
                mic.SetMicStateTo(true, IntPtr.Zero, false);
                Assert.True(mic.AreAllMicsMuted());
                Assert.False(Microphone.Microphone.CloseSoundWindow());

                Microphone.Microphone.SetMicStateTo(false, false);
                Assert.Equal("microphone on Mic A\ncamera on Front Camera\nmicrophone on Mic B\n", File.ReadAllText(_devices));

                File.WriteAllText(_devices, "camera on Front Camera\n");
                Microphone.Microphone.SetMicStateTo(false);
                Assert.True(SettingsDevice.MicrophoneExists);
                Microphone.Microphone.SetMicStateTo(false, true);
                Assert.False(SettingsDevice.MicrophoneExists);
            }
            finally
            {
                SettingsDevice.MicrophoneExists = before;
            }
        }

        [Fact]
        public void DeviceSettingsAreSavedAndLoadedBack()
        {
            var path = string.Format("{0}/{1}.settingsdevice.xml", Helper.DocumentsFolder, LabelSetup.LabelNameNoSpace);
            var camera = SettingsDevice.CameraExists;
            try
            {
                SettingsDevice.CameraExists = true;
                Assert.True(SerializeStatic.Save(typeof(SettingsDevice), ""));
                Assert.True(File.Exists(path));
                SettingsDevice.CameraExists = false;
                Assert.True(SerializeStatic.Load(typeof(SettingsDevice)));
                Assert.True(SettingsDevice.CameraExists);

                // A file with another field count (another version's) changes nothing.
                SettingsDevice.CameraExists = false;
                var members = new object[6, 2]
                {
                    { "_isMuted", false }, { "_isForced", false }, { "_cameraExists", true }, { "_micExists", false },
                    { "_webCamEnabled", false }, { "_removed", false }
                };
                using (var s = File.Create(path))
                {
                    new SoapFormatter().Serialize(s, members);
                }
                Assert.False(SerializeStatic.Load(typeof(SettingsDevice)));
                Assert.False(SettingsDevice.CameraExists);
            }
            finally
            {
                SettingsDevice.CameraExists = camera;
                File.Delete(path);
            }
        }
    }
}
