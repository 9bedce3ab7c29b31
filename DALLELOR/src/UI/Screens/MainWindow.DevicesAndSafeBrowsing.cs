using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Camera;
using DALLELOR.UI.Popups;
using Microphone;
using NAudio.CoreAudioApi;
using Setup;
using Update;
using Util;
using Timer = System.Windows.Forms.Timer;

namespace DALLELOR.UI.Screens {
	public partial class MainWindow : Form {
		/// <summary>
		/// Tries each listed camera in order and returns true on the first one that switches. On
		/// failure it rescans and asks the user once; after a restart for camera disable has been
		/// recorded, it sets weAlreadyRestarted and returns false without prompting. A null entry
		/// in the list ends the attempt with false.
		/// </summary>
		private bool SetCameraState(bool releaseCam, out bool weAlreadyRestarted)
		{
			weAlreadyRestarted = false;
			if (_webcamInstances != null && _webcamInstances.Count > 0)
			{
				for (int i = 0; i < _webcamInstances.Count; i++)
				{
					string device = _webcamInstances[i];
					if (device == null)
					{
						return false;
					}

					if (StartStopCamera(releaseCam, device))
					{
						return true;
					}

					if (!LocalSettings.RestartedForCameraDisable)
					{
						_webcamInstances = DeviceHelper.ListCameras();
						if (_webcamInstances != null)
						{
							SettingsDevice.CameraExists = _webcamInstances.Count > 0;
						}

						if (!SettingsDevice.CameraExists)
						{
							SetWebCam(LocalSettings.WebCamReleased, SettingsDevice.CameraExists);
							return false;
						}

						bool wasAlreadyRunning = SplashScreen.IsActive;
						SplashScreen.CloseSplashScreen();
						string msgTxt = Translation.Strings.MainWindow_SetCameraState_;
						MessageDialogShow md = new MessageDialogShow(this, msgTxt, "", true, wasAlreadyRunning ? 10 : 0);
						DimAll();
						DialogResult dres = md.ShowDialog();
						UnDimAll();

						if (dres == DialogResult.Retry)
						{
							if (_webcamInstances != null && _webcamInstances.Count > 0)
							{
								// Walks the whole list only to check for null entries, so the
								// retry below uses the last listed device, not the one that
								// failed.
								i = 0;
								while (i < _webcamInstances.Count)
								{
									device = _webcamInstances[i];
									if (device == null)
									{
										return false;
									}

									i++;
								}
							}


							if (StartStopCamera(releaseCam, device))
							{
								return true;
							}

							SetWebCam(true, SettingsDevice.CameraExists);
						}
						else if (dres == DialogResult.Yes)
						{
							// These flags are saved before the restart so the next start knows a
							// restart was already spent. The stored state and the button are both
							// flipped to match the intended camera state.
							LocalSettings.RestartedForCameraDisable = true;
							LocalSettings.StateBeforeRestart = !releaseCam;
							LocalSettings.WebCamReleased = !LocalSettings.WebCamReleased;
							scrStatus.btnWebCam.State = !scrStatus.btnWebCam.State;
							SetWebCam(LocalSettings.WebCamReleased, SettingsDevice.CameraExists);
							Restart();
							return false;
						}
						else
						{
							SetWebCam(true, SettingsDevice.CameraExists);
							return false;
						}
					}
					else
					{
						weAlreadyRestarted = true;
						return false;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Runs the helper up to 5 times. Each run can wait up to 5 s for the process and then up
		/// to 30 s for the status file, so the worst case is about 5 × 35 = 175 s. A missing status
		/// file returns false at once; only a file whose content is not "true" leads to another
		/// attempt.
		/// </summary>
		private static bool StartStopCamera(bool releaseCam, string camDevice)
		{
			string deviceManagercontrolStatus = Path.Combine(Helper.DocumentsFolderReport, @"camerastatus");
			Logger.Write("MainWindow:StartStopCamera: setActive: " + releaseCam+" camDevice: "+camDevice);
			string programFilesX86Path = GetAssemblyFolder();
			string args = releaseCam.ToString();
			string filePath = Path.Combine(programFilesX86Path, "DeviceManagerControl.exe");
			// The old status file is removed first so a result left from an earlier run can't be
			// read as this run's answer.
			Helper.DeleteFile(deviceManagercontrolStatus);
			for (int i = 0; i < 5; i++)
			{
				RunProcessStartInfo(args, filePath);
				var dt = DateTime.Now;
				// The UI keeps pumping messages while polling every 10 ms, so this method can
				// re-enter UI handlers.
				while (!File.Exists(deviceManagercontrolStatus) && DateTime.Now.Subtract(dt).TotalSeconds < 30)
				{
					Thread.Sleep(10);
					Application.DoEvents();
				}

				try
				{
					if (!File.Exists(deviceManagercontrolStatus)) return false;
				}
				catch
				{
					try
					{
						Thread.Sleep(30);
						if (!File.Exists(deviceManagercontrolStatus)) return false;
					}
					catch
					{
						return false;
					}
				}

				string camstate;
				try
				{
					using (StreamReader sri = new StreamReader(deviceManagercontrolStatus))
					{
						camstate = sri.ReadToEnd().Trim().ToLower();
					}
				}
				catch
				{
					// A read that fails, for example while the helper still holds the file, is
					// retried once after 500 ms. A second failure is not caught here.
					Thread.Sleep(500);
					using (StreamReader sri = new StreamReader(deviceManagercontrolStatus))
					{
						camstate = sri.ReadToEnd().Trim().ToLower();
					}
				}

				Helper.DeleteFile(deviceManagercontrolStatus);
				if (camstate == @"true")
				{
					return true;
				}
			}
			return false;
		}

		private static void Restart()
		{
			DALLELOR.Shutdown.DoExitWin(DALLELOR.Shutdown.ExitWindows.Restart);
		}


		/// <summary>
		/// fromEvent means the setting was already changed elsewhere, so it is not toggled again
		/// here. The sound window is closed before the state changes and reopened afterwards if it
		/// was open.
		/// </summary>
		internal void OnSwitchMicrophoneClick(bool fromEvent = false)
		{
			if (!SettingsDevice.MicrophoneExists)
			{
				SetMicrophone(LocalSettings.MicrophoneBlocked, SettingsDevice.MicrophoneExists);
				return;
			}

			if (!fromEvent)
			{
				LocalSettings.MicrophoneBlocked = !LocalSettings.MicrophoneBlocked;
			}

			var needToReset = LocalSettings.MicrophoneBlocked;
			var soundDialogOpened = Microphone.Microphone.CloseSoundWindow();

			if (needToReset)
			{
				_mic.SetMicStateTo(true, Handle, false);
				Microphone.Microphone.SetMicStateTo(LocalSettings.MicrophoneBlocked, false);
			}
			else
			{
				Microphone.Microphone.SetMicStateTo(LocalSettings.MicrophoneBlocked, false);
				Invoke(new Action(() => { _mic.SetMicStateTo(false, Handle, false); }));
			}

			if (soundDialogOpened)
			{
				Microphone.Microphone.OpenSoundWindow();
			}

			SetMicrophone(LocalSettings.MicrophoneBlocked, SettingsDevice.MicrophoneExists);
			// The tray balloon is used only when a tray notifier already exists; otherwise the
			// previous desktop icon is disposed before a new one is made.
			if (trayIcon != null && !IsDisposed && trayIcon.Visible && _notificationTray != null)
			{
				_notificationTray = new NotifyBaloon(trayIcon);
				_notificationTray.ShowNotify(LocalSettings.MicrophoneBlocked
					? Translation.Strings.MainWindow_OnSwitchMicrophoneClick_YourMicrophoneIsNowBlocked
					: Translation.Strings.MainWindow_OnSwitchMicrophoneClick_YourMicrophoneIsNowUnblocked);
			}
			else
			{
				_notificationDesktop.DisposeIcon();
				_notificationDesktop = new NotifyBaloon(null);
				_notificationDesktop.ShowNotify(LocalSettings.MicrophoneBlocked
					? Translation.Strings.MainWindow_OnSwitchMicrophoneClick_YourMicrophoneIsNowBlocked
					: Translation.Strings.MainWindow_OnSwitchMicrophoneClick_YourMicrophoneIsNowUnblocked);
			}
		}


		private void _mic_OnVolumeNotification(AudioVolumeNotificationData data)
		{
			try
			{
				Logger.Write("_mic_OnVolumeNotification: LocalSettings.MicrophoneBlocked:" + LocalSettings.MicrophoneBlocked);
				var areAllMicsMuted = _mic.AreAllMicsMuted();
				Logger.Write("_mic_OnVolumeNotification: areAllMicsMuted:"+ areAllMicsMuted);
			}
			catch (Exception exception)
			{
				Logger.Write("_mic_OnVolumeNotification:", exception.Message, exception.StackTrace);
			}
		}

		/// <summary>
		/// Only the first matching request runs. _decryptuninstall is cleared before the prompt and
		/// _decrypt and _exportLogins after it, so each runs once; _startScan is not cleared here.
		/// </summary>
		private void OnShowUp(object sender, EventArgs e)
		{
			if (showUpTimer != null)
			{
				showUpTimer.Stop();
			}

			if (_startScan)
			{
				scrStatus.OnScanClick(this, e);
			}
			else if (_decryptuninstall)
			{
				_decryptuninstall = false;
				Logger.Write("Start uninstall decryptuninstall process");
				Quarantine.fromUninstall = true;
				if (ShowEnterMasterPrompt(LogonOptions.basic))
				{
					ShowScreen(ScreenControls.FilesManager);
					scrFilesManager.StartUninstallExport();
				}
			}
			else if (_decrypt)
			{
				Logger.Write("Start uninstall decrypt process");
				if (ShowEnterMasterPrompt(LogonOptions.basic))
				{
					ShowScreen(ScreenControls.FilesManager);
				}

				_decrypt = false;
			}
			else if (_exportLogins && scrCredentialsManager != null)
			{
				Logger.Write("Start uninstall exportLogins process");
				if (ShowEnterMasterPrompt(LogonOptions.credentials))
				{
					ShowScreen(ScreenControls.CredentialsManager);
					scrCredentialsManager.OnUninstallExport();
				}

				_exportLogins = false;
			}

			Logger.Write("OnShowUp");
		}

		/// <summary>
		/// start falls back to now when state is not a DateTime. The check runs once on the UI
		/// thread, and the timer is then disposed so it does not fire again.
		/// </summary>
		public void OnTimerCheckForUpdates(object state) {
			try {
				DateTime start = (state is DateTime)
					? (DateTime)state
					: DateTime.Now;
				// Waits for the window handle before Invoke, polling every 500 ms within the 60
				// limit.
				while (!IsHandleCreated && TimeoutNotExpired(start, 60)) {
					Thread.Sleep(500);
				}

				if (IsHandleCreated && !IsDisposed) {
					Invoke(new EventHandler((o, e) => CheckForUpdatesTick(0, e)));
					if (_autoupdateTimer != null) {
						_autoupdateTimer.Dispose();
						_autoupdateTimer = null;
					}
				}
			} catch (Exception exception) {
				Logger.Write(nameof(MainWindow), exception.Message, exception.StackTrace);
			}
		}

		public void ShowCookiesPopup() {
		}

		/// <summary>
		/// Busy-waits while pumping messages and returns whether a scan cancel was requested. The
		/// shared stopwatch is reset so the next call starts from zero.
		/// </summary>
		public bool Pause(int periodInMs)
		{
			_stopWatch.Start();
			while (_stopWatch.ElapsedMilliseconds < periodInMs)
			{
				Application.DoEvents();
			}

			_stopWatch.Reset();
			return ScanCancellationPending;
		}

		/// <summary>
		/// Waits at most 5 s for the process. A failed start, such as a declined elevation prompt,
		/// is logged and swallowed.
		/// </summary>
		private static void RunProcessStartInfo(string args, string filePath)
		{
			try
			{
				Process cmd = Process.Start(new ProcessStartInfo
				{
					Verb = "runas",
					Arguments = args,
					WindowStyle = ProcessWindowStyle.Hidden,
					CreateNoWindow = true,
					FileName = filePath
				});

				if (cmd == null)
				{
					return;
				}

				cmd.WaitForExit(5000);
			}
			catch (Exception exception)
			{
				Logger.Write("MainWindow.PSIdmc():", exception.Message, exception.StackTrace);
			}
		}

		/// <summary>
		/// Returns null instead of an empty or blank folder.
		/// </summary>
		private static string GetAssemblyFolder()
		{
			string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			if (!string.IsNullOrWhiteSpace(assemblyFolder))
			{
				return assemblyFolder;
			}

			return null;
		}

		internal void UpdateHardwareButtons()
		{
			SerializeStatic.Load(typeof(SettingsDevice));
			MicrophoneHardwareDetection();
			CameraScanForHardwareChanges();
		}

		private void SetHardwareButtons()
		{
			if (scrStatus != null)
			{
				scrStatus.SetMicrophoneButton(false, false);
				scrStatus.SetWebCamButton(true, false);
				SetContextMenu(false);
			}
		}

		private void cmiSwitchCamera_Click(object sender, EventArgs e)
		{
			if (scrStatus != null)
			{
				scrStatus.btnWebCam_Click(sender, e);
			}
		}

		private void cmiSwitchMicrophone_Click(object sender, EventArgs e)
		{
			if (scrStatus != null)
			{
				scrStatus.btnMicrophone_Click(sender, e);
			}
		}

		private void MainWindow_KeyDown(object sender, KeyEventArgs e) {
			if (e.Alt && (e.KeyCode == Keys.F4)) {
				_altF4Pressed = true;
			}
		}

		/// <summary>
		/// During a forced close the tray menu is hidden instead of shown.
		/// </summary>
		private void trayMenu_Opening(object sender, CancelEventArgs e)
		{
			if (_forceClose)
			{
				trayMenu.Hide();
				return;
			}
			trayMenu.BringToFront();
			trayMenu.TopLevel = true;
			Activate();
		}

		/// <summary>
		/// Maximize is always undone, and the fade-in runs only when the window is restored from
		/// minimized.
		/// </summary>
		private void MainWindow_Resize(object sender, EventArgs e) {
			if (WindowState != _lastWindowState) {
				if (WindowState == FormWindowState.Maximized) {
					WindowState = FormWindowState.Normal;
				}

				if (WindowState == FormWindowState.Normal && _lastWindowState == FormWindowState.Minimized) {
					FadeIn(this);
				}

				_lastWindowState = WindowState;
			}
		}

		private void toolStripMenuItemHelp_Click(object sender, EventArgs e) {
			Reviver.OpenReviverUrl(ReviverType.FreeSupport, LabelConfiguration.Support);
		}

		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);
			Refresh();
		}

		private void toolStripMenuItemLicenseInformation_Click(object sender, EventArgs e) {
			// Both about popups are refused when the scan state is None or InProgress.
			if (ScanState == ScanStates.None || ScanState == ScanStates.InProgress) {
				return;
			}

			PopAbout aboutPopup = new PopAbout(this);
			DimAll();
			_ = aboutPopup.ShowDialog();
			UnDimAll();
			if (aboutPopup.GotoKeyRenewal) {
				ShowScreen(ScreenControls.Register);
			}
		}

		private void toolStripMenuAbout_Click(object sender, EventArgs e) {
			if (ScanState == ScanStates.None || ScanState == ScanStates.InProgress) {
				return;
			}

			PopAboutStandard aboutPopup = new PopAboutStandard(this);
			DimAll();
			_ = aboutPopup.ShowDialog();
			UnDimAll();
		}

		private void toolStripMenuItemUninstallInstructions_Click(object sender, EventArgs e)
		{
			Reviver.OpenReviverUrl(ReviverType.UninstallInstructions, LabelSetup.UninstallInstructions);
		}

		internal void LocalPanelViewRecordsClick()
		{
			ShowScreen(ScreenControls.ScreenRecords);
		}
		public void ShowTooltipForm(Point position, string text, string headLine = "")
		{
			// Shows only when the tooltip exists and is hidden, so calls made while it is visible
			// are ignored. It is placed 20 px above the given point plus its own height.
			if (_tooltipForm != null && !_tooltipForm.IsDisposed && !_tooltipForm.Visible)
			{
				_closeTimer = new Timer { Interval = 8000, Enabled = true };
				_closeTimer.Tick += closeTimer_Tick;
				_fadeTimer = new Timer { Interval = 15, Enabled = true };
				_fadeTimer.Tick += fadeTimer_Tick;
				_tooltipForm.Opacity = 0;
				if (string.IsNullOrWhiteSpace(headLine))
				{
					_tooltipForm.lbText.Text = text;
					_tooltipForm.lbHeadLine.Visible = false;
					_tooltipForm.lbText.Visible = true;
				}
				else
				{
					_tooltipForm.lbText.Text = text;
					_tooltipForm.lbHeadLine.Visible = true;
					_tooltipForm.lbHeadLine.Text = headLine;
				}

				_tooltipForm.Location = new Point(position.X, position.Y - (_tooltipForm.Height + 20));
				_tooltipForm.Show();
			}
		}

		private void fadeTimer_Tick(object sender, EventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}

			// 0.02 per 15 ms tick takes about 50 ticks, roughly 750 ms, to reach 0.99. The 8000 ms
			// close timer then starts a fade-out at the same rate.
			_tooltipForm.Opacity += 0.02;
			if (_tooltipForm.Opacity >= 0.99)
			{
				_fadeTimer.Enabled = false;
			}
		}

		private void closeTimer_Tick(object sender, EventArgs e)
		{
			_closeTimer.Stop();
			_fadeTimer.Tick -= fadeTimer_Tick;
			// The fade-in handler is detached first so the old timer can't keep raising opacity
			// during the fade-out.
			_fadeTimer = new Timer { Interval = 15, Enabled = true };
			_fadeTimer.Tick += fadeOutTimer_Tick;
		}

		private void fadeOutTimer_Tick(object sender, EventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}

			_tooltipForm.Opacity -= 0.02;
			if (_tooltipForm.Opacity <= 0)
			{
				_fadeTimer.Tick -= fadeOutTimer_Tick;
				_fadeTimer.Enabled = false;
				CloseTooltipForm();
			}
		}

		public void CloseTooltipForm()
		{
			try
			{
				if (_tooltipForm != null && !_tooltipForm.IsDisposed)
				{
					if (_closeTimer != null)
					{
						_closeTimer.Enabled = false;
					}

					_tooltipForm.Visible = false;
					_tooltipForm.Hide();
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}

		public void SetSafeBrowsingButton(bool isActive, bool enable)
		{
			if (scrStatus?.btnSafeBrowsing != null)
			{
				scrStatus.btnSafeBrowsing.ExtInstalled = true;
				scrStatus.btnSafeBrowsing.Enabled = enable;
				// The button State is the inverse of isActive.
				scrStatus.btnSafeBrowsing.State=!isActive;
			}
		}

		public void OnSwitchSafeBrowsingClick()
		{
			LocalSettings.SafeBrowsing = !LocalSettings.SafeBrowsing;
			// Protection is turned on only when the setting is on and the product is registered.
			// sbProtected is false when no instance exists, so the message shows the actual
			// result, not the toggled setting.
			bool sbProtected = SafeBrowsingInstance != null && SafeBrowsingInstance.SetBrowsingProtectionEnabled(LocalSettings.SafeBrowsing && LocalSettings.Regged);

			if (trayIcon != null && !IsDisposed && trayIcon.Visible)
			{
				_notificationTray = new NotifyBaloon(trayIcon);
				_notificationTray.ShowNotify(sbProtected ? Translation.Strings.MainWindow_OnSwitchSafeBrowsingClick_Your_safebrowsing_protection_is_now_active : Translation.Strings.MainWindow_OnSwitchSafeBrowsingClick_Your_safebrowsing_protection_is_now_inactive);
			}
			else
			{
				_notificationDesktop.DisposeIcon();
				_notificationDesktop = new NotifyBaloon(null);
				_notificationDesktop.ShowNotify(sbProtected ? Translation.Strings.MainWindow_OnSwitchSafeBrowsingClick_Your_safebrowsing_protection_is_now_active : Translation.Strings.MainWindow_OnSwitchSafeBrowsingClick_Your_safebrowsing_protection_is_now_inactive);
			}
		}

		public void UpdateSafeBrowsingDb()
		{
			Updater updater = new Updater();
			updater.UpdateFinished += updater_UpdateFinished;
			updater.UpdateDatabaseAsync();
		}

		/// <summary>
		/// When nothing was updated and no error occurred, the settings are left unchanged.
		/// </summary>
		private void updater_UpdateFinished(object sender, UpdateFinishedEventArgs e)
		{
			if (e.IsUpdated)
			{
				Logger.Write(nameof(MainWindow) + ".updater_UpdateFinished:");
				LocalSettings.UpdateDate = DateTime.Now;
				if (SafeBrowsingInstance != null)
				{
					SafeBrowsingInstance.PrepareDefinitionsForLoad(Helper.WebFilterDatabase, false);
				}
			}
			else if (e.IsError)
			{
				Helper.ErrorCanUpdateDefs = true;
			}
		}

		/// <summary>
		/// 537 is WM_DEVICECHANGE with wParam 7 (DBT_DEVNODES_CHANGED) and 274 is WM_SYSCOMMAND.
		/// Every message still reaches base.WndProc at the end.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			int msg = m.Msg;

			switch (msg)
			{
				case 537:
					// Device changes are acted on only when registered and the camera was not
					// started. When the camera should be blocked, the switch is applied again;
					// otherwise the device list and button are refreshed.
					if (LocalSettings.Regged && !_cameraStarted)
					{
						if (m.WParam.ToInt32() == 7)
						{
							try
							{
								if (!_cameraStarted && !LocalSettings.WebCamReleased)
								{
									if (InvokeRequired && IsHandleCreated)
									{
										Invoke(new Action(() => { OnSwitchWebcamClick(false); }));
									}
									else
									{
										OnSwitchWebcamClick(false);
									}
								}
								else if (!SettingsDevice.CameraExists && scrStatus != null)
								{
									CameraScanForHardwareChanges();
								}
								else
								{
									_webcamInstances = DeviceHelper.ListCameras();
									if (_webcamInstances != null)
									{
										SettingsDevice.CameraExists = _webcamInstances.Count > 0;
									}

									if (scrStatus != null)
									{
										SetWebCam(LocalSettings.WebCamReleased, SettingsDevice.CameraExists);
									}
								}
							}
							catch (Exception exception)
							{
								Logger.Write("MainWindow.WndProcCamera:", exception.Message);
							}
						}
					}

					break;

				case 274:
					if (Overlay != null && (m.WParam.ToInt32() == (int) ControlButtons.Close) && Overlay.Visible)
					{
						// The overlay close runs only when LParam is 0.
						if (m.LParam.ToInt32() == 0)
						{
							Overlay.OnCloseClick(null, null);
							ActionOnExit();
						}
					}

					break;

				case WM_QUERYENDSESSION:
				case WM_ENDSESSION:
					Logger.Write("Message: " + m.Msg + " Param: " + m.LParam);
					// Both end-session messages can arrive, and this flag makes sure only one
					// shutdown-block worker is queued.
					if (!Global.SystemEndSession)
					{
						Logger.Write("ENDSESSION");
						LoggerVpn.TraceMessage("ENDSESSION");

						Global.SystemEndSession = true;
						// A block reason is set on the VPN control window and on this window, so
						// Windows shows the wait text while the VPN closes.
						_windowHandle = VpnClass.ProcessVpnCtrl?.MainWindowHandle ?? IntPtr.Zero;
						if (_windowHandle != IntPtr.Zero)
						{
							ShutdownBlockReasonCreate(_windowHandle, Translation.Strings.PleaseWaitWhileTheApplicationShutdownTheVirtualPrivateNetworkConnection);
						}


						_intPtrMainHandle = Handle;
						if (_intPtrMainHandle != IntPtr.Zero)
						{
							ShutdownBlockReasonCreate(_intPtrMainHandle, Translation.Strings.PleaseWaitWhileTheApplicationShutdownTheVirtualPrivateNetworkConnection);
						}

						ThreadPool.QueueUserWorkItem(
							o =>
							{
								Logger.Write("Please wait while the application is shutting down...");
								_endSessionResetEvent = new ManualResetEvent(false);
								// Holds the block for up to 222222 ms (about 3.7 minutes) unless
								// the event is signalled first. The reasons are then removed on
								// the UI thread via BeginInvoke.
								_endSessionResetEvent.WaitOne(222222);
								_endSessionResetEvent.Close();
								BeginInvoke(new Action(() =>
								{
									Logger.Write("Closing all sessions");
									try
									{
										if (_windowHandle != IntPtr.Zero)
										{
											ShutdownBlockReasonDestroy(_windowHandle);
										}
									}
									catch (Exception exception)
									{
										Logger.Write("Session ended: ", exception.StackTrace, exception.Message);
									}

									try
									{
										if (_intPtrMainHandle != IntPtr.Zero)
										{
											ShutdownBlockReasonDestroy(_intPtrMainHandle);
										}
									}
									catch (Exception exception)
									{
										Logger.Write("Session ended: ", exception.StackTrace, exception.Message);
									}
								}));
							});
					}

					break;

				case WM_POWERBROADCAST:
					OnPowerBroadcast(m.WParam, m.LParam);
					break;
			}

			base.WndProc(ref m);
		}

		private void OnStartCancelFromTray(object sender, EventArgs e) {
			if (ScreenQueue.Current != ScreenControls.Status)
				ShowScreen(ScreenControls.Status);
			scrStatus.OnScanClick(this, null);
		}

		/// <summary>
		/// Calls from a worker thread are marshalled to the UI thread. If the handle doesn't exist
		/// yet, the values are set on the calling thread.
		/// </summary>
		public void UpdateLocalSettingsValuesAfterRegistration() {
			if (InvokeRequired && IsHandleCreated && !IsDisposed) {
				Invoke(new Action(() => {
					LocalSettings.ScanOnStart = false;
					LocalSettings.RecentLoginsPopupEnabled = false;
					LocalSettings.DisableScanNotificationPopup = true;
				}));
				return;
			}

			LocalSettings.ScanOnStart = false;
			LocalSettings.RecentLoginsPopupEnabled = false;
			LocalSettings.DisableScanNotificationPopup = true;
		}

		public bool IsTrialExpired {
			get
			{
				// A missing trial configuration counts as expired.
				return TrialConfiguration == null || TrialConfiguration.IsTrialExpired;
			}
		}

		/// <summary>
		/// Any failure returns true, so callers treat an unknown state as having a password.
		/// </summary>
		public bool UserHasWinLogonPass() {
			try {
				WindowsLogonUser user = new WindowsLogonUser();
				return user.IsUserHassPassword();
			} catch (Exception) {
				return true;
			}
		}

		public bool LogonUserPrompt(bool showDim = true) {
			if (showDim) {
				DimAll();
			}

			WindowsLogonUser user = new WindowsLogonUser();
			bool result = user.CredUIPromptForWindowsCredentials(
				this,
				user.GetUserName(),
				LabelSetup.LabelName,
				Translation.Strings.PleaseEnterYourWindowsLoginPasswordToEnterTheVault);

			if (showDim) {
				UnDimAll();
			}

			return result;
		}

		private void HandleUninstallRequest() {
			BackgroundWorker bw = new BackgroundWorker();
			bw.RunWorkerCompleted += HandleExitRequest;
			bw.DoWork += BackgroundWorkerHandleUninstall_DoWork;
			bw.RunWorkerAsync();
		}

		/// <summary>
		/// Blocks until another process signals the event named "ExitRequest" plus this process id.
		/// Completion then closes the window unconditionally.
		/// </summary>
		private void BackgroundWorkerHandleUninstall_DoWork(object sender, DoWorkEventArgs e) {
			EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, "ExitRequest" + Process.GetCurrentProcess().Id);
			waitHandle.WaitOne();
		}

		private void HandleExitRequest(object sender, RunWorkerCompletedEventArgs e) {

			CloseUnconditionally();
		}

		public bool TpPwnedText
		{
			get
			{
				return transparentTableLayoutPanel4.Visible;
			}
			set
			{
				transparentTableLayoutPanel4.Visible = value;
			}
		}


		public static void Extract(Bitmap imageToExtract, string destination)
		{
			File.WriteAllBytes(destination, ImageToByte(imageToExtract));
		}

		public static byte[] ImageToByte(Image x)
		{
			ImageConverter converter = new ImageConverter();
			return (byte[])converter.ConvertTo(x, typeof(byte[]));
		}

		private void VpnStart()
		{
			VpnThreadStart = VpnClass.VpnControlConnectAndRun;
			_threadVpnInitialization = new Thread(VpnThreadStart)
			{
				IsBackground = true
			};
			_threadVpnInitialization.Start();
		}

		/// <summary>
		/// The two loops end when data arrives or after 6666 and 9999 ms. Neither loop pumps
		/// messages.
		/// </summary>
		public void ShowVpnPopup() {
			if (PopVpn.Visible || VpnClass == null) {
				return;
			}


			//Load locations
			if (VpnClass.Clusters == null || VpnClass.Clusters.Count == 0) {
				VpnClass.ClusterList();
			}

			// ClusterList may leave Clusters null, and in that case no popup is shown.
			if (VpnClass.Clusters == null) {
				return;
			}

			DateTime start = DateTime.Now;
			while (VpnClass.Clusters.Count == 0 && TimeoutNotExpiredMiliSeconds(start, 6666)) {
				Cursor = Cursors.WaitCursor;
			}

			PopVpn.PopulateList(VpnClass.Clusters);
			PopVpn.GetCurrentCluster();
			PopVpn.GetUserInfo();

			start = DateTime.Now;
			while (!PopVpn._vpnStates.UserInfoReceived && TimeoutNotExpiredMiliSeconds(start, 9999)) {
				Cursor = Cursors.WaitCursor;
				// The user info comes from the library's thread and is handed on through Invoke.
				Application.DoEvents();
			}
			
			Cursor = Cursors.Default;
			DimAll();
			PopVpn.ShowDialog(this);
			UnDimAll();
		}

		private void OnCallBackFromVpnPopupResult(object sender, CustomEventArgs args)
		{
			// Invoke blocks the caller until both UI updates finish.
			if (IsHandleCreated && !IsDisposed && !Disposing)
			{
				Invoke(new Action(() => { scrStatus?.SetVpnButton(args.Cluster); }));
				Invoke(new Action(() => { ShowVpnNotify(args); }));
			}
		}

		private void ShowVpnNotify(CustomEventArgs args)
		{
			if (args == null)
			{
				return;
			}

			if (!args.ShowMessage)
			{
				return;
			}
			try
			{
				var connected = string.Format("{0} {1} {2}: {3}", Translation.Strings.VirtualPrivateNetwork, Environment.NewLine, Translation.Strings.VirtualConnectionStatus, Translation.Strings.Connected);
				var disconnected = string.Format("{0}{1}{2}: {3}", Translation.Strings.VirtualPrivateNetwork, Environment.NewLine, Translation.Strings.VirtualConnectionStatus, Translation.Strings.NotConnected);
				if (trayIcon != null && !IsDisposed && trayIcon.Visible && _notificationTray != null)
				{

					_notificationTray = new NotifyBaloon(trayIcon);
					_notificationTray.ShowNotify(args.Cluster != null && args.Cluster.Connected ? connected : disconnected);
				}
				else
				{
					_notificationDesktop?.DisposeIcon();
					_notificationDesktop = new NotifyBaloon(null);
					_notificationDesktop.ShowNotify(args.Cluster != null && args.Cluster.Connected ? connected : disconnected);
				}
			}
			catch (Exception exc)
			{
				LoggerVpn.TraceMessageEx(exc.Message, exc.StackTrace);
			}
		}

		private void MainWindow_VpnInitializedEvent(object sender, VpnInitializationArgs e)
		{
			Global.VpnThreadFinished = e.IsFinished;
			if (IsHandleCreated && !IsDisposed && !Disposing)
			{
				Invoke(new Action(() => { scrStatus?.SetVpnButton(null); }));
			}
		}

		public VpnClass VpnClass { get; }

		/// <summary>Set by the VPN start-up thread when it ends; CloseVpn waits for it.</summary>
		public ManualResetEvent VpnThreadFinishedEvent;

		public void UpdateVpnAfterRegistration() {
			Program.VpnRemoteConfigThread();
			VpnDriverInstallation.InstallVpnDriver();
			VpnStart();
		}

		/// <summary>
		/// Redirecting the streams requires UseShellExecute to be false. Returns true only if the
		/// process started and was still running when checked; its output is logged asynchronously.
		/// </summary>
		public bool VpnDriverStatusCheck()
		{
			try
			{
				string devconName = SysInfo.Is64BitOS ? "devcon64.exe" : "devcon86.exe";
				string devconPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "VPNdrv"), devconName);
				Process process = new Process {EnableRaisingEvents = true};
				process.Exited += ProcessDriverCheck_Exited;
				process.StartInfo.Verb = "runas";
				process.StartInfo.Arguments = "hwids tap0901";
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.FileName = devconPath;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.RedirectStandardInput = true;
				process.ErrorDataReceived += ErrorDataReceivedFromVpnDriverStatusCheck;
				process.OutputDataReceived += OutputDataFromVpnDriverStatusCheck;
				bool result = process.Start();
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();
				return result && !process.HasExited;
			}
			catch (Exception exc)
			{
				LoggerVpn.TraceMessageEx(exc.Message, exc.StackTrace);
			}

			return false;
		}

		private void OutputDataFromVpnDriverStatusCheck(object sender, DataReceivedEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(e.Data))
			{
				LoggerVpn.TraceMessage(e.Data);
			}
		}

		private void ErrorDataReceivedFromVpnDriverStatusCheck(object sender, DataReceivedEventArgs e)
		{
			OutputDataFromVpnDriverStatusCheck(sender, e);
		}

		private void ProcessDriverCheck_Exited(object sender, EventArgs e)
		{
			LoggerVpn.TraceMessage("devcon exit code: " + ((Process)sender).ExitCode);
		}
	}
}
