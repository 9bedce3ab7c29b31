/*
 * Holds the types shared around the main window: static window state, delegates, the guide-panel
 * enum and a power-broadcast struct, plus three small helpers. ImageAnimation loads twelve
 * scan-animation frames in order. NotifyBaloon shows a tray balloon through either a caller's
 * NotifyIcon or one it creates. It disposes its own icon once that balloon is closed or clicked.
 * ScreenChangeEventArgs carries the old and new screen to ScreenChangedAction handlers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using DALLELOR.Properties;
using Newtonsoft.Json;
using Perpetuum;
using Setup;
using Button = System.Windows.Controls.Button;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using Microsoft.Win32.TaskScheduler;
using static System.Int32;
using ICSharpCode.SharpZipLib.Zip;
using Label = System.Windows.Controls.Label;
using System.Timers;
using System.ServiceProcess;
using System.Diagnostics.Contracts;
using Tracking;

namespace DALLELOR.UI.Screens
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Shared by every MainWindow instance and writable by any code; 1.0 means no scaling.
        /// </summary>
        public static float DpiRatio = 1.0f;

        public delegate void Action();

        public enum GuideVisiblePanel
        {
            None,
            GuidePanelUserPass,
            GuidePanelUserPass2Nd,
            GuidePanelUserPassSupport3Rd,
            GuidePanelLoginsVault,
            GuidePanelLoginsVault2Nd,
            GuidePanelLoginsVaultSupport3Rd,
            GuidePanelProfile,
            GuidePanelProfileSupport2Nd,
            GuidePanelProfile3Rd,
            GuidePanelProfileSupport4Th,
            GuidePanelBrowsers,
            GuidePanelBrowsers2Nd,
            GuidePanelBrowsersSupport,
            GuidePanelDocuments,
            GuidePanelDocuments2Nd,
            GuidePanelDocumentsSupport,
            GuidePanelDocumentsVault,
            GuidePanelDocumentsVault2Nd,
            GuidePanelDocumentsVaultSupport,
            GuidePanelTracking,
            GuidePanelTracking2Nd,
            GuidePanelTrackingSupport,
            GuidePanelDarkWeb,
            GuidePanelDarkWeb2Nd,
            GuidePanelDarkWebSupport
        }

        /// <summary>
        /// Each path is built once, during type initialization, by joining Helper.DocumentsFolder
        /// and a file name with a backslash, so it never follows later changes to that folder.
        /// </summary>
        private static readonly string WndStateFilePath = Helper.DocumentsFolder + "\\wndstate.tmp";
        private static readonly string WndStateFilePath2 = Helper.DocumentsFolder + "\\wndstate2.tmp";
        private static readonly string WndStateFilePath3 = Helper.DocumentsFolder + "\\wndstate3.tmp";

        /// <summary>
        /// Starts unsignaled, so a thread that waits blocks until Set is called; each Set releases
        /// one waiter and then resets itself.
        /// </summary>
        public static readonly AutoResetEvent AutoResetEventMainSwitch =
            new AutoResetEvent(false);

        /// <summary>
        /// Readonly, so every lock on it uses the same instance.
        /// </summary>
        private static readonly object LockScheduledTasks = new object();

        public delegate bool Operation();

        public delegate void ScanStateChangedEventHandler(object sender, ScanStates state);
        public delegate void ScreenChangedAction(object sender, ScreenChangeEventArgs e);
        
        /// <summary>
        /// Field order follows the Win32 POWERBROADCAST_SETTING layout of a GUID, a data length and
        /// then the data; Data is a single byte, so only the first payload byte is read when
        /// marshalled.
        /// </summary>
        internal struct POWERBROADCAST_SETTING
        {
            public Guid PowerSetting;
            public uint DataLength;
            public byte Data;
        }
    }

    public class ImageAnimation
    {
        public Bitmap[] Images { get; private set; }

        public ImageAnimation()
        {
            // Fixed at twelve slots; index i holds frame i+1, so frames play in resource order.
            Images = new Bitmap[12];
            Images[0] = DALLELOR.Properties.Resources.scan_gif1;
            Images[1] = DALLELOR.Properties.Resources.scan_gif2;
            Images[2] = DALLELOR.Properties.Resources.scan_gif3;
            Images[3] = DALLELOR.Properties.Resources.scan_gif4;
            Images[4] = DALLELOR.Properties.Resources.scan_gif5;
            Images[5] = DALLELOR.Properties.Resources.scan_gif6;
            Images[6] = DALLELOR.Properties.Resources.scan_gif7;
            Images[7] = DALLELOR.Properties.Resources.scan_gif8;
            Images[8] = DALLELOR.Properties.Resources.scan_gif9;
            Images[9] = DALLELOR.Properties.Resources.scan_gif10;
            Images[10] = DALLELOR.Properties.Resources.scan_gif11;
            Images[11] = DALLELOR.Properties.Resources.scan_gif12;
        }
    }

    /// <summary>
    /// This class makes it easy to show a balloon from a taskbar icon without 
    /// having to create a component.  This way, you can simply create a new 
    /// instance and call the <see cref="ShowNotify"/> method, and it will be destroyed 
    /// automatically.
    /// </summary>
    public class NotifyBaloon
    {
        private readonly bool _notifyDesktop;
        private NotifyIcon _notify;
        private bool _alreadyShown;

        public NotifyBaloon(NotifyIcon ni, bool visible=true)
        {
            // Runs before any icon is created or reused.
            Helper.RefreshTrayArea();

            if (ni == null)
            {
                // Set only when no icon was passed; it marks the icon as owned here and disposed
                // by this class.
                _notifyDesktop = true;
                _notify = new NotifyIcon()
                {
                    Icon = DALLELOR.Properties.Resources.icon,
                    Visible = visible
                };
            }
            else
            {
                _notify = ni;
            }

            // Clicks go to the same handler as closes, so clicking the balloon also disposes an
            // owned icon.
            _notify.BalloonTipClosed += _notify_BalloonTipClosed;
            _notify.BalloonTipClicked += _notify_BalloonTipClosed;
        }

        private void _notify_BalloonTipClosed(object sender, EventArgs e)
        {
            // A caller's icon is never disposed here; its owner keeps it alive.
            if (_notifyDesktop)
            {
                DisposeIcon();
            }
        }

        public void ShowNotify(string message)
        {
            if (_notify != null)
            {
                // Shown for 1000 ms, titled with LabelSetup.LabelName and with no tip icon; after
                // DisposeIcon has cleared the field this does nothing.
                _notify.ShowBalloonTip(1000, LabelSetup.LabelName, message, ToolTipIcon.None);
            }
        }

        public void DisposeIcon()
        {
            // If the icon has no Icon image set, nothing is hidden or disposed and the field keeps
            // its value. Being public, this can also dispose a caller's icon when called directly.
            if (_notify?.Icon != null)
            {
                // Hidden before disposal so the tray entry goes away. Nulling the field turns
                // later ShowNotify and DisposeIcon calls into no-ops for the icon. Under Mono, hiding
                // raises BalloonTipClosed, whose handler has disposed the icon already.
                _notify.Visible = false;
                _notify?.Dispose();
                _notify = null;
            }

            // Runs even when nothing was disposed.
            Helper.RefreshTrayArea();
        }
    }

    public class ScreenChangeEventArgs : EventArgs
    {
        public ScreenControls NewScreen;
        public ScreenControls OldScreen;

        /// <summary>
        /// Takes the old screen first; the fields are declared with the new screen first, so
        /// argument order matters.
        /// </summary>
        public ScreenChangeEventArgs(ScreenControls oldScreen, ScreenControls newScreen)
        {
            NewScreen = newScreen;
            OldScreen = oldScreen;
        }
    }
}
