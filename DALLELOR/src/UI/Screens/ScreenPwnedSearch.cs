/*
 * Builds a screen for checking an email address or password against breach data and for browsing
 * dark-web scan profiles. The constructor fills every label from localized strings and a
 * locale-based config, loads the full breach list through a client to show totals and short lists,
 * scales layout by the main window's DPI ratio, and adds the profile list and single-profile
 * panels. Setting PanelVisible raises PanelVisibilityChanged, which PanelStateChanged handles by
 * showing or hiding the main window's help image and clearing the input box. Main must be assigned
 * before Load fires, because the Load handler is what hooks the main window's screen-change and
 * guide events.
 */
namespace DALLELOR.UI.Screens
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DALLELOR.Translation;
    using DALLELOR.UI.ListView;
    using Microsoft.Win32;
    using Newtonsoft.Json.Linq;
    using Setup;
    using Util;

#pragma warning disable 1591,SA1600,SA1602,SA1615,SA1633,CS3015
    public partial class ScreenPwnedSearch : UserControl, ICentralized
    {
        #region members
        /// <summary>
        /// Fixed value written to lPasteAccountCount with a "+" suffix in the constructor, not
        /// computed from the breach list.
        /// </summary>
        private const int pastes = 2000;
        /// <summary>
        /// Fixed value written to lPastesCount in the constructor; declared long to hold the large
        /// count without overflow.
        /// </summary>
        private const long pasteAccounts = 57700000L;
        private MailAddress _address;
        private string emailItemText;
        private string passwordItemText;
        private string passwordPlaceholder;
        private int numberOfPasswordOccurences;
        private PwnedClient client;
        private PwnedLanguage pwLanguage;
        private PwnedConfig pwConfig;
        private List<Breach> allBreaches;
        private List<Breach> previousBreaches;
        private List<Breach> currentBreaches;
        private string previousEmailEntered;
        private string currentEmailEntered;
        private Color GlobalTextColor;
        private bool viewingPreviousResults;
        /// <summary>
        /// Created empty in the constructor so it is never null once construction finishes.
        /// </summary>
        private Dictionary<ResultElement, Label> _elementButtons;
        #endregion

        #region Panels and ProfilesView
        /// <summary>
        /// Starts on the profiles list, so setting PanelVisible to DarkWebProfiles before any
        /// other change does nothing.
        /// </summary>
        public VisiblePanel CurrentVisiblePanel = VisiblePanel.DarkWebProfiles;

        /// <summary>
        /// Created and added to Controls in the constructor; it raises ScanAgainClicked and
        /// ProfileClicked, which this screen handles.
        /// </summary>
        private PanelDarkWebProfiles panelDarkWebProfiles1;
        /// <summary>
        /// Stays null if its own constructor throws, since the failure is only logged and
        /// construction continues.
        /// </summary>
        private PanelDarkWebProfileSingleView panelDarkWebProfileSingleView;

        #endregion

        /// <summary>
        /// Not set by the constructor, so it is null during construction and is only usable once
        /// the owner assigns it.
        /// </summary>
        public MainWindow Main { get; set; }

        public VisiblePanel PanelVisible
        {
            get
            {
                return CurrentVisiblePanel;
            }
            set
            {
                // Raises the change only on a real change: moving to DarkWebProfileSingle and back
                // raises two events, while setting the same value twice raises one.
                if (value != CurrentVisiblePanel)
                {
                    CurrentVisiblePanel = value;
                    // Runs subscribers synchronously on the thread that set the property, which is
                    // why PanelStateChanged checks InvokeRequired.
                    PanelVisibilityStatePropertyChanged(CurrentVisiblePanel);
                }
            }
        }

        public event PanelVisibilityStateChangedEventHandler PanelVisibilityChanged;
        private void PanelVisibilityStatePropertyChanged(VisiblePanel visiblePanel)
        {
            // With no subscribers the null-conditional call does nothing, so the setter is safe to
            // use before the constructor adds its handler.
            PanelVisibilityChanged?.Invoke(visiblePanel);
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the path already exists when the
        /// constructor saves the config file to it.
        /// </summary>
        private string ConfigFile = Path.Combine(Helper.DocumentsFolder, "config.json");
        public ScreenPwnedSearch()
        {
            InitializeComponent();

            lWebsitesText.Text = Strings.BreachedWebsites;
            lAccountText.Text = Strings.BreachedAccounts;
            // Drops the literal "(2018)" marker from the localized text, so "Exposed records
            // (2018)" becomes "Exposed records " with the space left in place.
            lPastesText.Text = Strings.ExposedRecords2018.Replace("(2018)", string.Empty);
            lPasteAccountText.Text = Strings.DataBreaches2018.Replace("(2018)", string.Empty);
            lBreaches.Text = Strings.LargestBreaches;
            lRecently.Text = Strings.RecentDataBreaches;
            btnSearch.Text = Strings.Search;
            // Environment.NewLine is passed as argument 0, so the localized text decides where the
            // line break falls.
            lbCheckAccount.Text = string.Format(Strings.CheckIfYouHaveAnEmailAccountThatHasBeenCompromisedInADataBreach, Environment.NewLine);
            lbTitle.Text = Strings.RunYourSearchNow;
            lbStep1.Text = Strings.ScreenPwnedSearch_ScreenPwnedSearch_Step_1;
            lbStep1Description.Text = Strings.ScreenPwnedSearch_ScreenPwnedSearch_Replace_your_password_with_strong_paswword_offten_;
            lbStep2.Text = Strings.ScreenPwnedSearch_ScreenPwnedSearch_Step_2;
            lbStep2Description.Text = Strings.ScreenPwnedSearch_ScreenPwnedSearch_Encrypt_your_login_credentials_by_adding_them_to_the_Login_Credentials_Vault;
            btnLoginCredentialsVault.Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_ViewVault;
            lbStep3.Text = Strings.ScreenPwnedSearch_ScreenPwnedSearch_Step_3;
            lbStep3Description.Text = Strings.ScreenPwnedSearch_ScreenPwnedSearch_Do_not_share_your_login_credentials_with_others;
            lbRecommendedAction.Text = Strings.RecommendedAction;

            // Five fixed names, later passed to FillRecentlyAddedBreaches instead of data from the
            // client.
            var biggestDarkWebBreaches = new string[]{"T-Mobile", "Best Buy", "Facebook", "Quora", "Equifax"};

            #region Dark Web

            // One culture value feeds both the language object and the config lookup, so every
            // dark-web label below comes from the same locale.
            var locale = Helper.MyCultureInfo();
            pwLanguage = new PwnedLanguage(locale);
            pwConfig = pwLanguage.GetConfig(locale);

            lDarkWebScan.Text = pwConfig.MainTitle;

            panel1Label1.Text = pwConfig.HeadingTitle_TechnicalQuery;
            panel1Label2.Text = pwConfig.HeadingTitle_ScanFor;
            panel1Label3.Text = pwConfig.HeadingTitle_GlobalScan;

            col1Label1.Text = pwConfig.TechnicalQuery_Hostname;
            col1Label2.Text = pwConfig.TechnicalQuery_RouterLocation;
            col1Label3.Text = pwConfig.TechnicalQuery_Bandwidth;

            col2Label1.Text = pwConfig.ScanFor_RiskSummaries;
            col2Label2.Text = pwConfig.ScanFor_CompromisedEmailAddresses;
            col2Label3.Text = pwConfig.ScanFor_PasswordStatuses;
            col2Label4.Text = pwConfig.ScanFor_AssociatedWebsites;

            SetGlobalCity();

            lssn.Text = pwConfig.FinancialSecurity_SSN;
            ldob.Text = pwConfig.FinancialSecurity_DateOfBirth;
            lEmail.Text = pwConfig.FinancialSecurity_Email;
            lPhone.Text = pwConfig.FinancialSecurity_Phone;
            lDrivers.Text = pwConfig.FinancialSecurity_DriverLicence;
            lMedical.Text = pwConfig.FinancialSecurity_MedicalID;
            lCC.Text = pwConfig.FinancialSecurity_CreditCard;
            lSocial.Text = pwConfig.FinancialSecurity_SocialNetwork;

            lDataTitle.Text = pwConfig.HeadingTitle_CausesDataBreaches;
            lProcentHacking.Text = pwConfig.CausesDataBreaches_Place1PercentColor;
            lHacking.Text = pwConfig.CausesDataBreaches_Place1Text;
            l2Place.Text = pwConfig.CausesDataBreaches_Place2Text;
            l3Place.Text = pwConfig.CausesDataBreaches_Place3Text;
            l4Place.Text = pwConfig.CausesDataBreaches_Place4Text;
            l5Place.Text = pwConfig.CausesDataBreaches_Place5Text;
            l6Place.Text = pwConfig.CausesDataBreaches_Place6Text;


            lBigestDarkWebBreaches.Text = pwConfig.HeadingTitle_BigestDarkWebBreaches;
            panel3Label1.Text = pwConfig.BigestDarkWebBreaches_Line1;
            panel3Label2.Text = pwConfig.BigestDarkWebBreaches_Line2;
            panel3Label3.Text = pwConfig.BigestDarkWebBreaches_Line3;
            panel3Label4.Text = pwConfig.BigestDarkWebBreaches_Line4;
            panel3Label5.Text = pwConfig.BigestDarkWebBreaches_Line5;
            panel3Label6.Text = pwConfig.BigestDarkWebBreaches_Line6;
            panel3Label7.Text = pwConfig.BigestDarkWebBreaches_Line7;

            // Writes the serialized config to the documents folder every time this screen is
            // constructed.
            pwLanguage.SaveSerilizedConfigFile(ConfigFile);
            #endregion

            SetSkin();

            cbEmailPassword.TextFont = new Font("Trebuchet MS", 10, FontStyle.Regular, GraphicsUnit.Point, 0);

            // The combo uses this list as its drop-down, so the DPI scaling below changes the same
            // list the designer created.
            cbEmailPassword.List = emailPasswordGlacialList;
            // Each size is multiplied by DpiRatio and truncated by the int cast; with a ratio of
            // 1.5, an item height of 25 becomes 37, not 38.
            cbEmailPassword.List.HeaderHeight = (int)(cbEmailPassword.List.HeaderHeight * MainWindow.DpiRatio);
            cbEmailPassword.List.ItemHeight = (int)(cbEmailPassword.List.ItemHeight * MainWindow.DpiRatio);
            cbEmailPassword.List.Columns[0].Width = (int)(cbEmailPassword.List.Columns[0].Width * MainWindow.DpiRatio);

            lbPreviousResultsFound.Text = Strings.PreviousResultsFoundLabel;

            emailItemText = Strings.TxtEmail;
            passwordItemText = Strings.UserPass_UserPass_Password;

            var emailPasswordItems = new[] { emailItemText, passwordItemText };

            cbEmailPassword.Text = emailPasswordItems[0];

            foreach (var e in emailPasswordItems)
            {
                AddEmailPasswordToList(emailPasswordGlacialList, e);
            }

            imageList.Images.Add(Properties.Resources.dot_darkweb);
            _elementButtons = new Dictionary<ResultElement, Label>();

            // Spaces in the label name become hyphens, so a label "My App" yields the client name
            // "My-App-desktop-application-check".
            client = new PwnedClient(string.Format("{0}-desktop-application-check", LabelSetup.LabelName.Replace(" ", "-")));


            // Called synchronously in the constructor; the returned list drives the totals and
            // both breach lists below.
            allBreaches = client.GetAllBreaches();

            var pwnedWebsitesCount = allBreaches.Count;
            // Kept as long because the sum of PwnCount over every breach can exceed the int range.
            long pwnedAccounts = 0;

            foreach (Breach b in allBreaches)
            {
                pwnedAccounts += b.PwnCount;
            }
            // Sorts by PwnCount from largest to smallest and keeps at most five entries, fewer if
            // the list is shorter.
            _sortedBreaches = allBreaches.OrderByDescending(p => p.PwnCount).Take(5).ToList();
            // The "n0" format groups digits with no decimals, so 1234567 shows as "1,234,567" in a
            // culture that groups with commas.
            lWebsitesCount.Text = $"{pwnedWebsitesCount:n0}";
            lAccountCount.Text = $"{pwnedAccounts:n0}";
            lPasteAccountCount.Text = $"{pastes:n0}+";
            lPastesCount.Text = $"{pasteAccounts:n0}";
            lDescription.Text = string.Format(Strings.TheFollowingDataBreachesSeemToContainYourEmailAddressAndPossiblyAdditionalIdentifiableInformation01, Environment.NewLine, Strings.WeHighlyRecommendUpdatingYourPasswordToKeepYourAccountProtected);

            FillLargestBreaches(allBreaches);
            FillRecentlyAddedBreaches(biggestDarkWebBreaches);

            tpHideScroll.Width -= 20;

            // Called with false while the screen is still being built.
            UpdateScrollValue(false);

            // Lets wheel events reach the result panel, and the handler then keeps sbPanel in step
            // with the panel's scroll offset.
            fpResult.StopMouseWheelEvents = false;
            fpResult.MouseWheel += BreachResultsPanel_MouseWheel;

            txtEmail.PlaceholderText = Strings.PleaseEnterEmailOrPassword;
            btnScanAgain.Text = Strings.ScanAgain;

            // Base pixel values are scaled by DpiRatio and truncated; at a ratio of 1.25, the
            // width 441 becomes 551.
            tpHideScroll.Location = new Point((int)(29 * MainWindow.DpiRatio), (int)(112 * MainWindow.DpiRatio));
            tpHideScroll.Size = new Size((int)(441 * MainWindow.DpiRatio), (int)(214 * MainWindow.DpiRatio));

            transparentTableLayoutPanel2.Location = new Point((int)(134 * MainWindow.DpiRatio), (int)(209 * MainWindow.DpiRatio));
            transparentTableLayoutPanel2.Size = new Size((int)(416 * MainWindow.DpiRatio), (int)(164 * MainWindow.DpiRatio));

            #region Main Panels ProfilesView / SingleView

            panelDarkWebProfiles1 = new PanelDarkWebProfiles();
            // Layout is suspended while properties are set, so the panel is laid out once after
            // ResumeLayout and PerformLayout instead of after each change.
            panelDarkWebProfiles1.SuspendLayout();
            panelDarkWebProfiles1.BackColor = Color.Transparent;
            panelDarkWebProfiles1.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            panelDarkWebProfiles1.Location = new Point(0, 0);
            panelDarkWebProfiles1.Margin = new Padding(0);
            panelDarkWebProfiles1.Name = "panelDarkWebProfiles1";
            panelDarkWebProfiles1.Size = new Size(900, 405);
            panelDarkWebProfiles1.TabIndex = 0;
            // Handlers are attached before the panel is added, so no click can arrive with nothing
            // listening.
            panelDarkWebProfiles1.ScanAgainClicked += PanelDarkWebProfiles1_ScanAgainClicked;
            panelDarkWebProfiles1.ProfileClicked += PanelDarkWebProfiles1_ProfileClicked;

            Controls.Add(panelDarkWebProfiles1);
            panelDarkWebProfiles1.ResumeLayout(false);
            panelDarkWebProfiles1.PerformLayout();

            // The single view hosts WPF text blocks; where WPF is missing (Mono) it cannot be
            // created, and the screen goes on without it.
            try
            {
                panelDarkWebProfileSingleView = new PanelDarkWebProfileSingleView();
                panelDarkWebProfileSingleView.SuspendLayout();
                panelDarkWebProfileSingleView.BackColor = Color.Transparent;
                panelDarkWebProfileSingleView.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                panelDarkWebProfileSingleView.Location = new Point(0, 0);
                panelDarkWebProfileSingleView.Margin = new Padding(0);
                panelDarkWebProfileSingleView.Name = "panelDarkWebProfileSingleView";
                panelDarkWebProfileSingleView.Size = new Size(900, 405);
                panelDarkWebProfileSingleView.TabIndex = 1;
                // BackClicked is attached only if construction reached this point; if the
                // constructor throws, no handler is wired.
                panelDarkWebProfileSingleView.BackClicked += PanelDarkWebProfileSingleView_BackClicked;
    
                Controls.Add(panelDarkWebProfileSingleView);
                panelDarkWebProfileSingleView.ResumeLayout(false);
                panelDarkWebProfileSingleView.PerformLayout();
            }
            catch (Exception ex)
            {
                // Only the message is logged and construction continues, so the screen runs with
                // just the profile list panel.
                Logger.Write("ScreenPwnedSearch: dark-web detail view not available", ex.Message);
            }

            // Subscribed after both panels exist; the earlier PanelVisible state is not replayed,
            // so only later changes reach PanelStateChanged.
            PanelVisibilityChanged += PanelStateChanged;

            #endregion

            // Captures the current bounds of three controls once; later moves or resizes are not
            // reflected in the guide fields.
            GuidePunch();

            // Subscriptions to Main wait for Load because Main cannot be set while the constructor
            // is still running.
            Load += ScreenPwnedSearch_Load;
        }

        private BackgroundWorker _bgSearch;
        private SearchValues _searchValues;

        private DarkWebVerifyWebPro _client;

        private BackgroundWorker _bgSearchAnimation;
        private Task _task;
        /// <summary>
        /// Holds the top five breaches by PwnCount, filled in the constructor.
        /// </summary>
        private List<Breach> _sortedBreaches;

        #region Points for Guide

        #region Guide Punch in dark_web.ct

        /// <summary>
        /// The public GuidePunch fields describe three rectangles: one for transparentPanel5, one
        /// (2Nd) for the email/password combo and one (3Rd) for the search button, each filled by
        /// GuidePunch.
        /// </summary>
        public int GuidePunchLocationX;

        public int GuidePunchLocationY;

        public int GuidePunchWidth;

        public int GuidePunchHeight;

        public int GuidePunchLocationX2Nd;

        public int GuidePunchLocationY2Nd;

        public int GuidePunchWidth2Nd;

        public int GuidePunchHeight2Nd;

        public int GuidePunchLocationX3Rd;

        public int GuidePunchLocationY3Rd;

        public int GuidePunchWidth3Rd;

        public int GuidePunchHeight3Rd;

        #endregion

        #endregion

        private int animation_worker_progress;

        #region Controls

        private IContainer components;
        private TransparentPanel pnlSearchStatus;
        public ImageButton btnSearch;
        private Label lbCheckAccount;
        private Label lbTitle;
        private ErrorProvider errorProvider;
        private BackgroundWorker ClientWorker;
        private TransparentTableLayoutPanel transparentTableLayoutPanel3;
        private Label lRecently;
        private GlacialList glRecentlyAddedBreaches;
        private TransparentTableLayoutPanel transparentTableLayoutPanel2;
        private Label lBreaches;
        private GlacialList glLargestBreaches;
        private TransparentTableLayoutPanel transparentTableLayoutPanel1;
        private TransparentPanel transparentPanel8;
        private Label lPastesText;
        private Label lPastesCount;
        private TransparentPanel transparentPanel3;
        private TransparentPanel transparentPanel2;
        private Label lPasteAccountText;
        private Label lPasteAccountCount;
        private TransparentPanel transparentPanel7;
        private TransparentPanel transparentPanel6;
        private Label lAccountText;
        private Label lAccountCount;
        private TransparentPanel transparentPanel4;
        private TransparentPanel transparentPanel1;
        private Label lWebsitesCount;
        private Label lWebsitesText;
        private PictureBox pbBottomLine;
        private TransparentPanel pnlSearchResult;
        private TransparentPanel pnlSearchProgress;
        private Label lPwnedTitleResult;
        private Label lDescription;
        private TransparentTableLayoutPanel transparentTableLayoutPanelTracking;
        private TransparentPanel transparentPanel5;
        private TransparentTextBox txtEmail;
        private ImageList imageList;
        private ImageButton btnScanAgain;
        private TransparentPanel tpScanPanelMain;
        private Label lChangingStatus;
        private Label lDarkWebScan;
        private TransparentTablePanel transparentTablePanel1;
        private BackgroundWorker AnimationWorker;
        private TransparentPanel tpScanPanel2;
        private PictureBox pbLoadingGif;
        private Label l6Place;
        private Label l5Place;
        private Label l4Place;
        private Label l3Place;
        private Label l2Place;
        private TransparentTablePanel tpHacking;
        private Label lHacking;
        private Label lProcentHacking;
        private Label lDataTitle;
        private TransparentTablePanel tpSocial;
        private Label lSocial;
        private PictureBox yellowLine8;
        private TransparentTablePanel tpCreditCard;
        private Label lCC;
        private PictureBox yellowLine7;
        private TransparentTablePanel tpMedical;
        private Label lMedical;
        private PictureBox yellowLine6;
        private TransparentTablePanel tpDriver;
        private Label lDrivers;
        private PictureBox yellowLine5;
        private TransparentTablePanel tpPhone;
        private Label lPhone;
        private PictureBox yellowLine4;
        private TransparentTablePanel tpEmail;
        private Label lEmail;
        private PictureBox yellowLine3;
        private TransparentTablePanel tpDob;
        private Label ldob;
        private PictureBox yellowLine2;
        private TransparentTablePanel tpSsn;
        private Label lssn;
        private PictureBox yellowLine1;
        private PictureBox matrixBox;
        private PictureBox progressLine;
        private TransparentPanel tpScanPanel3;
        private PictureBox pbCircleGif1;
        private TransparentTablePanel transparentTablePanel2;
        private Label panel3Label1;
        private TransparentTablePanel transparentTablePanel8;
        private Label panel3Label7;
        private PictureBox pbCircleGif7;
        private TransparentTablePanel transparentTablePanel7;
        private Label panel3Label6;
        private PictureBox pbCircleGif6;
        private TransparentTablePanel transparentTablePanel6;
        private Label panel3Label5;
        private PictureBox pbCircleGif5;
        private TransparentTablePanel transparentTablePanel5;
        private Label panel3Label4;
        private PictureBox pbCircleGif4;
        private TransparentTablePanel transparentTablePanel4;
        private Label panel3Label3;
        private PictureBox pbCircleGif3;
        private TransparentTablePanel transparentTablePanel3;
        private Label panel3Label2;
        private PictureBox pbCircleGif2;
        private Label lBigestDarkWebBreaches;
        private GlacialList glBiggestBreches;
        private PictureBox pbMatrix;
        private TransparentPanel tpScanPanel1;
        private TransparentTablePanel transparentTablePanel9;
        private Label panel1Label1;
        private Label panel1Label2;
        private Label panel1Label3;
        private Label col1Label1;
        private Label col1Label2;
        private Label col1Label3;
        private Label col2Label1;
        private Label col2Label2;
        private Label col2Label3;
        private Label col2Label4;
        private Label col3Label1;
        private Label col3Label2;
        private Label col3Label3;
        private Label col3Label4;
        private Label col3Label5;
        private Label col3Label6;
        private Label col3Label7;
        private Label col3Label8;
        private Label col3Label9;
        private Label col3Label10;
        private PictureBox pbBlinkPoint1;
        private PictureBox pbBlinkPoint3;
        private PictureBox pbBlinkPoint2;
        private PictureBox pbBlinkPoint4;
        private TransparentPanel transparentPanel9;
        private CategoryCombo cbEmailPassword;
        private GlacialList emailPasswordGlacialList;
        private TransparentPanel tpHideScroll;
        private ManagedVScrollBar sbPanel;
        private TransparentPanel tpPasswordResultImage;
        private LinkLabel lbPreviousResultsFound;
        private Label lbRecommendedAction;
        private PictureBox pbPwnedResult;
        private TransparentPanel transparentPanelFatherRecommendedAction;
        private TransparentFlowPanel transparentFlowPanelTata;
        private TransparentTableLayoutPanel transparentTableLayoutPanel4;
        private TransparentTableLayoutPanel transparentTableLayoutPanelStep1;
        private Label lbStep1;
        private Label lbStep1Description;
        private PictureBox pbStep1;
        private TransparentTableLayoutPanel transparentTableLayoutPanel5;
        private TransparentTableLayoutPanel transparentTableLayoutPanelStep2;
        private TransparentFlowPanel transparentFlowPanelStep2Cell2;
        private Label lbStep2Description;
        private LinkLabel btnLoginCredentialsVault;
        private Label lbStep2;
        private PictureBox pbStep2;
        private TransparentTableLayoutPanel transparentTableLayoutPanel6;
        private TransparentTableLayoutPanel transparentTableLayoutPanelStep3;
        private Label lbStep3Description;
        private Label lbStep3;
        private PictureBox pbStep3;
        private TransparentFlowPanelDark fpResult;

        #endregion

        /// <summary>
        /// Keeps the main window's help image in step with the visible panel: shown on the profile
        /// list and hidden on a single profile.
        /// </summary>
        private void PanelStateChanged(VisiblePanel visiblePanel)
        {
            switch (visiblePanel)
            {
                case VisiblePanel.DarkWebProfiles:
                {
                    // Marshals to the UI thread when called from another thread; if Main is null,
                    // disposed or has no handle, neither branch changes the help image.
                    if (InvokeRequired && Main != null && !Main.IsDisposed && Main.IsHandleCreated)
                    {
                        Invoke(new Action(() => { Main.transparentTableLayoutPanelHelpImage.Visible = true; }));
                    }
                    else if (Main != null && !Main.IsDisposed && Main.IsHandleCreated)
                    {
                        Main.transparentTableLayoutPanelHelpImage.Visible = true;
                    }

                    // The text reset always goes through Invoke whatever the calling thread, and
                    // any exception from clearing the box is swallowed inside the delegate.
                    Invoke(new Action(() =>
                    {
                        try
                        {
                            txtEmail.Clear();
                            txtEmail.PlaceholderText = Strings.PleaseEnterEmailOrPassword;
                        }
                        catch (Exception)
                        {
                        }
                    }));

                    break;


                }

                case VisiblePanel.DarkWebProfileSingle:
                {
                    // After the cross-thread hide this returns at once, so the direct hide below
                    // runs only on the UI thread.
                    if (InvokeRequired && Main != null && !Main.IsDisposed && Main.IsHandleCreated)
                    {
                        Invoke(new Action(() => { Main.transparentTableLayoutPanelHelpImage.Visible = false; }));
                        break;
                    }

                    if (Main != null && !Main.IsDisposed && Main.IsHandleCreated)
                    {
                        Main.transparentTableLayoutPanelHelpImage.Visible = false;
                    }

                    break;
                }
            }

         
        }


        /// <summary>
        /// Runs on Load, after the owner has had a chance to set Main; with Main still null no
        /// main-window events are hooked.
        /// </summary>
        private void ScreenPwnedSearch_Load(object sender, EventArgs e)
        {
            if (Main == null)
            {
                return;
            }

            Main.ScreenChanged += ClearTextOnScreenChange;

            Main.GuidePanelVisibilityChanged += MainWindow_GuidePanelVisibilityChanged;         
        }

    
        private void MainWindow_GuidePanelVisibilityChanged(MainWindow.GuideVisiblePanel visiblePanel)
        {
            // Guide changes for other screens are ignored, so the combo, button and text box keep
            // their state while another screen is current.
            if (Main.ScreenQueue.Current != ScreenControls.PwnedSearch)
            {
                return;
            }

            // Traced by value: GuidePanelDarkWeb gives the combo the guide event and disables
            // txtEmail; GuidePanelDarkWeb2Nd gives the button the guide event and also disables
            // txtEmail; any other value clears both flags and re-enables txtEmail.
            cbEmailPassword.GuideEventHandled = (visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDarkWeb);

            btnSearch.GuideEventHandled = (visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDarkWeb2Nd);

            txtEmail.Enabled = (visiblePanel != MainWindow.GuideVisiblePanel.GuidePanelDarkWeb);
            if (visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDarkWeb2Nd)
            {
                txtEmail.Enabled = (visiblePanel != MainWindow.GuideVisiblePanel.GuidePanelDarkWeb2Nd);
            }
        }

        /// <summary>
        /// Copies location and size, in this control's own coordinates, of the three controls the
        /// guide highlights into the public fields for the main window to read.
        /// </summary>
        private void GuidePunch()
        {
            GuidePunchLocationX = transparentPanel5.Location.X;

            GuidePunchLocationY = transparentPanel5.Location.Y;

            GuidePunchWidth = transparentPanel5.Width;

            GuidePunchHeight = transparentPanel5.Height;

            GuidePunchLocationX2Nd = cbEmailPassword.Location.X;

            GuidePunchLocationY2Nd = cbEmailPassword.Location.Y;

            GuidePunchWidth2Nd = cbEmailPassword.Width;

            GuidePunchHeight2Nd = cbEmailPassword.Height;

            GuidePunchLocationX3Rd = btnSearch.Location.X;

            GuidePunchLocationY3Rd = btnSearch.Location.Y;

            GuidePunchWidth3Rd = btnSearch.Width;

            GuidePunchHeight3Rd = btnSearch.Height;
        }
        /// <summary>
        /// Clears the input only when leaving this screen; moving between two other screens or
        /// re-entering this one leaves the text alone.
        /// </summary>
        private void ClearTextOnScreenChange(object sender, ScreenChangeEventArgs args)
        {
            if (args.OldScreen == ScreenControls.PwnedSearch && args.NewScreen != ScreenControls.PwnedSearch)
            {
                txtEmail.Clear();
            }
        }

        private void BreachResultsPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // AutoScrollPosition.Y is zero or negative as the panel scrolls down, so Math.Abs
            // turns -120 into the scroll bar value 120.
            sbPanel.Value = Math.Abs(fpResult.AutoScrollPosition.Y);
        }
    }
}
