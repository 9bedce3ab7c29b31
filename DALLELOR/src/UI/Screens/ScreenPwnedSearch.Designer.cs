using DALLELOR.UI.ListView;

namespace DALLELOR.UI.Screens
{
    partial class ScreenPwnedSearch
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlSearchStatus = new TransparentPanel();
            lbTitle = new System.Windows.Forms.Label();
            lbCheckAccount = new System.Windows.Forms.Label();
            cbEmailPassword = new CategoryCombo();
            emailPasswordGlacialList = new GlacialList();
            transparentPanel5 = new TransparentPanel();
            txtEmail = new TransparentTextBox();
            btnSearch = new ImageButton();
            transparentPanel9 = new TransparentPanel();
            transparentTableLayoutPanel1 = new TransparentTableLayoutPanel();
            transparentPanel1 = new TransparentPanel();
            lWebsitesText = new System.Windows.Forms.Label();
            lWebsitesCount = new System.Windows.Forms.Label();
            transparentPanel3 = new TransparentPanel();
            transparentPanel4 = new TransparentPanel();
            lAccountText = new System.Windows.Forms.Label();
            lAccountCount = new System.Windows.Forms.Label();
            transparentPanel6 = new TransparentPanel();
            transparentPanel2 = new TransparentPanel();
            lPasteAccountText = new System.Windows.Forms.Label();
            lPasteAccountCount = new System.Windows.Forms.Label();
            transparentPanel7 = new TransparentPanel();
            transparentPanel8 = new TransparentPanel();
            lPastesText = new System.Windows.Forms.Label();
            lPastesCount = new System.Windows.Forms.Label();
            pbBottomLine = new System.Windows.Forms.PictureBox();
            transparentTableLayoutPanel2 = new TransparentTableLayoutPanel();
            lBreaches = new System.Windows.Forms.Label();
            glLargestBreaches = new GlacialList();
            transparentTableLayoutPanel3 = new TransparentTableLayoutPanel();
            lRecently = new System.Windows.Forms.Label();
            glRecentlyAddedBreaches = new GlacialList();
            pnlSearchProgress = new TransparentPanel();
            tpScanPanelMain = new TransparentPanel();
            transparentTablePanel1 = new TransparentTablePanel();
            lDarkWebScan = new System.Windows.Forms.Label();
            lChangingStatus = new System.Windows.Forms.Label();
            progressLine = new System.Windows.Forms.PictureBox();
            pbLoadingGif = new System.Windows.Forms.PictureBox();
            tpScanPanel1 = new TransparentPanel();
            transparentTablePanel9 = new TransparentTablePanel();
            panel1Label1 = new System.Windows.Forms.Label();
            panel1Label2 = new System.Windows.Forms.Label();
            panel1Label3 = new System.Windows.Forms.Label();
            col1Label1 = new System.Windows.Forms.Label();
            col1Label2 = new System.Windows.Forms.Label();
            col1Label3 = new System.Windows.Forms.Label();
            col2Label1 = new System.Windows.Forms.Label();
            col2Label2 = new System.Windows.Forms.Label();
            col2Label3 = new System.Windows.Forms.Label();
            col2Label4 = new System.Windows.Forms.Label();
            col3Label1 = new System.Windows.Forms.Label();
            col3Label2 = new System.Windows.Forms.Label();
            col3Label3 = new System.Windows.Forms.Label();
            col3Label4 = new System.Windows.Forms.Label();
            col3Label5 = new System.Windows.Forms.Label();
            col3Label6 = new System.Windows.Forms.Label();
            col3Label7 = new System.Windows.Forms.Label();
            col3Label8 = new System.Windows.Forms.Label();
            col3Label9 = new System.Windows.Forms.Label();
            col3Label10 = new System.Windows.Forms.Label();
            pbBlinkPoint1 = new System.Windows.Forms.PictureBox();
            pbBlinkPoint2 = new System.Windows.Forms.PictureBox();
            pbBlinkPoint3 = new System.Windows.Forms.PictureBox();
            pbBlinkPoint4 = new System.Windows.Forms.PictureBox();
            tpScanPanel2 = new TransparentPanel();
            tpSsn = new TransparentTablePanel();
            lssn = new System.Windows.Forms.Label();
            yellowLine1 = new System.Windows.Forms.PictureBox();
            tpDob = new TransparentTablePanel();
            ldob = new System.Windows.Forms.Label();
            yellowLine2 = new System.Windows.Forms.PictureBox();
            tpEmail = new TransparentTablePanel();
            lEmail = new System.Windows.Forms.Label();
            yellowLine3 = new System.Windows.Forms.PictureBox();
            tpPhone = new TransparentTablePanel();
            lPhone = new System.Windows.Forms.Label();
            yellowLine4 = new System.Windows.Forms.PictureBox();
            tpDriver = new TransparentTablePanel();
            lDrivers = new System.Windows.Forms.Label();
            yellowLine5 = new System.Windows.Forms.PictureBox();
            tpMedical = new TransparentTablePanel();
            lMedical = new System.Windows.Forms.Label();
            yellowLine6 = new System.Windows.Forms.PictureBox();
            tpCreditCard = new TransparentTablePanel();
            lCC = new System.Windows.Forms.Label();
            yellowLine7 = new System.Windows.Forms.PictureBox();
            tpSocial = new TransparentTablePanel();
            lSocial = new System.Windows.Forms.Label();
            yellowLine8 = new System.Windows.Forms.PictureBox();
            matrixBox = new System.Windows.Forms.PictureBox();
            lDataTitle = new System.Windows.Forms.Label();
            tpHacking = new TransparentTablePanel();
            lProcentHacking = new System.Windows.Forms.Label();
            lHacking = new System.Windows.Forms.Label();
            l2Place = new System.Windows.Forms.Label();
            l3Place = new System.Windows.Forms.Label();
            l4Place = new System.Windows.Forms.Label();
            l5Place = new System.Windows.Forms.Label();
            l6Place = new System.Windows.Forms.Label();
            tpScanPanel3 = new TransparentPanel();
            transparentTablePanel2 = new TransparentTablePanel();
            pbCircleGif1 = new System.Windows.Forms.PictureBox();
            panel3Label1 = new System.Windows.Forms.Label();
            transparentTablePanel3 = new TransparentTablePanel();
            pbCircleGif2 = new System.Windows.Forms.PictureBox();
            panel3Label2 = new System.Windows.Forms.Label();
            transparentTablePanel4 = new TransparentTablePanel();
            pbCircleGif3 = new System.Windows.Forms.PictureBox();
            panel3Label3 = new System.Windows.Forms.Label();
            transparentTablePanel5 = new TransparentTablePanel();
            pbCircleGif4 = new System.Windows.Forms.PictureBox();
            panel3Label4 = new System.Windows.Forms.Label();
            transparentTablePanel6 = new TransparentTablePanel();
            pbCircleGif5 = new System.Windows.Forms.PictureBox();
            panel3Label5 = new System.Windows.Forms.Label();
            transparentTablePanel7 = new TransparentTablePanel();
            pbCircleGif6 = new System.Windows.Forms.PictureBox();
            panel3Label6 = new System.Windows.Forms.Label();
            transparentTablePanel8 = new TransparentTablePanel();
            pbCircleGif7 = new System.Windows.Forms.PictureBox();
            panel3Label7 = new System.Windows.Forms.Label();
            lBigestDarkWebBreaches = new System.Windows.Forms.Label();
            glBiggestBreches = new GlacialList();
            pbMatrix = new System.Windows.Forms.PictureBox();
            pnlSearchResult = new TransparentPanel();
            transparentTableLayoutPanelTracking = new TransparentTableLayoutPanel();
            lPwnedTitleResult = new System.Windows.Forms.Label();
            lDescription = new System.Windows.Forms.Label();
            tpPasswordResultImage = new TransparentPanel();
            pbPwnedResult = new System.Windows.Forms.PictureBox();
            lbPreviousResultsFound = new System.Windows.Forms.LinkLabel();
            tpHideScroll = new TransparentPanel();
            fpResult = new TransparentFlowPanelDark();
            sbPanel = new ManagedVScrollBar();
            transparentPanelFatherRecommendedAction = new TransparentPanel();
            lbRecommendedAction = new System.Windows.Forms.Label();
            transparentFlowPanelTata = new TransparentFlowPanel();
            transparentTableLayoutPanel4 = new TransparentTableLayoutPanel();
            transparentTableLayoutPanelStep1 = new TransparentTableLayoutPanel();
            pbStep1 = new System.Windows.Forms.PictureBox();
            lbStep1 = new System.Windows.Forms.Label();
            lbStep1Description = new System.Windows.Forms.Label();
            transparentTableLayoutPanel5 = new TransparentTableLayoutPanel();
            transparentTableLayoutPanelStep2 = new TransparentTableLayoutPanel();
            pbStep2 = new System.Windows.Forms.PictureBox();
            lbStep2 = new System.Windows.Forms.Label();
            transparentFlowPanelStep2Cell2 = new TransparentFlowPanel();
            lbStep2Description = new System.Windows.Forms.Label();
            btnLoginCredentialsVault = new System.Windows.Forms.LinkLabel();
            transparentTableLayoutPanel6 = new TransparentTableLayoutPanel();
            transparentTableLayoutPanelStep3 = new TransparentTableLayoutPanel();
            pbStep3 = new System.Windows.Forms.PictureBox();
            lbStep3 = new System.Windows.Forms.Label();
            lbStep3Description = new System.Windows.Forms.Label();
            btnScanAgain = new ImageButton();
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            imageList = new System.Windows.Forms.ImageList(components);
            ClientWorker = new System.ComponentModel.BackgroundWorker();
            AnimationWorker = new System.ComponentModel.BackgroundWorker();
            pnlSearchStatus.SuspendLayout();
            transparentPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnSearch).BeginInit();
            transparentPanel9.SuspendLayout();
            transparentTableLayoutPanel1.SuspendLayout();
            transparentPanel1.SuspendLayout();
            transparentPanel3.SuspendLayout();
            transparentPanel4.SuspendLayout();
            transparentPanel6.SuspendLayout();
            transparentPanel2.SuspendLayout();
            transparentPanel7.SuspendLayout();
            transparentPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbBottomLine).BeginInit();
            transparentTableLayoutPanel2.SuspendLayout();
            transparentTableLayoutPanel3.SuspendLayout();
            pnlSearchProgress.SuspendLayout();
            tpScanPanelMain.SuspendLayout();
            transparentTablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)progressLine).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbLoadingGif).BeginInit();
            tpScanPanel1.SuspendLayout();
            transparentTablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint4).BeginInit();
            tpScanPanel2.SuspendLayout();
            tpSsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine1).BeginInit();
            tpDob.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine2).BeginInit();
            tpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine3).BeginInit();
            tpPhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine4).BeginInit();
            tpDriver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine5).BeginInit();
            tpMedical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine6).BeginInit();
            tpCreditCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine7).BeginInit();
            tpSocial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)yellowLine8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)matrixBox).BeginInit();
            tpHacking.SuspendLayout();
            tpScanPanel3.SuspendLayout();
            transparentTablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif1).BeginInit();
            transparentTablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif2).BeginInit();
            transparentTablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif3).BeginInit();
            transparentTablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif4).BeginInit();
            transparentTablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif5).BeginInit();
            transparentTablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif6).BeginInit();
            transparentTablePanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbMatrix).BeginInit();
            pnlSearchResult.SuspendLayout();
            transparentTableLayoutPanelTracking.SuspendLayout();
            tpPasswordResultImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbPwnedResult).BeginInit();
            tpHideScroll.SuspendLayout();
            fpResult.SuspendLayout();
            transparentPanelFatherRecommendedAction.SuspendLayout();
            transparentFlowPanelTata.SuspendLayout();
            transparentTableLayoutPanel4.SuspendLayout();
            transparentTableLayoutPanelStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbStep1).BeginInit();
            transparentTableLayoutPanel5.SuspendLayout();
            transparentTableLayoutPanelStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbStep2).BeginInit();
            transparentFlowPanelStep2Cell2.SuspendLayout();
            transparentTableLayoutPanel6.SuspendLayout();
            transparentTableLayoutPanelStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbStep3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnScanAgain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // pnlSearchStatus
            pnlSearchStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlSearchStatus.Location = new System.Drawing.Point(0, 0);
            pnlSearchStatus.Size = new System.Drawing.Size(900, 405);
            pnlSearchStatus.Controls.Add(lbTitle);
            pnlSearchStatus.Controls.Add(lbCheckAccount);
            pnlSearchStatus.Controls.Add(cbEmailPassword);
            pnlSearchStatus.Controls.Add(emailPasswordGlacialList);
            pnlSearchStatus.Controls.Add(transparentPanel5);
            pnlSearchStatus.Controls.Add(btnSearch);
            pnlSearchStatus.Controls.Add(transparentPanel9);
            pnlSearchStatus.Controls.Add(pbBottomLine);
            pnlSearchStatus.Controls.Add(transparentTableLayoutPanel2);
            pnlSearchStatus.Controls.Add(transparentTableLayoutPanel3);
            pnlSearchStatus.Name = "pnlSearchStatus";
            // lbTitle
            lbTitle.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbTitle.Location = new System.Drawing.Point(0, 12);
            lbTitle.Size = new System.Drawing.Size(900, 30);
            lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbTitle.Name = "lbTitle";
            // lbCheckAccount
            lbCheckAccount.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbCheckAccount.Location = new System.Drawing.Point(0, 44);
            lbCheckAccount.Size = new System.Drawing.Size(900, 44);
            lbCheckAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbCheckAccount.Name = "lbCheckAccount";
            // cbEmailPassword
            cbEmailPassword.BackColor = System.Drawing.Color.FromArgb(68, 74, 77);
            cbEmailPassword.ForeColor = System.Drawing.Color.White;
            cbEmailPassword.GuideEventHandled = false;
            cbEmailPassword.Location = new System.Drawing.Point(134, 92);
            cbEmailPassword.Margin = new System.Windows.Forms.Padding(0);
            cbEmailPassword.Size = new System.Drawing.Size(130, 30);
            cbEmailPassword.Name = "cbEmailPassword";
            // emailPasswordGlacialList
            emailPasswordGlacialList.ControlStyle = GLControlStyles.SuperFlat;
            emailPasswordGlacialList.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            emailPasswordGlacialList.GridLineStyle = GLGridLineStyles.gridNone;
            emailPasswordGlacialList.HeaderHeight = 0;
            emailPasswordGlacialList.HeaderVisible = false;
            emailPasswordGlacialList.HotItemTracking = true;
            emailPasswordGlacialList.ItemHeight = 24;
            emailPasswordGlacialList.Location = new System.Drawing.Point(134, 121);
            emailPasswordGlacialList.Size = new System.Drawing.Size(130, 50);
            emailPasswordGlacialList.Visible = false;
            var emailPasswordGlacialListColumn1 = new GLColumn();
            emailPasswordGlacialListColumn1.Name = "Column1";
            emailPasswordGlacialListColumn1.Width = 106;
            emailPasswordGlacialList.Columns.AddRange(new GLColumn[] { emailPasswordGlacialListColumn1 });
            emailPasswordGlacialList.Name = "emailPasswordGlacialList";
            emailPasswordGlacialList.Click += emailPasswordGlacialList_Click;
            emailPasswordGlacialList.HoverEvent += emailPasswordGlacialList_HoverEvent;
            emailPasswordGlacialList.Leave += emailPasswordGlacialList_Leave;
            // transparentPanel5
            transparentPanel5.Location = new System.Drawing.Point(272, 92);
            transparentPanel5.Size = new System.Drawing.Size(336, 30);
            transparentPanel5.Controls.Add(txtEmail);
            transparentPanel5.Name = "transparentPanel5";
            // txtEmail
            txtEmail.BackColor = System.Drawing.Color.FromArgb(68, 74, 77);
            txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            txtEmail.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtEmail.Multiline = false;
            txtEmail.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            txtEmail.Size = new System.Drawing.Size(336, 30);
            txtEmail.Name = "txtEmail";
            txtEmail.KeyDown += SupressEnter;
            txtEmail.TextChanged += txtEmail_TextChanged;
            // btnSearch
            btnSearch.Image = Properties.Resources.btn_main_color1_normal;
            btnSearch.ImageNormal = Properties.Resources.btn_main_color1_normal;
            btnSearch.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            btnSearch.ImageTracking = Properties.Resources.btn_main_color1_hover;
            btnSearch.Location = new System.Drawing.Point(616, 92);
            btnSearch.Size = new System.Drawing.Size(150, 30);
            btnSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnSearch.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnSearch.TextColor = System.Drawing.Color.White;
            btnSearch.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSearch.Name = "btnSearch";
            btnSearch.Click += OnSearch;
            // transparentPanel9
            transparentPanel9.Location = new System.Drawing.Point(29, 136);
            transparentPanel9.Size = new System.Drawing.Size(842, 60);
            transparentPanel9.Controls.Add(transparentTableLayoutPanel1);
            transparentPanel9.Name = "transparentPanel9";
            // transparentTableLayoutPanel1
            transparentTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentTableLayoutPanel1.ColumnCount = 7;
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            transparentTableLayoutPanel1.RowCount = 1;
            transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel1.Controls.Add(transparentPanel1, 0, 0);
            transparentTableLayoutPanel1.Controls.Add(transparentPanel3, 1, 0);
            transparentTableLayoutPanel1.Controls.Add(transparentPanel4, 2, 0);
            transparentTableLayoutPanel1.Controls.Add(transparentPanel6, 3, 0);
            transparentTableLayoutPanel1.Controls.Add(transparentPanel2, 4, 0);
            transparentTableLayoutPanel1.Controls.Add(transparentPanel7, 5, 0);
            transparentTableLayoutPanel1.Controls.Add(transparentPanel8, 6, 0);
            transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            // transparentPanel1
            transparentPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentPanel1.Margin = new System.Windows.Forms.Padding(0);
            transparentPanel1.Controls.Add(lWebsitesText);
            transparentPanel1.Controls.Add(lWebsitesCount);
            transparentPanel1.Name = "transparentPanel1";
            // lWebsitesText
            lWebsitesText.Dock = System.Windows.Forms.DockStyle.Fill;
            lWebsitesText.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lWebsitesText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lWebsitesText.Name = "lWebsitesText";
            // lWebsitesCount
            lWebsitesCount.Dock = System.Windows.Forms.DockStyle.Top;
            lWebsitesCount.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lWebsitesCount.Size = new System.Drawing.Size(210, 30);
            lWebsitesCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lWebsitesCount.Name = "lWebsitesCount";
            // transparentPanel3
            transparentPanel3.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            transparentPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentPanel3.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            transparentPanel3.Name = "transparentPanel3";
            // transparentPanel4
            transparentPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentPanel4.Margin = new System.Windows.Forms.Padding(0);
            transparentPanel4.Controls.Add(lAccountText);
            transparentPanel4.Controls.Add(lAccountCount);
            transparentPanel4.Name = "transparentPanel4";
            // lAccountText
            lAccountText.Dock = System.Windows.Forms.DockStyle.Fill;
            lAccountText.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lAccountText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lAccountText.Name = "lAccountText";
            // lAccountCount
            lAccountCount.Dock = System.Windows.Forms.DockStyle.Top;
            lAccountCount.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lAccountCount.Size = new System.Drawing.Size(210, 30);
            lAccountCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lAccountCount.Name = "lAccountCount";
            // transparentPanel6
            transparentPanel6.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            transparentPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentPanel6.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            transparentPanel6.Name = "transparentPanel6";
            // transparentPanel2
            transparentPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentPanel2.Margin = new System.Windows.Forms.Padding(0);
            transparentPanel2.Controls.Add(lPasteAccountText);
            transparentPanel2.Controls.Add(lPasteAccountCount);
            transparentPanel2.Name = "transparentPanel2";
            // lPasteAccountText
            lPasteAccountText.Dock = System.Windows.Forms.DockStyle.Fill;
            lPasteAccountText.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lPasteAccountText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lPasteAccountText.Name = "lPasteAccountText";
            // lPasteAccountCount
            lPasteAccountCount.Dock = System.Windows.Forms.DockStyle.Top;
            lPasteAccountCount.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lPasteAccountCount.Size = new System.Drawing.Size(210, 30);
            lPasteAccountCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lPasteAccountCount.Name = "lPasteAccountCount";
            // transparentPanel7
            transparentPanel7.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            transparentPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentPanel7.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            transparentPanel7.Name = "transparentPanel7";
            // transparentPanel8
            transparentPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentPanel8.Margin = new System.Windows.Forms.Padding(0);
            transparentPanel8.Controls.Add(lPastesText);
            transparentPanel8.Controls.Add(lPastesCount);
            transparentPanel8.Name = "transparentPanel8";
            // lPastesText
            lPastesText.Dock = System.Windows.Forms.DockStyle.Fill;
            lPastesText.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lPastesText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lPastesText.Name = "lPastesText";
            // lPastesCount
            lPastesCount.Dock = System.Windows.Forms.DockStyle.Top;
            lPastesCount.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lPastesCount.Size = new System.Drawing.Size(210, 30);
            lPastesCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lPastesCount.Name = "lPastesCount";
            // pbBottomLine
            pbBottomLine.Image = Properties.Resources.line;
            pbBottomLine.Location = new System.Drawing.Point(134, 203);
            pbBottomLine.Size = new System.Drawing.Size(632, 1);
            pbBottomLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbBottomLine.Name = "pbBottomLine";
            // transparentTableLayoutPanel2
            transparentTableLayoutPanel2.Location = new System.Drawing.Point(134, 209);
            transparentTableLayoutPanel2.Size = new System.Drawing.Size(416, 164);
            transparentTableLayoutPanel2.ColumnCount = 1;
            transparentTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel2.RowCount = 2;
            transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel2.Controls.Add(lBreaches, 0, 0);
            transparentTableLayoutPanel2.Controls.Add(glLargestBreaches, 0, 1);
            transparentTableLayoutPanel2.Name = "transparentTableLayoutPanel2";
            // lBreaches
            lBreaches.Dock = System.Windows.Forms.DockStyle.Fill;
            lBreaches.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lBreaches.Margin = new System.Windows.Forms.Padding(0);
            lBreaches.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lBreaches.Name = "lBreaches";
            // glLargestBreaches
            glLargestBreaches.ControlStyle = GLControlStyles.SuperFlat;
            glLargestBreaches.Dock = System.Windows.Forms.DockStyle.Fill;
            glLargestBreaches.GridLineStyle = GLGridLineStyles.gridNone;
            glLargestBreaches.HeaderHeight = 0;
            glLargestBreaches.HeaderVisible = false;
            glLargestBreaches.ImageList = imageList;
            glLargestBreaches.ItemHeight = 26;
            glLargestBreaches.Margin = new System.Windows.Forms.Padding(0);
            glLargestBreaches.Selectable = false;
            var glLargestBreachesColumn1 = new GLColumn();
            glLargestBreachesColumn1.Name = "Column1";
            glLargestBreachesColumn1.Width = 24;
            var glLargestBreachesColumn2 = new GLColumn();
            glLargestBreachesColumn2.Name = "Column2";
            glLargestBreachesColumn2.Width = 386;
            glLargestBreaches.Columns.AddRange(new GLColumn[] { glLargestBreachesColumn1, glLargestBreachesColumn2 });
            glLargestBreaches.Name = "glLargestBreaches";
            // transparentTableLayoutPanel3
            transparentTableLayoutPanel3.Location = new System.Drawing.Point(550, 209);
            transparentTableLayoutPanel3.Size = new System.Drawing.Size(216, 164);
            transparentTableLayoutPanel3.ColumnCount = 1;
            transparentTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel3.RowCount = 2;
            transparentTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel3.Controls.Add(lRecently, 0, 0);
            transparentTableLayoutPanel3.Controls.Add(glRecentlyAddedBreaches, 0, 1);
            transparentTableLayoutPanel3.Name = "transparentTableLayoutPanel3";
            // lRecently
            lRecently.Dock = System.Windows.Forms.DockStyle.Fill;
            lRecently.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lRecently.Margin = new System.Windows.Forms.Padding(0);
            lRecently.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lRecently.Name = "lRecently";
            // glRecentlyAddedBreaches
            glRecentlyAddedBreaches.ControlStyle = GLControlStyles.SuperFlat;
            glRecentlyAddedBreaches.Dock = System.Windows.Forms.DockStyle.Fill;
            glRecentlyAddedBreaches.GridLineStyle = GLGridLineStyles.gridNone;
            glRecentlyAddedBreaches.HeaderHeight = 0;
            glRecentlyAddedBreaches.HeaderVisible = false;
            glRecentlyAddedBreaches.ImageList = imageList;
            glRecentlyAddedBreaches.ItemHeight = 26;
            glRecentlyAddedBreaches.Margin = new System.Windows.Forms.Padding(0);
            glRecentlyAddedBreaches.Selectable = false;
            var glRecentlyAddedBreachesColumn1 = new GLColumn();
            glRecentlyAddedBreachesColumn1.Name = "Column1";
            glRecentlyAddedBreachesColumn1.Width = 24;
            var glRecentlyAddedBreachesColumn2 = new GLColumn();
            glRecentlyAddedBreachesColumn2.Name = "Column2";
            glRecentlyAddedBreachesColumn2.Width = 186;
            glRecentlyAddedBreaches.Columns.AddRange(new GLColumn[] { glRecentlyAddedBreachesColumn1, glRecentlyAddedBreachesColumn2 });
            glRecentlyAddedBreaches.Name = "glRecentlyAddedBreaches";
            // pnlSearchProgress
            pnlSearchProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlSearchProgress.Location = new System.Drawing.Point(0, 0);
            pnlSearchProgress.Size = new System.Drawing.Size(900, 405);
            pnlSearchProgress.Controls.Add(tpScanPanelMain);
            pnlSearchProgress.Name = "pnlSearchProgress";
            // tpScanPanelMain
            tpScanPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tpScanPanelMain.Size = new System.Drawing.Size(900, 405);
            tpScanPanelMain.Controls.Add(transparentTablePanel1);
            tpScanPanelMain.Controls.Add(progressLine);
            tpScanPanelMain.Controls.Add(pbLoadingGif);
            tpScanPanelMain.Controls.Add(tpScanPanel1);
            tpScanPanelMain.Controls.Add(tpScanPanel2);
            tpScanPanelMain.Controls.Add(tpScanPanel3);
            tpScanPanelMain.Name = "tpScanPanelMain";
            // transparentTablePanel1
            transparentTablePanel1.Location = new System.Drawing.Point(0, 8);
            transparentTablePanel1.Size = new System.Drawing.Size(900, 56);
            transparentTablePanel1.ColumnCount = 1;
            transparentTablePanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel1.RowCount = 2;
            transparentTablePanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            transparentTablePanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            transparentTablePanel1.Controls.Add(lDarkWebScan, 0, 0);
            transparentTablePanel1.Controls.Add(lChangingStatus, 0, 1);
            transparentTablePanel1.Name = "transparentTablePanel1";
            // lDarkWebScan
            lDarkWebScan.Dock = System.Windows.Forms.DockStyle.Fill;
            lDarkWebScan.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lDarkWebScan.Margin = new System.Windows.Forms.Padding(0);
            lDarkWebScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lDarkWebScan.Name = "lDarkWebScan";
            // lChangingStatus
            lChangingStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lChangingStatus.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lChangingStatus.Margin = new System.Windows.Forms.Padding(0);
            lChangingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lChangingStatus.Name = "lChangingStatus";
            // progressLine
            progressLine.Image = Properties.Resources.bar_0;
            progressLine.Location = new System.Drawing.Point(300, 68);
            progressLine.Size = new System.Drawing.Size(300, 10);
            progressLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            progressLine.Name = "progressLine";
            // pbLoadingGif
            pbLoadingGif.Image = Properties.Resources.progress_gif;
            pbLoadingGif.Location = new System.Drawing.Point(0, 0);
            pbLoadingGif.Size = new System.Drawing.Size(24, 24);
            pbLoadingGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbLoadingGif.Visible = false;
            pbLoadingGif.Name = "pbLoadingGif";
            // tpScanPanel1
            tpScanPanel1.Location = new System.Drawing.Point(0, 84);
            tpScanPanel1.Size = new System.Drawing.Size(900, 310);
            tpScanPanel1.Visible = false;
            tpScanPanel1.Controls.Add(transparentTablePanel9);
            tpScanPanel1.Controls.Add(pbBlinkPoint1);
            tpScanPanel1.Controls.Add(pbBlinkPoint2);
            tpScanPanel1.Controls.Add(pbBlinkPoint3);
            tpScanPanel1.Controls.Add(pbBlinkPoint4);
            tpScanPanel1.Name = "tpScanPanel1";
            // transparentTablePanel9
            transparentTablePanel9.Location = new System.Drawing.Point(60, 0);
            transparentTablePanel9.Size = new System.Drawing.Size(780, 308);
            transparentTablePanel9.ColumnCount = 3;
            transparentTablePanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            transparentTablePanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            transparentTablePanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            transparentTablePanel9.RowCount = 11;
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            transparentTablePanel9.Controls.Add(panel1Label1, 0, 0);
            transparentTablePanel9.Controls.Add(panel1Label2, 1, 0);
            transparentTablePanel9.Controls.Add(panel1Label3, 2, 0);
            transparentTablePanel9.Controls.Add(col1Label1, 0, 1);
            transparentTablePanel9.Controls.Add(col1Label2, 0, 2);
            transparentTablePanel9.Controls.Add(col1Label3, 0, 3);
            transparentTablePanel9.Controls.Add(col2Label1, 1, 1);
            transparentTablePanel9.Controls.Add(col2Label2, 1, 2);
            transparentTablePanel9.Controls.Add(col2Label3, 1, 3);
            transparentTablePanel9.Controls.Add(col2Label4, 1, 4);
            transparentTablePanel9.Controls.Add(col3Label1, 2, 1);
            transparentTablePanel9.Controls.Add(col3Label2, 2, 2);
            transparentTablePanel9.Controls.Add(col3Label3, 2, 3);
            transparentTablePanel9.Controls.Add(col3Label4, 2, 4);
            transparentTablePanel9.Controls.Add(col3Label5, 2, 5);
            transparentTablePanel9.Controls.Add(col3Label6, 2, 6);
            transparentTablePanel9.Controls.Add(col3Label7, 2, 7);
            transparentTablePanel9.Controls.Add(col3Label8, 2, 8);
            transparentTablePanel9.Controls.Add(col3Label9, 2, 9);
            transparentTablePanel9.Controls.Add(col3Label10, 2, 10);
            transparentTablePanel9.Name = "transparentTablePanel9";
            // panel1Label1
            panel1Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1Label1.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            panel1Label1.Margin = new System.Windows.Forms.Padding(0);
            panel1Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel1Label1.Name = "panel1Label1";
            // panel1Label2
            panel1Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1Label2.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            panel1Label2.Margin = new System.Windows.Forms.Padding(0);
            panel1Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel1Label2.Name = "panel1Label2";
            // panel1Label3
            panel1Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1Label3.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            panel1Label3.Margin = new System.Windows.Forms.Padding(0);
            panel1Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel1Label3.Name = "panel1Label3";
            // col1Label1
            col1Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            col1Label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col1Label1.Margin = new System.Windows.Forms.Padding(0);
            col1Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col1Label1.Name = "col1Label1";
            // col1Label2
            col1Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            col1Label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col1Label2.Margin = new System.Windows.Forms.Padding(0);
            col1Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col1Label2.Name = "col1Label2";
            // col1Label3
            col1Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            col1Label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col1Label3.Margin = new System.Windows.Forms.Padding(0);
            col1Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col1Label3.Name = "col1Label3";
            // col2Label1
            col2Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            col2Label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col2Label1.Margin = new System.Windows.Forms.Padding(0);
            col2Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col2Label1.Name = "col2Label1";
            // col2Label2
            col2Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            col2Label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col2Label2.Margin = new System.Windows.Forms.Padding(0);
            col2Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col2Label2.Name = "col2Label2";
            // col2Label3
            col2Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            col2Label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col2Label3.Margin = new System.Windows.Forms.Padding(0);
            col2Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col2Label3.Name = "col2Label3";
            // col2Label4
            col2Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            col2Label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col2Label4.Margin = new System.Windows.Forms.Padding(0);
            col2Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col2Label4.Name = "col2Label4";
            // col3Label1
            col3Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label1.Margin = new System.Windows.Forms.Padding(0);
            col3Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label1.Name = "col3Label1";
            // col3Label2
            col3Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label2.Margin = new System.Windows.Forms.Padding(0);
            col3Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label2.Name = "col3Label2";
            // col3Label3
            col3Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label3.Margin = new System.Windows.Forms.Padding(0);
            col3Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label3.Name = "col3Label3";
            // col3Label4
            col3Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label4.Margin = new System.Windows.Forms.Padding(0);
            col3Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label4.Name = "col3Label4";
            // col3Label5
            col3Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label5.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label5.Margin = new System.Windows.Forms.Padding(0);
            col3Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label5.Name = "col3Label5";
            // col3Label6
            col3Label6.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label6.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label6.Margin = new System.Windows.Forms.Padding(0);
            col3Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label6.Name = "col3Label6";
            // col3Label7
            col3Label7.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label7.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label7.Margin = new System.Windows.Forms.Padding(0);
            col3Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label7.Name = "col3Label7";
            // col3Label8
            col3Label8.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label8.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label8.Margin = new System.Windows.Forms.Padding(0);
            col3Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label8.Name = "col3Label8";
            // col3Label9
            col3Label9.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label9.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label9.Margin = new System.Windows.Forms.Padding(0);
            col3Label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label9.Name = "col3Label9";
            // col3Label10
            col3Label10.Dock = System.Windows.Forms.DockStyle.Fill;
            col3Label10.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            col3Label10.Margin = new System.Windows.Forms.Padding(0);
            col3Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            col3Label10.Name = "col3Label10";
            // pbBlinkPoint1
            pbBlinkPoint1.Image = Properties.Resources.dot_darkweb;
            pbBlinkPoint1.Location = new System.Drawing.Point(700, 60);
            pbBlinkPoint1.Size = new System.Drawing.Size(8, 8);
            pbBlinkPoint1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbBlinkPoint1.Visible = false;
            pbBlinkPoint1.Name = "pbBlinkPoint1";
            // pbBlinkPoint2
            pbBlinkPoint2.Image = Properties.Resources.dot_darkweb;
            pbBlinkPoint2.Location = new System.Drawing.Point(560, 120);
            pbBlinkPoint2.Size = new System.Drawing.Size(8, 8);
            pbBlinkPoint2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbBlinkPoint2.Visible = false;
            pbBlinkPoint2.Name = "pbBlinkPoint2";
            // pbBlinkPoint3
            pbBlinkPoint3.Image = Properties.Resources.dot_darkweb;
            pbBlinkPoint3.Location = new System.Drawing.Point(640, 200);
            pbBlinkPoint3.Size = new System.Drawing.Size(8, 8);
            pbBlinkPoint3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbBlinkPoint3.Visible = false;
            pbBlinkPoint3.Name = "pbBlinkPoint3";
            // pbBlinkPoint4
            pbBlinkPoint4.Image = Properties.Resources.dot_darkweb;
            pbBlinkPoint4.Location = new System.Drawing.Point(760, 250);
            pbBlinkPoint4.Size = new System.Drawing.Size(8, 8);
            pbBlinkPoint4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbBlinkPoint4.Visible = false;
            pbBlinkPoint4.Name = "pbBlinkPoint4";
            // tpScanPanel2
            tpScanPanel2.Location = new System.Drawing.Point(0, 84);
            tpScanPanel2.Size = new System.Drawing.Size(900, 310);
            tpScanPanel2.Visible = false;
            tpScanPanel2.Controls.Add(tpSsn);
            tpScanPanel2.Controls.Add(tpDob);
            tpScanPanel2.Controls.Add(tpEmail);
            tpScanPanel2.Controls.Add(tpPhone);
            tpScanPanel2.Controls.Add(tpDriver);
            tpScanPanel2.Controls.Add(tpMedical);
            tpScanPanel2.Controls.Add(tpCreditCard);
            tpScanPanel2.Controls.Add(tpSocial);
            tpScanPanel2.Controls.Add(matrixBox);
            tpScanPanel2.Controls.Add(lDataTitle);
            tpScanPanel2.Controls.Add(tpHacking);
            tpScanPanel2.Controls.Add(l2Place);
            tpScanPanel2.Controls.Add(l3Place);
            tpScanPanel2.Controls.Add(l4Place);
            tpScanPanel2.Controls.Add(l5Place);
            tpScanPanel2.Controls.Add(l6Place);
            tpScanPanel2.Name = "tpScanPanel2";
            // tpSsn
            tpSsn.Location = new System.Drawing.Point(60, 8);
            tpSsn.Size = new System.Drawing.Size(330, 32);
            tpSsn.ColumnCount = 1;
            tpSsn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpSsn.RowCount = 2;
            tpSsn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpSsn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpSsn.Controls.Add(lssn, 0, 0);
            tpSsn.Controls.Add(yellowLine1, 0, 1);
            tpSsn.Name = "tpSsn";
            // lssn
            lssn.Dock = System.Windows.Forms.DockStyle.Fill;
            lssn.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lssn.Margin = new System.Windows.Forms.Padding(0);
            lssn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lssn.Name = "lssn";
            // yellowLine1
            yellowLine1.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine1.Margin = new System.Windows.Forms.Padding(0);
            yellowLine1.Name = "yellowLine1";
            // tpDob
            tpDob.Location = new System.Drawing.Point(60, 45);
            tpDob.Size = new System.Drawing.Size(330, 32);
            tpDob.ColumnCount = 1;
            tpDob.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpDob.RowCount = 2;
            tpDob.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpDob.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpDob.Controls.Add(ldob, 0, 0);
            tpDob.Controls.Add(yellowLine2, 0, 1);
            tpDob.Name = "tpDob";
            // ldob
            ldob.Dock = System.Windows.Forms.DockStyle.Fill;
            ldob.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ldob.Margin = new System.Windows.Forms.Padding(0);
            ldob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ldob.Name = "ldob";
            // yellowLine2
            yellowLine2.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine2.Margin = new System.Windows.Forms.Padding(0);
            yellowLine2.Name = "yellowLine2";
            // tpEmail
            tpEmail.Location = new System.Drawing.Point(60, 82);
            tpEmail.Size = new System.Drawing.Size(330, 32);
            tpEmail.ColumnCount = 1;
            tpEmail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpEmail.RowCount = 2;
            tpEmail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpEmail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpEmail.Controls.Add(lEmail, 0, 0);
            tpEmail.Controls.Add(yellowLine3, 0, 1);
            tpEmail.Name = "tpEmail";
            // lEmail
            lEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            lEmail.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lEmail.Margin = new System.Windows.Forms.Padding(0);
            lEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lEmail.Name = "lEmail";
            // yellowLine3
            yellowLine3.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine3.Margin = new System.Windows.Forms.Padding(0);
            yellowLine3.Name = "yellowLine3";
            // tpPhone
            tpPhone.Location = new System.Drawing.Point(60, 119);
            tpPhone.Size = new System.Drawing.Size(330, 32);
            tpPhone.ColumnCount = 1;
            tpPhone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpPhone.RowCount = 2;
            tpPhone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpPhone.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpPhone.Controls.Add(lPhone, 0, 0);
            tpPhone.Controls.Add(yellowLine4, 0, 1);
            tpPhone.Name = "tpPhone";
            // lPhone
            lPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            lPhone.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lPhone.Margin = new System.Windows.Forms.Padding(0);
            lPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lPhone.Name = "lPhone";
            // yellowLine4
            yellowLine4.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine4.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine4.Margin = new System.Windows.Forms.Padding(0);
            yellowLine4.Name = "yellowLine4";
            // tpDriver
            tpDriver.Location = new System.Drawing.Point(60, 156);
            tpDriver.Size = new System.Drawing.Size(330, 32);
            tpDriver.ColumnCount = 1;
            tpDriver.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpDriver.RowCount = 2;
            tpDriver.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpDriver.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpDriver.Controls.Add(lDrivers, 0, 0);
            tpDriver.Controls.Add(yellowLine5, 0, 1);
            tpDriver.Name = "tpDriver";
            // lDrivers
            lDrivers.Dock = System.Windows.Forms.DockStyle.Fill;
            lDrivers.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lDrivers.Margin = new System.Windows.Forms.Padding(0);
            lDrivers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lDrivers.Name = "lDrivers";
            // yellowLine5
            yellowLine5.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine5.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine5.Margin = new System.Windows.Forms.Padding(0);
            yellowLine5.Name = "yellowLine5";
            // tpMedical
            tpMedical.Location = new System.Drawing.Point(60, 193);
            tpMedical.Size = new System.Drawing.Size(330, 32);
            tpMedical.ColumnCount = 1;
            tpMedical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpMedical.RowCount = 2;
            tpMedical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpMedical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpMedical.Controls.Add(lMedical, 0, 0);
            tpMedical.Controls.Add(yellowLine6, 0, 1);
            tpMedical.Name = "tpMedical";
            // lMedical
            lMedical.Dock = System.Windows.Forms.DockStyle.Fill;
            lMedical.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lMedical.Margin = new System.Windows.Forms.Padding(0);
            lMedical.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lMedical.Name = "lMedical";
            // yellowLine6
            yellowLine6.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine6.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine6.Margin = new System.Windows.Forms.Padding(0);
            yellowLine6.Name = "yellowLine6";
            // tpCreditCard
            tpCreditCard.Location = new System.Drawing.Point(60, 230);
            tpCreditCard.Size = new System.Drawing.Size(330, 32);
            tpCreditCard.ColumnCount = 1;
            tpCreditCard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpCreditCard.RowCount = 2;
            tpCreditCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpCreditCard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpCreditCard.Controls.Add(lCC, 0, 0);
            tpCreditCard.Controls.Add(yellowLine7, 0, 1);
            tpCreditCard.Name = "tpCreditCard";
            // lCC
            lCC.Dock = System.Windows.Forms.DockStyle.Fill;
            lCC.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lCC.Margin = new System.Windows.Forms.Padding(0);
            lCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lCC.Name = "lCC";
            // yellowLine7
            yellowLine7.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine7.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine7.Margin = new System.Windows.Forms.Padding(0);
            yellowLine7.Name = "yellowLine7";
            // tpSocial
            tpSocial.Location = new System.Drawing.Point(60, 267);
            tpSocial.Size = new System.Drawing.Size(330, 32);
            tpSocial.ColumnCount = 1;
            tpSocial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpSocial.RowCount = 2;
            tpSocial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpSocial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            tpSocial.Controls.Add(lSocial, 0, 0);
            tpSocial.Controls.Add(yellowLine8, 0, 1);
            tpSocial.Name = "tpSocial";
            // lSocial
            lSocial.Dock = System.Windows.Forms.DockStyle.Fill;
            lSocial.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lSocial.Margin = new System.Windows.Forms.Padding(0);
            lSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lSocial.Name = "lSocial";
            // yellowLine8
            yellowLine8.BackColor = System.Drawing.Color.FromArgb(244, 107, 28);
            yellowLine8.Dock = System.Windows.Forms.DockStyle.Fill;
            yellowLine8.Margin = new System.Windows.Forms.Padding(0);
            yellowLine8.Name = "yellowLine8";
            // matrixBox
            matrixBox.Location = new System.Drawing.Point(420, 8);
            matrixBox.Size = new System.Drawing.Size(30, 294);
            matrixBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            matrixBox.Name = "matrixBox";
            // lDataTitle
            lDataTitle.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lDataTitle.Location = new System.Drawing.Point(480, 8);
            lDataTitle.Size = new System.Drawing.Size(360, 28);
            lDataTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lDataTitle.Name = "lDataTitle";
            // tpHacking
            tpHacking.Location = new System.Drawing.Point(480, 40);
            tpHacking.Size = new System.Drawing.Size(360, 30);
            tpHacking.ColumnCount = 2;
            tpHacking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tpHacking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpHacking.RowCount = 1;
            tpHacking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tpHacking.Controls.Add(lProcentHacking, 0, 0);
            tpHacking.Controls.Add(lHacking, 1, 0);
            tpHacking.Name = "tpHacking";
            // lProcentHacking
            lProcentHacking.Dock = System.Windows.Forms.DockStyle.Fill;
            lProcentHacking.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lProcentHacking.Margin = new System.Windows.Forms.Padding(0);
            lProcentHacking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lProcentHacking.Name = "lProcentHacking";
            // lHacking
            lHacking.Dock = System.Windows.Forms.DockStyle.Fill;
            lHacking.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lHacking.Margin = new System.Windows.Forms.Padding(0);
            lHacking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lHacking.Name = "lHacking";
            // l2Place
            l2Place.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            l2Place.Location = new System.Drawing.Point(480, 76);
            l2Place.Size = new System.Drawing.Size(360, 28);
            l2Place.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            l2Place.Name = "l2Place";
            // l3Place
            l3Place.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            l3Place.Location = new System.Drawing.Point(480, 108);
            l3Place.Size = new System.Drawing.Size(360, 28);
            l3Place.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            l3Place.Name = "l3Place";
            // l4Place
            l4Place.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            l4Place.Location = new System.Drawing.Point(480, 140);
            l4Place.Size = new System.Drawing.Size(360, 28);
            l4Place.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            l4Place.Name = "l4Place";
            // l5Place
            l5Place.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            l5Place.Location = new System.Drawing.Point(480, 172);
            l5Place.Size = new System.Drawing.Size(360, 28);
            l5Place.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            l5Place.Name = "l5Place";
            // l6Place
            l6Place.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            l6Place.Location = new System.Drawing.Point(480, 204);
            l6Place.Size = new System.Drawing.Size(360, 28);
            l6Place.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            l6Place.Name = "l6Place";
            // tpScanPanel3
            tpScanPanel3.Location = new System.Drawing.Point(0, 84);
            tpScanPanel3.Size = new System.Drawing.Size(900, 310);
            tpScanPanel3.Controls.Add(transparentTablePanel2);
            tpScanPanel3.Controls.Add(transparentTablePanel3);
            tpScanPanel3.Controls.Add(transparentTablePanel4);
            tpScanPanel3.Controls.Add(transparentTablePanel5);
            tpScanPanel3.Controls.Add(transparentTablePanel6);
            tpScanPanel3.Controls.Add(transparentTablePanel7);
            tpScanPanel3.Controls.Add(transparentTablePanel8);
            tpScanPanel3.Controls.Add(lBigestDarkWebBreaches);
            tpScanPanel3.Controls.Add(glBiggestBreches);
            tpScanPanel3.Controls.Add(pbMatrix);
            tpScanPanel3.Name = "tpScanPanel3";
            // transparentTablePanel2
            transparentTablePanel2.Location = new System.Drawing.Point(60, 8);
            transparentTablePanel2.Size = new System.Drawing.Size(390, 36);
            transparentTablePanel2.ColumnCount = 2;
            transparentTablePanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            transparentTablePanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel2.RowCount = 1;
            transparentTablePanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel2.Controls.Add(pbCircleGif1, 0, 0);
            transparentTablePanel2.Controls.Add(panel3Label1, 1, 0);
            transparentTablePanel2.Name = "transparentTablePanel2";
            // pbCircleGif1
            pbCircleGif1.Dock = System.Windows.Forms.DockStyle.Fill;
            pbCircleGif1.Image = Properties.Resources.progress_gif;
            pbCircleGif1.Margin = new System.Windows.Forms.Padding(0);
            pbCircleGif1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbCircleGif1.Visible = false;
            pbCircleGif1.Name = "pbCircleGif1";
            // panel3Label1
            panel3Label1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3Label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3Label1.Margin = new System.Windows.Forms.Padding(0);
            panel3Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel3Label1.Visible = false;
            panel3Label1.Name = "panel3Label1";
            // transparentTablePanel3
            transparentTablePanel3.Location = new System.Drawing.Point(60, 50);
            transparentTablePanel3.Size = new System.Drawing.Size(390, 36);
            transparentTablePanel3.ColumnCount = 2;
            transparentTablePanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            transparentTablePanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel3.RowCount = 1;
            transparentTablePanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel3.Controls.Add(pbCircleGif2, 0, 0);
            transparentTablePanel3.Controls.Add(panel3Label2, 1, 0);
            transparentTablePanel3.Name = "transparentTablePanel3";
            // pbCircleGif2
            pbCircleGif2.Dock = System.Windows.Forms.DockStyle.Fill;
            pbCircleGif2.Image = Properties.Resources.progress_gif;
            pbCircleGif2.Margin = new System.Windows.Forms.Padding(0);
            pbCircleGif2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbCircleGif2.Visible = false;
            pbCircleGif2.Name = "pbCircleGif2";
            // panel3Label2
            panel3Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3Label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3Label2.Margin = new System.Windows.Forms.Padding(0);
            panel3Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel3Label2.Visible = false;
            panel3Label2.Name = "panel3Label2";
            // transparentTablePanel4
            transparentTablePanel4.Location = new System.Drawing.Point(60, 92);
            transparentTablePanel4.Size = new System.Drawing.Size(390, 36);
            transparentTablePanel4.ColumnCount = 2;
            transparentTablePanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            transparentTablePanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel4.RowCount = 1;
            transparentTablePanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel4.Controls.Add(pbCircleGif3, 0, 0);
            transparentTablePanel4.Controls.Add(panel3Label3, 1, 0);
            transparentTablePanel4.Name = "transparentTablePanel4";
            // pbCircleGif3
            pbCircleGif3.Dock = System.Windows.Forms.DockStyle.Fill;
            pbCircleGif3.Image = Properties.Resources.progress_gif;
            pbCircleGif3.Margin = new System.Windows.Forms.Padding(0);
            pbCircleGif3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbCircleGif3.Visible = false;
            pbCircleGif3.Name = "pbCircleGif3";
            // panel3Label3
            panel3Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3Label3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3Label3.Margin = new System.Windows.Forms.Padding(0);
            panel3Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel3Label3.Visible = false;
            panel3Label3.Name = "panel3Label3";
            // transparentTablePanel5
            transparentTablePanel5.Location = new System.Drawing.Point(60, 134);
            transparentTablePanel5.Size = new System.Drawing.Size(390, 36);
            transparentTablePanel5.ColumnCount = 2;
            transparentTablePanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            transparentTablePanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel5.RowCount = 1;
            transparentTablePanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel5.Controls.Add(pbCircleGif4, 0, 0);
            transparentTablePanel5.Controls.Add(panel3Label4, 1, 0);
            transparentTablePanel5.Name = "transparentTablePanel5";
            // pbCircleGif4
            pbCircleGif4.Dock = System.Windows.Forms.DockStyle.Fill;
            pbCircleGif4.Image = Properties.Resources.progress_gif;
            pbCircleGif4.Margin = new System.Windows.Forms.Padding(0);
            pbCircleGif4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbCircleGif4.Visible = false;
            pbCircleGif4.Name = "pbCircleGif4";
            // panel3Label4
            panel3Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3Label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3Label4.Margin = new System.Windows.Forms.Padding(0);
            panel3Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel3Label4.Visible = false;
            panel3Label4.Name = "panel3Label4";
            // transparentTablePanel6
            transparentTablePanel6.Location = new System.Drawing.Point(60, 176);
            transparentTablePanel6.Size = new System.Drawing.Size(390, 36);
            transparentTablePanel6.ColumnCount = 2;
            transparentTablePanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            transparentTablePanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel6.RowCount = 1;
            transparentTablePanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel6.Controls.Add(pbCircleGif5, 0, 0);
            transparentTablePanel6.Controls.Add(panel3Label5, 1, 0);
            transparentTablePanel6.Name = "transparentTablePanel6";
            // pbCircleGif5
            pbCircleGif5.Dock = System.Windows.Forms.DockStyle.Fill;
            pbCircleGif5.Image = Properties.Resources.progress_gif;
            pbCircleGif5.Margin = new System.Windows.Forms.Padding(0);
            pbCircleGif5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbCircleGif5.Visible = false;
            pbCircleGif5.Name = "pbCircleGif5";
            // panel3Label5
            panel3Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3Label5.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3Label5.Margin = new System.Windows.Forms.Padding(0);
            panel3Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel3Label5.Visible = false;
            panel3Label5.Name = "panel3Label5";
            // transparentTablePanel7
            transparentTablePanel7.Location = new System.Drawing.Point(60, 218);
            transparentTablePanel7.Size = new System.Drawing.Size(390, 36);
            transparentTablePanel7.ColumnCount = 2;
            transparentTablePanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            transparentTablePanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel7.RowCount = 1;
            transparentTablePanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel7.Controls.Add(pbCircleGif6, 0, 0);
            transparentTablePanel7.Controls.Add(panel3Label6, 1, 0);
            transparentTablePanel7.Name = "transparentTablePanel7";
            // pbCircleGif6
            pbCircleGif6.Dock = System.Windows.Forms.DockStyle.Fill;
            pbCircleGif6.Image = Properties.Resources.progress_gif;
            pbCircleGif6.Margin = new System.Windows.Forms.Padding(0);
            pbCircleGif6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbCircleGif6.Visible = false;
            pbCircleGif6.Name = "pbCircleGif6";
            // panel3Label6
            panel3Label6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3Label6.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3Label6.Margin = new System.Windows.Forms.Padding(0);
            panel3Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel3Label6.Visible = false;
            panel3Label6.Name = "panel3Label6";
            // transparentTablePanel8
            transparentTablePanel8.Location = new System.Drawing.Point(60, 260);
            transparentTablePanel8.Size = new System.Drawing.Size(390, 36);
            transparentTablePanel8.ColumnCount = 2;
            transparentTablePanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            transparentTablePanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel8.RowCount = 1;
            transparentTablePanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTablePanel8.Controls.Add(pbCircleGif7, 0, 0);
            transparentTablePanel8.Controls.Add(panel3Label7, 1, 0);
            transparentTablePanel8.Name = "transparentTablePanel8";
            // pbCircleGif7
            pbCircleGif7.Dock = System.Windows.Forms.DockStyle.Fill;
            pbCircleGif7.Image = Properties.Resources.progress_gif;
            pbCircleGif7.Margin = new System.Windows.Forms.Padding(0);
            pbCircleGif7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbCircleGif7.Visible = false;
            pbCircleGif7.Name = "pbCircleGif7";
            // panel3Label7
            panel3Label7.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3Label7.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            panel3Label7.Margin = new System.Windows.Forms.Padding(0);
            panel3Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            panel3Label7.Visible = false;
            panel3Label7.Name = "panel3Label7";
            // lBigestDarkWebBreaches
            lBigestDarkWebBreaches.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lBigestDarkWebBreaches.Location = new System.Drawing.Point(480, 8);
            lBigestDarkWebBreaches.Size = new System.Drawing.Size(360, 28);
            lBigestDarkWebBreaches.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lBigestDarkWebBreaches.Visible = false;
            lBigestDarkWebBreaches.Name = "lBigestDarkWebBreaches";
            // glBiggestBreches
            glBiggestBreches.ControlStyle = GLControlStyles.SuperFlat;
            glBiggestBreches.GridLineStyle = GLGridLineStyles.gridNone;
            glBiggestBreches.HeaderHeight = 0;
            glBiggestBreches.HeaderVisible = false;
            glBiggestBreches.ItemHeight = 26;
            glBiggestBreches.Location = new System.Drawing.Point(480, 40);
            glBiggestBreches.Selectable = false;
            glBiggestBreches.Size = new System.Drawing.Size(360, 140);
            glBiggestBreches.Visible = false;
            var glBiggestBrechesColumn1 = new GLColumn();
            glBiggestBrechesColumn1.Name = "Column1";
            glBiggestBrechesColumn1.Width = 350;
            glBiggestBreches.Columns.AddRange(new GLColumn[] { glBiggestBrechesColumn1 });
            glBiggestBreches.Name = "glBiggestBreches";
            // pbMatrix
            pbMatrix.Location = new System.Drawing.Point(480, 190);
            pbMatrix.Size = new System.Drawing.Size(360, 110);
            pbMatrix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbMatrix.Visible = false;
            pbMatrix.Name = "pbMatrix";
            // pnlSearchResult
            pnlSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlSearchResult.Location = new System.Drawing.Point(0, 0);
            pnlSearchResult.Size = new System.Drawing.Size(900, 405);
            pnlSearchResult.Controls.Add(transparentTableLayoutPanelTracking);
            pnlSearchResult.Controls.Add(tpPasswordResultImage);
            pnlSearchResult.Controls.Add(tpHideScroll);
            pnlSearchResult.Controls.Add(sbPanel);
            pnlSearchResult.Controls.Add(transparentPanelFatherRecommendedAction);
            pnlSearchResult.Controls.Add(btnScanAgain);
            pnlSearchResult.Name = "pnlSearchResult";
            pnlSearchResult.Leave += OnLeaveResults;
            // transparentTableLayoutPanelTracking
            transparentTableLayoutPanelTracking.Location = new System.Drawing.Point(0, 8);
            transparentTableLayoutPanelTracking.Size = new System.Drawing.Size(900, 100);
            transparentTableLayoutPanelTracking.ColumnCount = 1;
            transparentTableLayoutPanelTracking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelTracking.RowCount = 2;
            transparentTableLayoutPanelTracking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            transparentTableLayoutPanelTracking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelTracking.Controls.Add(lPwnedTitleResult, 0, 0);
            transparentTableLayoutPanelTracking.Controls.Add(lDescription, 0, 1);
            transparentTableLayoutPanelTracking.Name = "transparentTableLayoutPanelTracking";
            // lPwnedTitleResult
            lPwnedTitleResult.Dock = System.Windows.Forms.DockStyle.Fill;
            lPwnedTitleResult.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lPwnedTitleResult.Margin = new System.Windows.Forms.Padding(0);
            lPwnedTitleResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lPwnedTitleResult.Name = "lPwnedTitleResult";
            // lDescription
            lDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            lDescription.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lDescription.Margin = new System.Windows.Forms.Padding(0);
            lDescription.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lDescription.Name = "lDescription";
            // tpPasswordResultImage
            tpPasswordResultImage.Location = new System.Drawing.Point(29, 112);
            tpPasswordResultImage.Size = new System.Drawing.Size(441, 214);
            tpPasswordResultImage.Visible = false;
            tpPasswordResultImage.Controls.Add(pbPwnedResult);
            tpPasswordResultImage.Controls.Add(lbPreviousResultsFound);
            tpPasswordResultImage.Name = "tpPasswordResultImage";
            // pbPwnedResult
            pbPwnedResult.Dock = System.Windows.Forms.DockStyle.Fill;
            pbPwnedResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbPwnedResult.Name = "pbPwnedResult";
            // lbPreviousResultsFound
            lbPreviousResultsFound.BackColor = System.Drawing.Color.Transparent;
            lbPreviousResultsFound.Dock = System.Windows.Forms.DockStyle.Bottom;
            lbPreviousResultsFound.LinkColor = System.Drawing.Color.FromArgb(244, 107, 28);
            lbPreviousResultsFound.Size = new System.Drawing.Size(441, 24);
            lbPreviousResultsFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbPreviousResultsFound.Visible = false;
            lbPreviousResultsFound.Name = "lbPreviousResultsFound";
            lbPreviousResultsFound.LinkClicked += ViewPreviousResults;
            // tpHideScroll
            tpHideScroll.Location = new System.Drawing.Point(29, 112);
            tpHideScroll.Size = new System.Drawing.Size(461, 214);
            tpHideScroll.Controls.Add(fpResult);
            tpHideScroll.Name = "tpHideScroll";
            // fpResult
            fpResult.AutoScroll = true;
            fpResult.BackColor = System.Drawing.Color.Transparent;
            fpResult.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            fpResult.Location = new System.Drawing.Point(0, 0);
            fpResult.Margin = new System.Windows.Forms.Padding(0);
            fpResult.Size = new System.Drawing.Size(461, 214);
            fpResult.WrapContents = false;
            fpResult.Name = "fpResult";
            // sbPanel
            sbPanel.Location = new System.Drawing.Point(474, 112);
            sbPanel.Size = new System.Drawing.Size(14, 214);
            sbPanel.Visible = false;
            sbPanel.Name = "sbPanel";
            sbPanel.Scroll += sbPanel_Scroll;
            // transparentPanelFatherRecommendedAction
            transparentPanelFatherRecommendedAction.Location = new System.Drawing.Point(505, 108);
            transparentPanelFatherRecommendedAction.Size = new System.Drawing.Size(366, 240);
            transparentPanelFatherRecommendedAction.Controls.Add(transparentFlowPanelTata);
            transparentPanelFatherRecommendedAction.Controls.Add(lbRecommendedAction);
            transparentPanelFatherRecommendedAction.Name = "transparentPanelFatherRecommendedAction";
            // lbRecommendedAction
            lbRecommendedAction.Dock = System.Windows.Forms.DockStyle.Top;
            lbRecommendedAction.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbRecommendedAction.Size = new System.Drawing.Size(366, 28);
            lbRecommendedAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbRecommendedAction.Name = "lbRecommendedAction";
            // transparentFlowPanelTata
            transparentFlowPanelTata.BackColor = System.Drawing.Color.Transparent;
            transparentFlowPanelTata.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentFlowPanelTata.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            transparentFlowPanelTata.Margin = new System.Windows.Forms.Padding(0);
            transparentFlowPanelTata.WrapContents = false;
            transparentFlowPanelTata.Controls.Add(transparentTableLayoutPanel4);
            transparentFlowPanelTata.Controls.Add(transparentTableLayoutPanel5);
            transparentFlowPanelTata.Controls.Add(transparentTableLayoutPanel6);
            transparentFlowPanelTata.Name = "transparentFlowPanelTata";
            // transparentTableLayoutPanel4
            transparentTableLayoutPanel4.Size = new System.Drawing.Size(366, 64);
            transparentTableLayoutPanel4.ColumnCount = 1;
            transparentTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel4.RowCount = 1;
            transparentTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel4.Controls.Add(transparentTableLayoutPanelStep1, 0, 0);
            transparentTableLayoutPanel4.Name = "transparentTableLayoutPanel4";
            // transparentTableLayoutPanelStep1
            transparentTableLayoutPanelStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentTableLayoutPanelStep1.Margin = new System.Windows.Forms.Padding(0);
            transparentTableLayoutPanelStep1.ColumnCount = 2;
            transparentTableLayoutPanelStep1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            transparentTableLayoutPanelStep1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelStep1.RowCount = 2;
            transparentTableLayoutPanelStep1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            transparentTableLayoutPanelStep1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelStep1.Controls.Add(lbStep1, 1, 0);
            transparentTableLayoutPanelStep1.Controls.Add(lbStep1Description, 1, 1);
            transparentTableLayoutPanelStep1.Controls.Add(pbStep1, 0, 0);
            transparentTableLayoutPanelStep1.Name = "transparentTableLayoutPanelStep1";
            // pbStep1
            pbStep1.Image = Properties.Resources.step1;
            pbStep1.Margin = new System.Windows.Forms.Padding(0);
            pbStep1.Size = new System.Drawing.Size(44, 64);
            pbStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            transparentTableLayoutPanelStep1.SetRowSpan(pbStep1, 2);
            pbStep1.Name = "pbStep1";
            // lbStep1
            lbStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStep1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbStep1.Margin = new System.Windows.Forms.Padding(0);
            lbStep1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbStep1.Name = "lbStep1";
            // lbStep1Description
            lbStep1Description.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStep1Description.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbStep1Description.Margin = new System.Windows.Forms.Padding(0);
            lbStep1Description.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            lbStep1Description.Name = "lbStep1Description";
            // transparentTableLayoutPanel5
            transparentTableLayoutPanel5.Size = new System.Drawing.Size(366, 82);
            transparentTableLayoutPanel5.ColumnCount = 1;
            transparentTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel5.RowCount = 1;
            transparentTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel5.Controls.Add(transparentTableLayoutPanelStep2, 0, 0);
            transparentTableLayoutPanel5.Name = "transparentTableLayoutPanel5";
            // transparentTableLayoutPanelStep2
            transparentTableLayoutPanelStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentTableLayoutPanelStep2.Margin = new System.Windows.Forms.Padding(0);
            transparentTableLayoutPanelStep2.ColumnCount = 2;
            transparentTableLayoutPanelStep2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            transparentTableLayoutPanelStep2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelStep2.RowCount = 2;
            transparentTableLayoutPanelStep2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            transparentTableLayoutPanelStep2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelStep2.Controls.Add(lbStep2, 1, 0);
            transparentTableLayoutPanelStep2.Controls.Add(transparentFlowPanelStep2Cell2, 1, 1);
            transparentTableLayoutPanelStep2.Controls.Add(pbStep2, 0, 0);
            transparentTableLayoutPanelStep2.Name = "transparentTableLayoutPanelStep2";
            // pbStep2
            pbStep2.Image = Properties.Resources.step2;
            pbStep2.Margin = new System.Windows.Forms.Padding(0);
            pbStep2.Size = new System.Drawing.Size(44, 64);
            pbStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            transparentTableLayoutPanelStep2.SetRowSpan(pbStep2, 2);
            pbStep2.Name = "pbStep2";
            // lbStep2
            lbStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStep2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbStep2.Margin = new System.Windows.Forms.Padding(0);
            lbStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbStep2.Name = "lbStep2";
            // transparentFlowPanelStep2Cell2
            transparentFlowPanelStep2Cell2.BackColor = System.Drawing.Color.Transparent;
            transparentFlowPanelStep2Cell2.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentFlowPanelStep2Cell2.Margin = new System.Windows.Forms.Padding(0);
            transparentFlowPanelStep2Cell2.Controls.Add(lbStep2Description);
            transparentFlowPanelStep2Cell2.Controls.Add(btnLoginCredentialsVault);
            transparentFlowPanelStep2Cell2.Name = "transparentFlowPanelStep2Cell2";
            // lbStep2Description
            lbStep2Description.AutoSize = true;
            lbStep2Description.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbStep2Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbStep2Description.Name = "lbStep2Description";
            // btnLoginCredentialsVault
            btnLoginCredentialsVault.AutoSize = true;
            btnLoginCredentialsVault.BackColor = System.Drawing.Color.Transparent;
            btnLoginCredentialsVault.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnLoginCredentialsVault.LinkColor = System.Drawing.Color.FromArgb(244, 107, 28);
            btnLoginCredentialsVault.Margin = new System.Windows.Forms.Padding(0);
            btnLoginCredentialsVault.Name = "btnLoginCredentialsVault";
            btnLoginCredentialsVault.LinkClicked += btnLoginCredentialsVault_LinkClicked;
            // transparentTableLayoutPanel6
            transparentTableLayoutPanel6.Size = new System.Drawing.Size(366, 64);
            transparentTableLayoutPanel6.ColumnCount = 1;
            transparentTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel6.RowCount = 1;
            transparentTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanel6.Controls.Add(transparentTableLayoutPanelStep3, 0, 0);
            transparentTableLayoutPanel6.Name = "transparentTableLayoutPanel6";
            // transparentTableLayoutPanelStep3
            transparentTableLayoutPanelStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            transparentTableLayoutPanelStep3.Margin = new System.Windows.Forms.Padding(0);
            transparentTableLayoutPanelStep3.ColumnCount = 2;
            transparentTableLayoutPanelStep3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            transparentTableLayoutPanelStep3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelStep3.RowCount = 2;
            transparentTableLayoutPanelStep3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            transparentTableLayoutPanelStep3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            transparentTableLayoutPanelStep3.Controls.Add(lbStep3, 1, 0);
            transparentTableLayoutPanelStep3.Controls.Add(lbStep3Description, 1, 1);
            transparentTableLayoutPanelStep3.Controls.Add(pbStep3, 0, 0);
            transparentTableLayoutPanelStep3.Name = "transparentTableLayoutPanelStep3";
            // pbStep3
            pbStep3.Image = Properties.Resources.step3;
            pbStep3.Margin = new System.Windows.Forms.Padding(0);
            pbStep3.Size = new System.Drawing.Size(44, 64);
            pbStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            transparentTableLayoutPanelStep3.SetRowSpan(pbStep3, 2);
            pbStep3.Name = "pbStep3";
            // lbStep3
            lbStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStep3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbStep3.Margin = new System.Windows.Forms.Padding(0);
            lbStep3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbStep3.Name = "lbStep3";
            // lbStep3Description
            lbStep3Description.Dock = System.Windows.Forms.DockStyle.Fill;
            lbStep3Description.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbStep3Description.Margin = new System.Windows.Forms.Padding(0);
            lbStep3Description.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            lbStep3Description.Name = "lbStep3Description";
            // btnScanAgain
            btnScanAgain.Image = Properties.Resources.btn_main_color1_normal;
            btnScanAgain.ImageNormal = Properties.Resources.btn_main_color1_normal;
            btnScanAgain.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            btnScanAgain.ImageTracking = Properties.Resources.btn_main_color1_hover;
            btnScanAgain.Location = new System.Drawing.Point(375, 352);
            btnScanAgain.Size = new System.Drawing.Size(150, 30);
            btnScanAgain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            btnScanAgain.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnScanAgain.TextColor = System.Drawing.Color.White;
            btnScanAgain.TextFont = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnScanAgain.Name = "btnScanAgain";
            btnScanAgain.Click += btnScanAgain_Click;
            // 
            // errorProvider
            // 
            errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            errorProvider.ContainerControl = this;
            // 
            // imageList
            // 
            imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList.ImageSize = new System.Drawing.Size(8, 8);
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ClientWorker
            // 
            ClientWorker.DoWork += ClientWorker_DoWork;
            ClientWorker.RunWorkerCompleted += ClientWorker_RunWorkerCompleted;
            // 
            // AnimationWorker
            // 
            AnimationWorker.WorkerReportsProgress = true;
            AnimationWorker.WorkerSupportsCancellation = true;
            AnimationWorker.DoWork += AnmationWorker_DoWork;
            AnimationWorker.ProgressChanged += AnmationWorker_ProgressChanged;
            AnimationWorker.RunWorkerCompleted += AnmationWorker_RunWorkerCompleted;
            // 
            // ScreenPwnedSearch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(pnlSearchResult);
            Controls.Add(pnlSearchProgress);
            Controls.Add(pnlSearchStatus);
            Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.Color.White;
            Margin = new System.Windows.Forms.Padding(0);
            Name = "ScreenPwnedSearch";
            Size = new System.Drawing.Size(900, 405);
            VisibleChanged += OnVisibleChange;
            ((System.ComponentModel.ISupportInitialize)btnScanAgain).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbStep3).EndInit();
            transparentTableLayoutPanelStep3.ResumeLayout(false);
            transparentTableLayoutPanel6.ResumeLayout(false);
            transparentFlowPanelStep2Cell2.ResumeLayout(false);
            transparentFlowPanelStep2Cell2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbStep2).EndInit();
            transparentTableLayoutPanelStep2.ResumeLayout(false);
            transparentTableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbStep1).EndInit();
            transparentTableLayoutPanelStep1.ResumeLayout(false);
            transparentTableLayoutPanel4.ResumeLayout(false);
            transparentFlowPanelTata.ResumeLayout(false);
            transparentPanelFatherRecommendedAction.ResumeLayout(false);
            fpResult.ResumeLayout(false);
            tpHideScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbPwnedResult).EndInit();
            tpPasswordResultImage.ResumeLayout(false);
            transparentTableLayoutPanelTracking.ResumeLayout(false);
            pnlSearchResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbMatrix).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbCircleGif7).EndInit();
            transparentTablePanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbCircleGif6).EndInit();
            transparentTablePanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbCircleGif5).EndInit();
            transparentTablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbCircleGif4).EndInit();
            transparentTablePanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbCircleGif3).EndInit();
            transparentTablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbCircleGif2).EndInit();
            transparentTablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbCircleGif1).EndInit();
            transparentTablePanel2.ResumeLayout(false);
            tpScanPanel3.ResumeLayout(false);
            tpHacking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)matrixBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)yellowLine8).EndInit();
            tpSocial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)yellowLine7).EndInit();
            tpCreditCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)yellowLine6).EndInit();
            tpMedical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)yellowLine5).EndInit();
            tpDriver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)yellowLine4).EndInit();
            tpPhone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)yellowLine3).EndInit();
            tpEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)yellowLine2).EndInit();
            tpDob.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)yellowLine1).EndInit();
            tpSsn.ResumeLayout(false);
            tpScanPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbBlinkPoint1).EndInit();
            transparentTablePanel9.ResumeLayout(false);
            tpScanPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbLoadingGif).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressLine).EndInit();
            transparentTablePanel1.ResumeLayout(false);
            tpScanPanelMain.ResumeLayout(false);
            pnlSearchProgress.ResumeLayout(false);
            transparentTableLayoutPanel3.ResumeLayout(false);
            transparentTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbBottomLine).EndInit();
            transparentPanel8.ResumeLayout(false);
            transparentPanel7.ResumeLayout(false);
            transparentPanel2.ResumeLayout(false);
            transparentPanel6.ResumeLayout(false);
            transparentPanel4.ResumeLayout(false);
            transparentPanel3.ResumeLayout(false);
            transparentPanel1.ResumeLayout(false);
            transparentTableLayoutPanel1.ResumeLayout(false);
            transparentPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnSearch).EndInit();
            transparentPanel5.ResumeLayout(false);
            pnlSearchStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
