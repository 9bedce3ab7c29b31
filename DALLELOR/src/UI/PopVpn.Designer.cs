namespace DALLELOR.UI
{
    partial class PopVpn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.transparentPanel1 = new TransparentPanel();
            this.transparentTableLayoutPanelNetworkMama = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanelNetworkPotomci = new TransparentTableLayoutPanel();
            this.lbVirtualConnectionStatusText = new System.Windows.Forms.Label();
            this.lbVirtualConnectionStatusValue1 = new System.Windows.Forms.Label();
            this.pbNet = new System.Windows.Forms.PictureBox();
            this.btnConnect = new ImageButton();
            this.transparentTableLayoutPanelIpAddressMama = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanelIpAddressPotomci = new TransparentTableLayoutPanel();
            this.lbIpAddressText = new System.Windows.Forms.Label();
            this.lbIpAddressValue1 = new System.Windows.Forms.Label();
            this.pbIp = new System.Windows.Forms.PictureBox();
            this.scroll = new CvScrollBar();
            this.panelResults = new TransparentPanelVpn();
            this.fpResults = new TransparentFlowPanelVpn();
            this.panelDrop = new System.Windows.Forms.Panel();
            this.lbDropText = new System.Windows.Forms.Label();
            this.pbFlagDrop = new System.Windows.Forms.PictureBox();
            this.pbDrop = new System.Windows.Forms.PictureBox();
            this.lbLocation = new System.Windows.Forms.Label();
            this.transparentPanel2 = new TransparentPanel();
            this.pbGif = new System.Windows.Forms.PictureBox();
            this.lbConnectingTo = new System.Windows.Forms.Label();
            this.lbActivating = new System.Windows.Forms.Label();
            this.transparentPanel3 = new TransparentPanel();
            this.lbYourConnection = new System.Windows.Forms.Label();
            this.lbEncrypted = new System.Windows.Forms.Label();
            this.pbLineVertical = new System.Windows.Forms.PictureBox();
            this.transparentTableLayoutPanelVirtualLocationTata = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanelVirtualLocationDeca = new TransparentTableLayoutPanel();
            this.lbVirtualLocationText = new System.Windows.Forms.Label();
            this.lbVirtualLocationValue3 = new System.Windows.Forms.Label();
            this.pbLocation = new System.Windows.Forms.PictureBox();
            this.transparentTableLayoutPanelIpAddressVirtualTata = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanelIpAddressVirtualDeca = new TransparentTableLayoutPanel();
            this.lbVirtualIpAddressText = new System.Windows.Forms.Label();
            this.lbVirtualIpAddressValue3 = new System.Windows.Forms.Label();
            this.pbVirtualIp = new System.Windows.Forms.PictureBox();
            this.transparentTableLayoutPanelNetworkTata = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanelNetworkDeca = new TransparentTableLayoutPanel();
            this.lbVirtualConnectionStatusText3 = new System.Windows.Forms.Label();
            this.lbVirtualConnectionStatusValue3 = new System.Windows.Forms.Label();
            this.pbNet3 = new System.Windows.Forms.PictureBox();
            this.transparentTableLayoutPanelIpAddressTata = new TransparentTableLayoutPanel();
            this.transparentTableLayoutPanelIpAddressDeca = new TransparentTableLayoutPanel();
            this.lbIpAddressText3 = new System.Windows.Forms.Label();
            this.lbIpAddressValue3 = new System.Windows.Forms.Label();
            this.pbIp3 = new System.Windows.Forms.PictureBox();
            this.btnDisconnect3 = new ImageButton();
            this.transparentPanel1.SuspendLayout();
            this.transparentTableLayoutPanelNetworkMama.SuspendLayout();
            this.transparentTableLayoutPanelNetworkPotomci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).BeginInit();
            this.transparentTableLayoutPanelIpAddressMama.SuspendLayout();
            this.transparentTableLayoutPanelIpAddressPotomci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIp)).BeginInit();
            this.panelResults.SuspendLayout();
            this.panelDrop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlagDrop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDrop)).BeginInit();
            this.transparentPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGif)).BeginInit();
            this.transparentPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineVertical)).BeginInit();
            this.transparentTableLayoutPanelVirtualLocationTata.SuspendLayout();
            this.transparentTableLayoutPanelVirtualLocationDeca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocation)).BeginInit();
            this.transparentTableLayoutPanelIpAddressVirtualTata.SuspendLayout();
            this.transparentTableLayoutPanelIpAddressVirtualDeca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVirtualIp)).BeginInit();
            this.transparentTableLayoutPanelNetworkTata.SuspendLayout();
            this.transparentTableLayoutPanelNetworkDeca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNet3)).BeginInit();
            this.transparentTableLayoutPanelIpAddressTata.SuspendLayout();
            this.transparentTableLayoutPanelIpAddressDeca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDisconnect3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 64, 64);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = global::DALLELOR.Properties.Resources.close;
            this.btnClose.Location = new System.Drawing.Point(675, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 37;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // transparentPanel1
            // 
            this.transparentPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentPanel1.Controls.Add(this.transparentTableLayoutPanelNetworkMama);
            this.transparentPanel1.Controls.Add(this.btnConnect);
            this.transparentPanel1.Controls.Add(this.transparentTableLayoutPanelIpAddressMama);
            this.transparentPanel1.Controls.Add(this.scroll);
            this.transparentPanel1.Controls.Add(this.panelResults);
            this.transparentPanel1.Controls.Add(this.panelDrop);
            this.transparentPanel1.Controls.Add(this.lbLocation);
            this.transparentPanel1.Location = new System.Drawing.Point(0, 30);
            this.transparentPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentPanel1.Name = "transparentPanel1";
            this.transparentPanel1.Size = new System.Drawing.Size(700, 440);
            this.transparentPanel1.TabIndex = 75;
            // 
            // transparentTableLayoutPanelNetworkMama
            // 
            this.transparentTableLayoutPanelNetworkMama.ColumnCount = 2;
            this.transparentTableLayoutPanelNetworkMama.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelNetworkMama.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelNetworkMama.Controls.Add(this.transparentTableLayoutPanelNetworkPotomci, 1, 0);
            this.transparentTableLayoutPanelNetworkMama.Controls.Add(this.pbNet, 0, 0);
            this.transparentTableLayoutPanelNetworkMama.Location = new System.Drawing.Point(400, 233);
            this.transparentTableLayoutPanelNetworkMama.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelNetworkMama.Name = "transparentTableLayoutPanelNetworkMama";
            this.transparentTableLayoutPanelNetworkMama.RowCount = 1;
            this.transparentTableLayoutPanelNetworkMama.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelNetworkMama.Size = new System.Drawing.Size(255, 88);
            this.transparentTableLayoutPanelNetworkMama.TabIndex = 85;
            // 
            // transparentTableLayoutPanelNetworkPotomci
            // 
            this.transparentTableLayoutPanelNetworkPotomci.AutoSize = true;
            this.transparentTableLayoutPanelNetworkPotomci.ColumnCount = 1;
            this.transparentTableLayoutPanelNetworkPotomci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelNetworkPotomci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanelNetworkPotomci.Controls.Add(this.lbVirtualConnectionStatusText, 0, 0);
            this.transparentTableLayoutPanelNetworkPotomci.Controls.Add(this.lbVirtualConnectionStatusValue1, 0, 1);
            this.transparentTableLayoutPanelNetworkPotomci.Location = new System.Drawing.Point(40, 0);
            this.transparentTableLayoutPanelNetworkPotomci.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelNetworkPotomci.Name = "transparentTableLayoutPanelNetworkPotomci";
            this.transparentTableLayoutPanelNetworkPotomci.RowCount = 2;
            this.transparentTableLayoutPanelNetworkPotomci.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelNetworkPotomci.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelNetworkPotomci.Size = new System.Drawing.Size(215, 88);
            this.transparentTableLayoutPanelNetworkPotomci.TabIndex = 85;
            // 
            // lbVirtualConnectionStatusText
            // 
            this.lbVirtualConnectionStatusText.AutoEllipsis = true;
            this.lbVirtualConnectionStatusText.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualConnectionStatusText.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualConnectionStatusText.ForeColor = System.Drawing.Color.White;
            this.lbVirtualConnectionStatusText.Location = new System.Drawing.Point(0, 0);
            this.lbVirtualConnectionStatusText.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualConnectionStatusText.Name = "lbVirtualConnectionStatusText";
            this.lbVirtualConnectionStatusText.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualConnectionStatusText.TabIndex = 78;
            this.lbVirtualConnectionStatusText.Text = "Virtual connection status:*";
            this.lbVirtualConnectionStatusText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbVirtualConnectionStatusValue1
            // 
            this.lbVirtualConnectionStatusValue1.AutoEllipsis = true;
            this.lbVirtualConnectionStatusValue1.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualConnectionStatusValue1.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualConnectionStatusValue1.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbVirtualConnectionStatusValue1.Location = new System.Drawing.Point(0, 44);
            this.lbVirtualConnectionStatusValue1.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualConnectionStatusValue1.Name = "lbVirtualConnectionStatusValue1";
            this.lbVirtualConnectionStatusValue1.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualConnectionStatusValue1.TabIndex = 79;
            this.lbVirtualConnectionStatusValue1.Text = "Unknown";
            // 
            // pbNet
            // 
            this.pbNet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbNet.Image = global::DALLELOR.Properties.Resources.vpn_local_network;
            this.pbNet.Location = new System.Drawing.Point(0, 26);
            this.pbNet.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pbNet.Name = "pbNet";
            this.pbNet.Size = new System.Drawing.Size(35, 35);
            this.pbNet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNet.TabIndex = 0;
            this.pbNet.TabStop = false;
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.Transparent;
            this.btnConnect.HeaderButton = false;
            this.btnConnect.HorizontalniPomakTexta = 0;
            this.btnConnect.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnConnect.ImageDisabled = null;
            this.btnConnect.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnConnect.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnConnect.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnConnect.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnConnect.IsPressed = false;
            this.btnConnect.Location = new System.Drawing.Point(250, 337);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(200, 45);
            this.btnConnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnConnect.TabIndex = 84;
            this.btnConnect.TabStop = false;
            this.btnConnect.Text = "Activate*";
            this.btnConnect.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConnect.TextAlternateColor = System.Drawing.Color.White;
            this.btnConnect.TextColor = System.Drawing.Color.White;
            this.btnConnect.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnConnect.TextFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.btnConnect.TextHoverColor = System.Drawing.Color.White;
            // 
            // transparentTableLayoutPanelIpAddressMama
            // 
            this.transparentTableLayoutPanelIpAddressMama.ColumnCount = 2;
            this.transparentTableLayoutPanelIpAddressMama.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelIpAddressMama.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressMama.Controls.Add(this.transparentTableLayoutPanelIpAddressPotomci, 1, 0);
            this.transparentTableLayoutPanelIpAddressMama.Controls.Add(this.pbIp, 0, 0);
            this.transparentTableLayoutPanelIpAddressMama.Location = new System.Drawing.Point(100, 233);
            this.transparentTableLayoutPanelIpAddressMama.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelIpAddressMama.Name = "transparentTableLayoutPanelIpAddressMama";
            this.transparentTableLayoutPanelIpAddressMama.RowCount = 1;
            this.transparentTableLayoutPanelIpAddressMama.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressMama.Size = new System.Drawing.Size(255, 88);
            this.transparentTableLayoutPanelIpAddressMama.TabIndex = 83;
            // 
            // transparentTableLayoutPanelIpAddressPotomci
            // 
            this.transparentTableLayoutPanelIpAddressPotomci.AutoSize = true;
            this.transparentTableLayoutPanelIpAddressPotomci.ColumnCount = 1;
            this.transparentTableLayoutPanelIpAddressPotomci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressPotomci.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanelIpAddressPotomci.Controls.Add(this.lbIpAddressText, 0, 0);
            this.transparentTableLayoutPanelIpAddressPotomci.Controls.Add(this.lbIpAddressValue1, 0, 1);
            this.transparentTableLayoutPanelIpAddressPotomci.Location = new System.Drawing.Point(40, 0);
            this.transparentTableLayoutPanelIpAddressPotomci.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelIpAddressPotomci.Name = "transparentTableLayoutPanelIpAddressPotomci";
            this.transparentTableLayoutPanelIpAddressPotomci.RowCount = 2;
            this.transparentTableLayoutPanelIpAddressPotomci.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelIpAddressPotomci.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelIpAddressPotomci.Size = new System.Drawing.Size(215, 88);
            this.transparentTableLayoutPanelIpAddressPotomci.TabIndex = 85;
            // 
            // lbIpAddressText
            // 
            this.lbIpAddressText.AutoEllipsis = true;
            this.lbIpAddressText.BackColor = System.Drawing.Color.Transparent;
            this.lbIpAddressText.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIpAddressText.ForeColor = System.Drawing.Color.White;
            this.lbIpAddressText.Location = new System.Drawing.Point(0, 0);
            this.lbIpAddressText.Margin = new System.Windows.Forms.Padding(0);
            this.lbIpAddressText.Name = "lbIpAddressText";
            this.lbIpAddressText.Size = new System.Drawing.Size(215, 44);
            this.lbIpAddressText.TabIndex = 78;
            this.lbIpAddressText.Text = "IP address:*";
            this.lbIpAddressText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbIpAddressValue1
            // 
            this.lbIpAddressValue1.AutoEllipsis = true;
            this.lbIpAddressValue1.BackColor = System.Drawing.Color.Transparent;
            this.lbIpAddressValue1.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIpAddressValue1.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbIpAddressValue1.Location = new System.Drawing.Point(0, 44);
            this.lbIpAddressValue1.Margin = new System.Windows.Forms.Padding(0);
            this.lbIpAddressValue1.Name = "lbIpAddressValue1";
            this.lbIpAddressValue1.Size = new System.Drawing.Size(215, 44);
            this.lbIpAddressValue1.TabIndex = 79;
            this.lbIpAddressValue1.Text = "203.0.113.10";
            // 
            // pbIp
            // 
            this.pbIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbIp.Image = global::DALLELOR.Properties.Resources.vpn_ip_address;
            this.pbIp.Location = new System.Drawing.Point(0, 26);
            this.pbIp.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pbIp.Name = "pbIp";
            this.pbIp.Size = new System.Drawing.Size(35, 35);
            this.pbIp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIp.TabIndex = 0;
            this.pbIp.TabStop = false;
            // 
            // scroll
            // 
            this.scroll.DownArrowImage = global::DALLELOR.Properties.Resources.scroll_downArrow;
            this.scroll.LargeChange = 10;
            this.scroll.Location = new System.Drawing.Point(467, 230);
            this.scroll.Margin = new System.Windows.Forms.Padding(0);
            this.scroll.Maximum = 100;
            this.scroll.Minimum = 0;
            this.scroll.MinimumSize = new System.Drawing.Size(15, 56);
            this.scroll.Name = "scroll";
            this.scroll.ScrollVerticalBorder = System.Drawing.Color.Empty;
            this.scroll.ScrollVerticalChannel = System.Drawing.Color.Lime;
            this.scroll.ScrollVerticalThumb = System.Drawing.Color.Aqua;
            this.scroll.Size = new System.Drawing.Size(15, 170);
            this.scroll.SmallChange = 1;
            this.scroll.TabIndex = 75;
            this.scroll.TabStop = false;
            this.scroll.Text = "cvScrollBar1";
            this.scroll.UpArrowImage = global::DALLELOR.Properties.Resources.scroll_upArrow;
            this.scroll.Value = 0;
            this.scroll.Visible = false;
            // 
            // panelResults
            // 
            this.panelResults.AutoScroll = true;
            this.panelResults.BackColor = System.Drawing.Color.Transparent;
            this.panelResults.Controls.Add(this.fpResults);
            this.panelResults.Location = new System.Drawing.Point(0, 0);
            this.panelResults.Margin = new System.Windows.Forms.Padding(0);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(249, 170);
            this.panelResults.TabIndex = 81;
            // 
            // fpResults
            // 
            this.fpResults.AutoSize = true;
            this.fpResults.BackColor = System.Drawing.Color.Transparent;
            this.fpResults.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpResults.Location = new System.Drawing.Point(0, 0);
            this.fpResults.Margin = new System.Windows.Forms.Padding(0);
            this.fpResults.Name = "fpResults";
            this.fpResults.Size = new System.Drawing.Size(233, 170);
            this.fpResults.TabIndex = 0;
            // 
            // panelDrop
            // 
            this.panelDrop.BackColor = System.Drawing.Color.White;
            this.panelDrop.Controls.Add(this.lbDropText);
            this.panelDrop.Controls.Add(this.pbFlagDrop);
            this.panelDrop.Controls.Add(this.pbDrop);
            this.panelDrop.Location = new System.Drawing.Point(233, 179);
            this.panelDrop.Margin = new System.Windows.Forms.Padding(0);
            this.panelDrop.Name = "panelDrop";
            this.panelDrop.Size = new System.Drawing.Size(250, 50);
            this.panelDrop.TabIndex = 80;
            // 
            // lbDropText
            // 
            this.lbDropText.AutoEllipsis = true;
            this.lbDropText.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDropText.Location = new System.Drawing.Point(50, 0);
            this.lbDropText.Margin = new System.Windows.Forms.Padding(0);
            this.lbDropText.Name = "lbDropText";
            this.lbDropText.Size = new System.Drawing.Size(147, 51);
            this.lbDropText.TabIndex = 2;
            this.lbDropText.Text = "USA, Chicago";
            this.lbDropText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbFlagDrop
            // 
            this.pbFlagDrop.Image = global::DALLELOR.Properties.Resources.flag_usa;
            this.pbFlagDrop.Location = new System.Drawing.Point(17, 17);
            this.pbFlagDrop.Margin = new System.Windows.Forms.Padding(0);
            this.pbFlagDrop.Name = "pbFlagDrop";
            this.pbFlagDrop.Size = new System.Drawing.Size(25, 17);
            this.pbFlagDrop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFlagDrop.TabIndex = 1;
            this.pbFlagDrop.TabStop = false;
            // 
            // pbDrop
            // 
            this.pbDrop.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbDrop.Image = global::DALLELOR.Properties.Resources.arrowVpn;
            this.pbDrop.Location = new System.Drawing.Point(200, 0);
            this.pbDrop.Margin = new System.Windows.Forms.Padding(0);
            this.pbDrop.Name = "pbDrop";
            this.pbDrop.Size = new System.Drawing.Size(50, 50);
            this.pbDrop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDrop.TabIndex = 0;
            this.pbDrop.TabStop = false;
            // 
            // lbLocation
            // 
            this.lbLocation.AutoEllipsis = true;
            this.lbLocation.BackColor = System.Drawing.Color.Transparent;
            this.lbLocation.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLocation.ForeColor = System.Drawing.Color.White;
            this.lbLocation.Location = new System.Drawing.Point(0, 131);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new System.Drawing.Size(700, 22);
            this.lbLocation.TabIndex = 77;
            this.lbLocation.Text = "*Location";
            this.lbLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentPanel2
            // 
            this.transparentPanel2.BackColor = System.Drawing.Color.Transparent;
            this.transparentPanel2.Controls.Add(this.pbGif);
            this.transparentPanel2.Controls.Add(this.lbConnectingTo);
            this.transparentPanel2.Controls.Add(this.lbActivating);
            this.transparentPanel2.Location = new System.Drawing.Point(0, 30);
            this.transparentPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.transparentPanel2.Name = "transparentPanel2";
            this.transparentPanel2.Size = new System.Drawing.Size(700, 440);
            this.transparentPanel2.TabIndex = 76;
            // 
            // pbGif
            // 
            this.pbGif.Image = global::DALLELOR.Properties.Resources.vpn_gif;
            this.pbGif.Location = new System.Drawing.Point(220, 96);
            this.pbGif.Margin = new System.Windows.Forms.Padding(0);
            this.pbGif.Name = "pbGif";
            this.pbGif.Size = new System.Drawing.Size(260, 200);
            this.pbGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGif.TabIndex = 81;
            this.pbGif.TabStop = false;
            // 
            // lbConnectingTo
            // 
            this.lbConnectingTo.AutoEllipsis = true;
            this.lbConnectingTo.BackColor = System.Drawing.Color.Transparent;
            this.lbConnectingTo.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConnectingTo.ForeColor = System.Drawing.Color.White;
            this.lbConnectingTo.Location = new System.Drawing.Point(0, 50);
            this.lbConnectingTo.Margin = new System.Windows.Forms.Padding(0);
            this.lbConnectingTo.Name = "lbConnectingTo";
            this.lbConnectingTo.Size = new System.Drawing.Size(700, 18);
            this.lbConnectingTo.TabIndex = 80;
            this.lbConnectingTo.Text = "Connecting to the secure server in* {0}";
            this.lbConnectingTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbActivating
            // 
            this.lbActivating.AutoEllipsis = true;
            this.lbActivating.BackColor = System.Drawing.Color.Transparent;
            this.lbActivating.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbActivating.ForeColor = System.Drawing.Color.White;
            this.lbActivating.Location = new System.Drawing.Point(0, 20);
            this.lbActivating.Margin = new System.Windows.Forms.Padding(0);
            this.lbActivating.Name = "lbActivating";
            this.lbActivating.Size = new System.Drawing.Size(700, 27);
            this.lbActivating.TabIndex = 79;
            this.lbActivating.Text = "Activating*";
            this.lbActivating.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentPanel3
            // 
            this.transparentPanel3.BackColor = System.Drawing.Color.Transparent;
            this.transparentPanel3.Controls.Add(this.lbYourConnection);
            this.transparentPanel3.Controls.Add(this.lbEncrypted);
            this.transparentPanel3.Controls.Add(this.pbLineVertical);
            this.transparentPanel3.Controls.Add(this.transparentTableLayoutPanelVirtualLocationTata);
            this.transparentPanel3.Controls.Add(this.transparentTableLayoutPanelIpAddressVirtualTata);
            this.transparentPanel3.Controls.Add(this.transparentTableLayoutPanelNetworkTata);
            this.transparentPanel3.Controls.Add(this.transparentTableLayoutPanelIpAddressTata);
            this.transparentPanel3.Controls.Add(this.btnDisconnect3);
            this.transparentPanel3.Location = new System.Drawing.Point(0, 30);
            this.transparentPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.transparentPanel3.Name = "transparentPanel3";
            this.transparentPanel3.Size = new System.Drawing.Size(700, 440);
            this.transparentPanel3.TabIndex = 77;
            // 
            // lbYourConnection
            // 
            this.lbYourConnection.AutoEllipsis = true;
            this.lbYourConnection.BackColor = System.Drawing.Color.Transparent;
            this.lbYourConnection.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbYourConnection.ForeColor = System.Drawing.Color.White;
            this.lbYourConnection.Location = new System.Drawing.Point(0, 50);
            this.lbYourConnection.Margin = new System.Windows.Forms.Padding(0);
            this.lbYourConnection.Name = "lbYourConnection";
            this.lbYourConnection.Size = new System.Drawing.Size(700, 22);
            this.lbYourConnection.TabIndex = 92;
            this.lbYourConnection.Text = "Your connection is secured by {0} {1}";
            this.lbYourConnection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEncrypted
            // 
            this.lbEncrypted.AutoEllipsis = true;
            this.lbEncrypted.BackColor = System.Drawing.Color.Transparent;
            this.lbEncrypted.Font = new System.Drawing.Font("Trebuchet MS", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEncrypted.ForeColor = System.Drawing.Color.White;
            this.lbEncrypted.Location = new System.Drawing.Point(0, 20);
            this.lbEncrypted.Name = "lbEncrypted";
            this.lbEncrypted.Size = new System.Drawing.Size(700, 27);
            this.lbEncrypted.TabIndex = 91;
            this.lbEncrypted.Text = "*Encrypted";
            this.lbEncrypted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLineVertical
            // 
            this.pbLineVertical.Image = global::DALLELOR.Properties.Resources.vpn_line;
            this.pbLineVertical.Location = new System.Drawing.Point(340, 125);
            this.pbLineVertical.Margin = new System.Windows.Forms.Padding(0);
            this.pbLineVertical.Name = "pbLineVertical";
            this.pbLineVertical.Size = new System.Drawing.Size(1, 135);
            this.pbLineVertical.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLineVertical.TabIndex = 90;
            this.pbLineVertical.TabStop = false;
            // 
            // transparentTableLayoutPanelVirtualLocationTata
            // 
            this.transparentTableLayoutPanelVirtualLocationTata.ColumnCount = 2;
            this.transparentTableLayoutPanelVirtualLocationTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelVirtualLocationTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelVirtualLocationTata.Controls.Add(this.transparentTableLayoutPanelVirtualLocationDeca, 1, 0);
            this.transparentTableLayoutPanelVirtualLocationTata.Controls.Add(this.pbLocation, 0, 0);
            this.transparentTableLayoutPanelVirtualLocationTata.Location = new System.Drawing.Point(400, 200);
            this.transparentTableLayoutPanelVirtualLocationTata.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelVirtualLocationTata.Name = "transparentTableLayoutPanelVirtualLocationTata";
            this.transparentTableLayoutPanelVirtualLocationTata.RowCount = 1;
            this.transparentTableLayoutPanelVirtualLocationTata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelVirtualLocationTata.Size = new System.Drawing.Size(255, 88);
            this.transparentTableLayoutPanelVirtualLocationTata.TabIndex = 89;
            // 
            // transparentTableLayoutPanelVirtualLocationDeca
            // 
            this.transparentTableLayoutPanelVirtualLocationDeca.AutoSize = true;
            this.transparentTableLayoutPanelVirtualLocationDeca.ColumnCount = 1;
            this.transparentTableLayoutPanelVirtualLocationDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelVirtualLocationDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanelVirtualLocationDeca.Controls.Add(this.lbVirtualLocationText, 0, 0);
            this.transparentTableLayoutPanelVirtualLocationDeca.Controls.Add(this.lbVirtualLocationValue3, 0, 1);
            this.transparentTableLayoutPanelVirtualLocationDeca.Location = new System.Drawing.Point(40, 0);
            this.transparentTableLayoutPanelVirtualLocationDeca.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelVirtualLocationDeca.Name = "transparentTableLayoutPanelVirtualLocationDeca";
            this.transparentTableLayoutPanelVirtualLocationDeca.RowCount = 2;
            this.transparentTableLayoutPanelVirtualLocationDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelVirtualLocationDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelVirtualLocationDeca.Size = new System.Drawing.Size(215, 88);
            this.transparentTableLayoutPanelVirtualLocationDeca.TabIndex = 85;
            // 
            // lbVirtualLocationText
            // 
            this.lbVirtualLocationText.AutoEllipsis = true;
            this.lbVirtualLocationText.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualLocationText.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualLocationText.ForeColor = System.Drawing.Color.White;
            this.lbVirtualLocationText.Location = new System.Drawing.Point(0, 0);
            this.lbVirtualLocationText.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualLocationText.Name = "lbVirtualLocationText";
            this.lbVirtualLocationText.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualLocationText.TabIndex = 78;
            this.lbVirtualLocationText.Text = "Virtual Location:*";
            this.lbVirtualLocationText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbVirtualLocationValue3
            // 
            this.lbVirtualLocationValue3.AutoEllipsis = true;
            this.lbVirtualLocationValue3.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualLocationValue3.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualLocationValue3.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbVirtualLocationValue3.Location = new System.Drawing.Point(0, 44);
            this.lbVirtualLocationValue3.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualLocationValue3.Name = "lbVirtualLocationValue3";
            this.lbVirtualLocationValue3.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualLocationValue3.TabIndex = 79;
            this.lbVirtualLocationValue3.Text = "203.0.113.10";
            // 
            // pbLocation
            // 
            this.pbLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbLocation.Image = global::DALLELOR.Properties.Resources.vpn_virtual_location;
            this.pbLocation.Location = new System.Drawing.Point(0, 26);
            this.pbLocation.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pbLocation.Name = "pbLocation";
            this.pbLocation.Size = new System.Drawing.Size(35, 35);
            this.pbLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLocation.TabIndex = 0;
            this.pbLocation.TabStop = false;
            // 
            // transparentTableLayoutPanelIpAddressVirtualTata
            // 
            this.transparentTableLayoutPanelIpAddressVirtualTata.ColumnCount = 2;
            this.transparentTableLayoutPanelIpAddressVirtualTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelIpAddressVirtualTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressVirtualTata.Controls.Add(this.transparentTableLayoutPanelIpAddressVirtualDeca, 1, 0);
            this.transparentTableLayoutPanelIpAddressVirtualTata.Controls.Add(this.pbVirtualIp, 0, 0);
            this.transparentTableLayoutPanelIpAddressVirtualTata.Location = new System.Drawing.Point(80, 200);
            this.transparentTableLayoutPanelIpAddressVirtualTata.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelIpAddressVirtualTata.Name = "transparentTableLayoutPanelIpAddressVirtualTata";
            this.transparentTableLayoutPanelIpAddressVirtualTata.RowCount = 1;
            this.transparentTableLayoutPanelIpAddressVirtualTata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressVirtualTata.Size = new System.Drawing.Size(255, 88);
            this.transparentTableLayoutPanelIpAddressVirtualTata.TabIndex = 88;
            // 
            // transparentTableLayoutPanelIpAddressVirtualDeca
            // 
            this.transparentTableLayoutPanelIpAddressVirtualDeca.AutoSize = true;
            this.transparentTableLayoutPanelIpAddressVirtualDeca.ColumnCount = 1;
            this.transparentTableLayoutPanelIpAddressVirtualDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressVirtualDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanelIpAddressVirtualDeca.Controls.Add(this.lbVirtualIpAddressText, 0, 0);
            this.transparentTableLayoutPanelIpAddressVirtualDeca.Controls.Add(this.lbVirtualIpAddressValue3, 0, 1);
            this.transparentTableLayoutPanelIpAddressVirtualDeca.Location = new System.Drawing.Point(40, 0);
            this.transparentTableLayoutPanelIpAddressVirtualDeca.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelIpAddressVirtualDeca.Name = "transparentTableLayoutPanelIpAddressVirtualDeca";
            this.transparentTableLayoutPanelIpAddressVirtualDeca.RowCount = 2;
            this.transparentTableLayoutPanelIpAddressVirtualDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelIpAddressVirtualDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelIpAddressVirtualDeca.Size = new System.Drawing.Size(215, 88);
            this.transparentTableLayoutPanelIpAddressVirtualDeca.TabIndex = 85;
            // 
            // lbVirtualIpAddressText
            // 
            this.lbVirtualIpAddressText.AutoEllipsis = true;
            this.lbVirtualIpAddressText.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualIpAddressText.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualIpAddressText.ForeColor = System.Drawing.Color.White;
            this.lbVirtualIpAddressText.Location = new System.Drawing.Point(0, 0);
            this.lbVirtualIpAddressText.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualIpAddressText.Name = "lbVirtualIpAddressText";
            this.lbVirtualIpAddressText.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualIpAddressText.TabIndex = 78;
            this.lbVirtualIpAddressText.Text = "Virtual IP address:*";
            this.lbVirtualIpAddressText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbVirtualIpAddressValue3
            // 
            this.lbVirtualIpAddressValue3.AutoEllipsis = true;
            this.lbVirtualIpAddressValue3.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualIpAddressValue3.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualIpAddressValue3.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbVirtualIpAddressValue3.Location = new System.Drawing.Point(0, 44);
            this.lbVirtualIpAddressValue3.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualIpAddressValue3.Name = "lbVirtualIpAddressValue3";
            this.lbVirtualIpAddressValue3.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualIpAddressValue3.TabIndex = 79;
            this.lbVirtualIpAddressValue3.Text = "203.0.113.10";
            // 
            // pbVirtualIp
            // 
            this.pbVirtualIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbVirtualIp.Image = global::DALLELOR.Properties.Resources.vpn_vip_address;
            this.pbVirtualIp.Location = new System.Drawing.Point(0, 26);
            this.pbVirtualIp.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pbVirtualIp.Name = "pbVirtualIp";
            this.pbVirtualIp.Size = new System.Drawing.Size(35, 35);
            this.pbVirtualIp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbVirtualIp.TabIndex = 0;
            this.pbVirtualIp.TabStop = false;
            // 
            // transparentTableLayoutPanelNetworkTata
            // 
            this.transparentTableLayoutPanelNetworkTata.ColumnCount = 2;
            this.transparentTableLayoutPanelNetworkTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelNetworkTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelNetworkTata.Controls.Add(this.transparentTableLayoutPanelNetworkDeca, 1, 0);
            this.transparentTableLayoutPanelNetworkTata.Controls.Add(this.pbNet3, 0, 0);
            this.transparentTableLayoutPanelNetworkTata.Location = new System.Drawing.Point(400, 100);
            this.transparentTableLayoutPanelNetworkTata.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelNetworkTata.Name = "transparentTableLayoutPanelNetworkTata";
            this.transparentTableLayoutPanelNetworkTata.RowCount = 1;
            this.transparentTableLayoutPanelNetworkTata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelNetworkTata.Size = new System.Drawing.Size(255, 88);
            this.transparentTableLayoutPanelNetworkTata.TabIndex = 87;
            // 
            // transparentTableLayoutPanelNetworkDeca
            // 
            this.transparentTableLayoutPanelNetworkDeca.AutoSize = true;
            this.transparentTableLayoutPanelNetworkDeca.ColumnCount = 1;
            this.transparentTableLayoutPanelNetworkDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelNetworkDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanelNetworkDeca.Controls.Add(this.lbVirtualConnectionStatusText3, 0, 0);
            this.transparentTableLayoutPanelNetworkDeca.Controls.Add(this.lbVirtualConnectionStatusValue3, 0, 1);
            this.transparentTableLayoutPanelNetworkDeca.Location = new System.Drawing.Point(40, 0);
            this.transparentTableLayoutPanelNetworkDeca.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelNetworkDeca.Name = "transparentTableLayoutPanelNetworkDeca";
            this.transparentTableLayoutPanelNetworkDeca.RowCount = 2;
            this.transparentTableLayoutPanelNetworkDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelNetworkDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelNetworkDeca.Size = new System.Drawing.Size(215, 88);
            this.transparentTableLayoutPanelNetworkDeca.TabIndex = 85;
            // 
            // lbVirtualConnectionStatusText3
            // 
            this.lbVirtualConnectionStatusText3.AutoEllipsis = true;
            this.lbVirtualConnectionStatusText3.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualConnectionStatusText3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualConnectionStatusText3.ForeColor = System.Drawing.Color.White;
            this.lbVirtualConnectionStatusText3.Location = new System.Drawing.Point(0, 0);
            this.lbVirtualConnectionStatusText3.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualConnectionStatusText3.Name = "lbVirtualConnectionStatusText3";
            this.lbVirtualConnectionStatusText3.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualConnectionStatusText3.TabIndex = 78;
            this.lbVirtualConnectionStatusText3.Text = "Virtual connection status:*";
            this.lbVirtualConnectionStatusText3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbVirtualConnectionStatusValue3
            // 
            this.lbVirtualConnectionStatusValue3.AutoEllipsis = true;
            this.lbVirtualConnectionStatusValue3.BackColor = System.Drawing.Color.Transparent;
            this.lbVirtualConnectionStatusValue3.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVirtualConnectionStatusValue3.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbVirtualConnectionStatusValue3.Location = new System.Drawing.Point(0, 44);
            this.lbVirtualConnectionStatusValue3.Margin = new System.Windows.Forms.Padding(0);
            this.lbVirtualConnectionStatusValue3.Name = "lbVirtualConnectionStatusValue3";
            this.lbVirtualConnectionStatusValue3.Size = new System.Drawing.Size(215, 44);
            this.lbVirtualConnectionStatusValue3.TabIndex = 79;
            this.lbVirtualConnectionStatusValue3.Text = "Unknown";
            // 
            // pbNet3
            // 
            this.pbNet3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbNet3.Image = global::DALLELOR.Properties.Resources.vpn_local_network;
            this.pbNet3.Location = new System.Drawing.Point(0, 26);
            this.pbNet3.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pbNet3.Name = "pbNet3";
            this.pbNet3.Size = new System.Drawing.Size(35, 35);
            this.pbNet3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNet3.TabIndex = 0;
            this.pbNet3.TabStop = false;
            // 
            // transparentTableLayoutPanelIpAddressTata
            // 
            this.transparentTableLayoutPanelIpAddressTata.ColumnCount = 2;
            this.transparentTableLayoutPanelIpAddressTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.transparentTableLayoutPanelIpAddressTata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressTata.Controls.Add(this.transparentTableLayoutPanelIpAddressDeca, 1, 0);
            this.transparentTableLayoutPanelIpAddressTata.Controls.Add(this.pbIp3, 0, 0);
            this.transparentTableLayoutPanelIpAddressTata.Location = new System.Drawing.Point(80, 100);
            this.transparentTableLayoutPanelIpAddressTata.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelIpAddressTata.Name = "transparentTableLayoutPanelIpAddressTata";
            this.transparentTableLayoutPanelIpAddressTata.RowCount = 1;
            this.transparentTableLayoutPanelIpAddressTata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressTata.Size = new System.Drawing.Size(255, 88);
            this.transparentTableLayoutPanelIpAddressTata.TabIndex = 86;
            // 
            // transparentTableLayoutPanelIpAddressDeca
            // 
            this.transparentTableLayoutPanelIpAddressDeca.AutoSize = true;
            this.transparentTableLayoutPanelIpAddressDeca.ColumnCount = 1;
            this.transparentTableLayoutPanelIpAddressDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanelIpAddressDeca.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanelIpAddressDeca.Controls.Add(this.lbIpAddressText3, 0, 0);
            this.transparentTableLayoutPanelIpAddressDeca.Controls.Add(this.lbIpAddressValue3, 0, 1);
            this.transparentTableLayoutPanelIpAddressDeca.Location = new System.Drawing.Point(40, 0);
            this.transparentTableLayoutPanelIpAddressDeca.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanelIpAddressDeca.Name = "transparentTableLayoutPanelIpAddressDeca";
            this.transparentTableLayoutPanelIpAddressDeca.RowCount = 2;
            this.transparentTableLayoutPanelIpAddressDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelIpAddressDeca.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.transparentTableLayoutPanelIpAddressDeca.Size = new System.Drawing.Size(215, 88);
            this.transparentTableLayoutPanelIpAddressDeca.TabIndex = 85;
            // 
            // lbIpAddressText3
            // 
            this.lbIpAddressText3.AutoEllipsis = true;
            this.lbIpAddressText3.BackColor = System.Drawing.Color.Transparent;
            this.lbIpAddressText3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIpAddressText3.ForeColor = System.Drawing.Color.White;
            this.lbIpAddressText3.Location = new System.Drawing.Point(0, 0);
            this.lbIpAddressText3.Margin = new System.Windows.Forms.Padding(0);
            this.lbIpAddressText3.Name = "lbIpAddressText3";
            this.lbIpAddressText3.Size = new System.Drawing.Size(215, 44);
            this.lbIpAddressText3.TabIndex = 78;
            this.lbIpAddressText3.Text = "IP address:*";
            this.lbIpAddressText3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbIpAddressValue3
            // 
            this.lbIpAddressValue3.AutoEllipsis = true;
            this.lbIpAddressValue3.BackColor = System.Drawing.Color.Transparent;
            this.lbIpAddressValue3.Font = new System.Drawing.Font("Trebuchet MS", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIpAddressValue3.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbIpAddressValue3.Location = new System.Drawing.Point(0, 44);
            this.lbIpAddressValue3.Margin = new System.Windows.Forms.Padding(0);
            this.lbIpAddressValue3.Name = "lbIpAddressValue3";
            this.lbIpAddressValue3.Size = new System.Drawing.Size(215, 44);
            this.lbIpAddressValue3.TabIndex = 79;
            this.lbIpAddressValue3.Text = "203.0.113.10";
            // 
            // pbIp3
            // 
            this.pbIp3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbIp3.Image = global::DALLELOR.Properties.Resources.vpn_ip_address;
            this.pbIp3.Location = new System.Drawing.Point(0, 26);
            this.pbIp3.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pbIp3.Name = "pbIp3";
            this.pbIp3.Size = new System.Drawing.Size(35, 35);
            this.pbIp3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIp3.TabIndex = 0;
            this.pbIp3.TabStop = false;
            // 
            // btnDisconnect3
            // 
            this.btnDisconnect3.BackColor = System.Drawing.Color.Transparent;
            this.btnDisconnect3.HeaderButton = false;
            this.btnDisconnect3.HorizontalniPomakTexta = 0;
            this.btnDisconnect3.Image = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnDisconnect3.ImageDisabled = null;
            this.btnDisconnect3.ImageNormal = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnDisconnect3.ImagePressed = global::DALLELOR.Properties.Resources.btn_main_color1_pressed;
            this.btnDisconnect3.ImageTracking = global::DALLELOR.Properties.Resources.btn_main_color1_hover;
            this.btnDisconnect3.InitialImage = global::DALLELOR.Properties.Resources.btn_main_color1_normal;
            this.btnDisconnect3.IsPressed = false;
            this.btnDisconnect3.Location = new System.Drawing.Point(250, 337);
            this.btnDisconnect3.Name = "btnDisconnect3";
            this.btnDisconnect3.Size = new System.Drawing.Size(200, 45);
            this.btnDisconnect3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnDisconnect3.TabIndex = 85;
            this.btnDisconnect3.TabStop = false;
            this.btnDisconnect3.Text = "Activate*";
            this.btnDisconnect3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDisconnect3.TextAlternateColor = System.Drawing.Color.White;
            this.btnDisconnect3.TextColor = System.Drawing.Color.White;
            this.btnDisconnect3.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.btnDisconnect3.TextFont = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.btnDisconnect3.TextHoverColor = System.Drawing.Color.White;
            // 
            // PopVpn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = global::DALLELOR.Properties.Resources.vpn_popup;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(700, 470);
            this.ControlBox = false;
            this.Controls.Add(this.transparentPanel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.transparentPanel2);
            this.Controls.Add(this.transparentPanel3);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopVpn";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.transparentPanel1.ResumeLayout(false);
            this.transparentTableLayoutPanelNetworkMama.ResumeLayout(false);
            this.transparentTableLayoutPanelNetworkMama.PerformLayout();
            this.transparentTableLayoutPanelNetworkPotomci.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).EndInit();
            this.transparentTableLayoutPanelIpAddressMama.ResumeLayout(false);
            this.transparentTableLayoutPanelIpAddressMama.PerformLayout();
            this.transparentTableLayoutPanelIpAddressPotomci.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIp)).EndInit();
            this.panelResults.ResumeLayout(false);
            this.panelResults.PerformLayout();
            this.panelDrop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFlagDrop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDrop)).EndInit();
            this.transparentPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGif)).EndInit();
            this.transparentPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLineVertical)).EndInit();
            this.transparentTableLayoutPanelVirtualLocationTata.ResumeLayout(false);
            this.transparentTableLayoutPanelVirtualLocationTata.PerformLayout();
            this.transparentTableLayoutPanelVirtualLocationDeca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLocation)).EndInit();
            this.transparentTableLayoutPanelIpAddressVirtualTata.ResumeLayout(false);
            this.transparentTableLayoutPanelIpAddressVirtualTata.PerformLayout();
            this.transparentTableLayoutPanelIpAddressVirtualDeca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbVirtualIp)).EndInit();
            this.transparentTableLayoutPanelNetworkTata.ResumeLayout(false);
            this.transparentTableLayoutPanelNetworkTata.PerformLayout();
            this.transparentTableLayoutPanelNetworkDeca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNet3)).EndInit();
            this.transparentTableLayoutPanelIpAddressTata.ResumeLayout(false);
            this.transparentTableLayoutPanelIpAddressTata.PerformLayout();
            this.transparentTableLayoutPanelIpAddressDeca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDisconnect3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private TransparentPanel transparentPanel1;
        private CvScrollBar scroll;
        private TransparentPanelVpn panelResults;
        private TransparentFlowPanelVpn fpResults;
        private System.Windows.Forms.Panel panelDrop;
        private System.Windows.Forms.Label lbDropText;
        private System.Windows.Forms.PictureBox pbFlagDrop;
        private System.Windows.Forms.PictureBox pbDrop;
        private System.Windows.Forms.Label lbIpAddressValue1;
        private System.Windows.Forms.Label lbIpAddressText;
        private System.Windows.Forms.Label lbLocation;
        private ImageButton btnConnect;
        private TransparentTableLayoutPanel transparentTableLayoutPanelIpAddressMama;
        private System.Windows.Forms.PictureBox pbIp;
        private TransparentTableLayoutPanel transparentTableLayoutPanelIpAddressPotomci;
        private TransparentTableLayoutPanel transparentTableLayoutPanelNetworkMama;
        private TransparentTableLayoutPanel transparentTableLayoutPanelNetworkPotomci;
        private System.Windows.Forms.Label lbVirtualConnectionStatusText;
        private System.Windows.Forms.Label lbVirtualConnectionStatusValue1;
        private System.Windows.Forms.PictureBox pbNet;
        private TransparentPanel transparentPanel2;
        private System.Windows.Forms.PictureBox pbGif;
        private System.Windows.Forms.Label lbConnectingTo;
        private System.Windows.Forms.Label lbActivating;
        private TransparentPanel transparentPanel3;
        private ImageButton btnDisconnect3;
        private TransparentTableLayoutPanel transparentTableLayoutPanelIpAddressTata;
        private TransparentTableLayoutPanel transparentTableLayoutPanelIpAddressDeca;
        private System.Windows.Forms.Label lbIpAddressText3;
        private System.Windows.Forms.Label lbIpAddressValue3;
        private System.Windows.Forms.PictureBox pbIp3;
        private TransparentTableLayoutPanel transparentTableLayoutPanelVirtualLocationTata;
        private TransparentTableLayoutPanel transparentTableLayoutPanelVirtualLocationDeca;
        private System.Windows.Forms.Label lbVirtualLocationText;
        private System.Windows.Forms.Label lbVirtualLocationValue3;
        private System.Windows.Forms.PictureBox pbLocation;
        private TransparentTableLayoutPanel transparentTableLayoutPanelIpAddressVirtualTata;
        private TransparentTableLayoutPanel transparentTableLayoutPanelIpAddressVirtualDeca;
        private System.Windows.Forms.Label lbVirtualIpAddressText;
        private System.Windows.Forms.Label lbVirtualIpAddressValue3;
        private System.Windows.Forms.PictureBox pbVirtualIp;
        private TransparentTableLayoutPanel transparentTableLayoutPanelNetworkTata;
        private TransparentTableLayoutPanel transparentTableLayoutPanelNetworkDeca;
        private System.Windows.Forms.Label lbVirtualConnectionStatusText3;
        private System.Windows.Forms.Label lbVirtualConnectionStatusValue3;
        private System.Windows.Forms.PictureBox pbNet3;
        private System.Windows.Forms.PictureBox pbLineVertical;
        private System.Windows.Forms.Label lbYourConnection;
        private System.Windows.Forms.Label lbEncrypted;
    }
}
