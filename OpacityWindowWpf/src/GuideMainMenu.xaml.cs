using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace OpacityWindowWpf
{
    /// <summary>
    /// Transparent overlay window over the main window; shows one guide page at a time as its Content.
    /// The owner sets its bounds and wires StepClicked, HideClicked and SupportClicked once: every
    /// page's Next and Back (arrows and dots) arrive as StepClicked, its close image and Finish as
    /// HideClicked, its "click here" as SupportClicked.
    /// </summary>
    public partial class GuideMainMenu : Window
    {
        /// <summary>
        /// Two-letter language of the program; the pages read it in their constructors.
        /// </summary>
        public static string Lang;

        public delegate void Step(int step);
        public event Step StepClicked;
        public delegate void HidePanel();
        public event HidePanel HideClicked;
        public delegate void Support(UserControl userControl);
        public event Support SupportClicked;

        private readonly Dictionary<Type, UserControl> _pages = new Dictionary<Type, UserControl>();

        public GuideMainMenu()
        {
            InitializeComponent();
            Switcher.PageSwitcher = this;
        }

        // Each page is built on first use, so after the owner has put its screen's rectangle into
        // the page's static hole fields; GuideProfile is built anew each time (ShowPageProfile).
        public GuideUserPass GuideUserPass => Page<GuideUserPass>();
        public GuideUserPass2Nd GuideUserPass2Nd => Page<GuideUserPass2Nd>();
        public GuideUserPassSupport3Rd GuideUserPassSupport3Rd => Page<GuideUserPassSupport3Rd>();
        public GuideLoginsVault GuideLoginsVault => Page<GuideLoginsVault>();
        public GuideLoginsVault2Nd GuideLoginsVault2Nd => Page<GuideLoginsVault2Nd>();
        public GuideLoginsVaultSupport3Rd GuideLoginsVaultSupport3Rd => Page<GuideLoginsVaultSupport3Rd>();
        public GuideProfileSupport2Nd GuideProfileSupport2Nd => Page<GuideProfileSupport2Nd>();
        public GuideProfile3Rd GuideProfile3Rd => Page<GuideProfile3Rd>();
        public GuideProfileSupport4Th GuideProfileSupport4Th => Page<GuideProfileSupport4Th>();
        public GuideBrowsers GuideBrowsers => Page<GuideBrowsers>();
        public GuideBrowsers2Nd GuideBrowsers2Nd => Page<GuideBrowsers2Nd>();
        public GuideBrowsersSupport GuideBrowsersSupport => Page<GuideBrowsersSupport>();
        public GuideDocuments GuideDocuments => Page<GuideDocuments>();
        public GuideDocuments2Nd GuideDocuments2Nd => Page<GuideDocuments2Nd>();
        public GuideDocumentsSupport GuideDocumentsSupport => Page<GuideDocumentsSupport>();
        public GuideDocumentsVault GuideDocumentsVault => Page<GuideDocumentsVault>();
        public GuideDocumentsVault2Nd GuideDocumentsVault2Nd => Page<GuideDocumentsVault2Nd>();
        public GuideDocumentsVaultSupport GuideDocumentsVaultSupport => Page<GuideDocumentsVaultSupport>();
        public GuideTracking GuideTracking => Page<GuideTracking>();
        public GuideTracking2Nd GuideTracking2Nd => Page<GuideTracking2Nd>();
        public GuideTrackingSupport GuideTrackingSupport => Page<GuideTrackingSupport>();
        public GuideDarkWeb GuideDarkWeb => Page<GuideDarkWeb>();
        public GuideDarkWeb2Nd GuideDarkWeb2Nd => Page<GuideDarkWeb2Nd>();
        public GuideDarkWebSupport GuideDarkWebSupport => Page<GuideDarkWebSupport>();

        public void ShowPage(UserControl page)
        {
            Navigate(page);
            Show();
        }

        /// <summary>
        /// Builds GuideProfile again, since the profile hole follows the middle profile button.
        /// </summary>
        public void ShowPageProfile()
        {
            ShowPage(Wire(new GuideProfile()));
        }

        public void Navigate(UserControl nextPage)
        {
            Content = nextPage;
        }

        public void Navigate(UserControl nextPage, object state)
        {
            Content = nextPage;
            (nextPage as ISwitchable)?.ForwardedObjectState(state);
        }

        private T Page<T>() where T : UserControl, new()
        {
            if (!_pages.TryGetValue(typeof(T), out var page))
            {
                _pages[typeof(T)] = page = Wire(new T());
            }
            return (T)page;
        }

        // Every page declares its own delegate types, so its events are joined to the relays by name.
        private UserControl Wire(UserControl page)
        {
            foreach (var pageEvent in page.GetType().GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var relay = pageEvent.Name == "HideClicked" ? nameof(OnHideClicked) : pageEvent.Name == "SupportClicked" ? nameof(OnSupportClicked) : nameof(OnStepClicked);
                var method = GetType().GetMethod(relay, BindingFlags.NonPublic | BindingFlags.Instance);
                pageEvent.AddEventHandler(page, Delegate.CreateDelegate(pageEvent.EventHandlerType, this, method));
            }
            return page;
        }

        private void OnStepClicked(int step)
        {
            StepClicked?.Invoke(step);
        }

        private void OnHideClicked()
        {
            HideClicked?.Invoke();
        }

        private void OnSupportClicked(UserControl userControl)
        {
            SupportClicked?.Invoke(userControl);
        }
    }
}
