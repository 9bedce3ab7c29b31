/*
 * A borderless WinForms dialog reports a registration or licence-activation outcome with a
 * coloured banner and a message line. The first constructor shows success or failure and keeps an
 * optional wait event. The second always shows failure and lets SetText pick the message from a
 * key status. Both start closeTimer, whose Tick runs the same handler as the close button.
 * OnCloseClick stops the timer, may block on the event, then closes the form. A hidden renewal
 * panel holds a link label that opens a purchase URL through Reviver.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.Screens;
using Setup;
using Util;
using Button = System.Windows.Forms.Button;
using Cursors = System.Windows.Forms.Cursors;
using Label = System.Windows.Forms.Label;

namespace DALLELOR.UI
{
	/// <summary>
	/// Reports the result of registration or licence activation. It closes itself when closeTimer
	/// ticks.
	/// </summary>
	public class RegOutcome : Form
	{
		#region ====  Properties
		/// <summary>
		/// Set only when a constructor receives a non-null main. lbClickHere_Click reads its
		/// LabelConfiguration.Buylink.
		/// </summary>
		public MainWindow Main { get; set; }
		#endregion

		#region ==== Fields
		/// <summary>
		/// Assigned only by the first constructor. Otherwise it stays null, and OnCloseClick skips
		/// the wait.
		/// </summary>
		private readonly AutoResetEvent _waitAutoResetEvent;
		#endregion


		#region ==== Constructors
		/// <summary>
		/// On failure the timer keeps the designer interval of 3000 ms, so the dialog closes after
		/// about three seconds.
		/// </summary>
		public RegOutcome(bool success, Form owner, MainWindow main, AutoResetEvent waitAutoResetEvent)
		{
			InitializeComponent();
			// With a null main the constructor stops here. No owner is set, no timer starts, and
			// the labels keep their designer text, so the dialog never closes by itself.
			if (main == null)
			{
				return;
			}

			Owner = owner;
			Main = main;
			_waitAutoResetEvent = waitAutoResetEvent;
			BringToFront();
			TopMost = true;

			transparentTableLayoutPanel1.Visible = false;

			if (success)
			{
				// The wait cursor stays until OnCloseClick restores the default.
				Cursor = System.Windows.Forms.Cursors.WaitCursor;

				lRegistration.Text = Strings.TxtRegistrationSuccess;
				lRegistration.BackColor = Skin.Banner.SuccessColor;
				// Builds two lines: the thank-you text with the label name filled in, a newline,
				// then the please-wait text.
				lMessage.Text = string.Format("{0}{1}{2}",
				                              String.Format(Strings.Thanks_lb_Thank_you_for_purchasing, LabelSetup.LabelName),
				                              Environment.NewLine,
				                              Strings.PleaseWaitWhileTheApplicationFeaturesAndScreensAreBeingUpdated);
				// On success the dialog stays up 11111 ms instead of the designer's 3000 ms.
				closeTimer.Interval = 11111;
			}
			else
			{
				lRegistration.Text = Strings.TxtRegistrationFailed;
				lRegistration.BackColor = Skin.Banner.FailedColor;
				lMessage.Text = Strings.RegFailed_Rergistration_failed;
			}
			if (closeTimer != null)
			{
				closeTimer.Start();
			}

			SetSkin();
		}

		/// <summary>
		/// No wait event is kept, and the interval stays at 3000 ms, so a Tick closes the dialog
		/// after about three seconds.
		/// </summary>
		public RegOutcome(bool success, Form owner, MainWindow main, KeyStatusEnum status, long expiration)
		{
			InitializeComponent();
			if (main == null)
			{
				return;
			}

			Owner = owner;
			Main = main;
			TopMost = true;
			transparentTableLayoutPanel1.Visible = false;

			// The banner is always set to failure; Success (Ok) means the activation failed.
			SetText(status, expiration);

			if (closeTimer != null)
			{
				closeTimer.Start();
			}

			SetSkin();
			// Setting TopMost and then clearing it raises the dialog once but lets other windows
			// cover it later.
			TopMost = false;
		}
		#endregion
		/// <summary>
		/// The banner is fixed to the failure text and colour, and only lMessage varies. A status
		/// not listed in the switch leaves the designer text "Bla, bla..." in lMessage.
		/// </summary>
		private void SetText(KeyStatusEnum status, Int64 expiration)
		{
			var expirationDate = expiration.UnixTimeStampToDateTime().ConvertToFormat();

			lRegistration.Text = Strings.TxtRegistrationFailed;
			lRegistration.BackColor = Skin.Banner.FailedColor;

			switch (status)
			{
				case KeyStatusEnum.Success:
					// The key passed the check; the activation after it failed.
					lMessage.Text = Strings.RegFailed_Rergistration_failed;
					break;
				case KeyStatusEnum.InvalidLicense:
				case KeyStatusEnum.BadRequest:
					lMessage.Text = Strings.InvalidLicenseKey;
					break;
				case KeyStatusEnum.DevicesExceaded:
					lMessage.Text = Strings.AllDeviceAllocationsHaveBeenUsed;
					break;
				case KeyStatusEnum.Canceled:
					lMessage.Text = Strings.LicenseHasBeenCanceled;
					break;
				case KeyStatusEnum.Expired:
					lMessage.Text = Strings.LicenseHasExpired;
					break;
				case KeyStatusEnum.MalformedKey:
				case KeyStatusEnum.WrongChecksum:
					lMessage.Text = Strings.WrongLicenseKey;
					break;
				case KeyStatusEnum.Ready:
				case KeyStatusEnum.ServerError:
				case KeyStatusEnum.IOError:
					lMessage.Text = Strings.ConnectionFailedPleaseTryAgainInFewMinutes;
					break;
			}
		}

		/// <summary>
		/// Runs after the text is set and replaces the designer foreground colours with Skin
		/// colours. The chained assignment gives all three renewal labels one colour.
		/// </summary>
		private void SetSkin()
		{
			lRegistration.ForeColor = Skin.LightTextColor;
			lMessage.ForeColor = Skin.LightTextColor;

			btnClose.BackColor = Skin.BtnCloseColor;
			btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;

			lbClickHere.ForeColor =
			lbToRenew.ForeColor =
			lbLicenseExpired.ForeColor = Skin.LightTextColor;
		}

		#region ==== Events
		/// <summary>
		/// The timer's Tick also lands here. The timer is stopped first so it cannot fire again
		/// during the wait. The UI thread then blocks until the event is signalled or 11111 ms
		/// pass. Only the first constructor supplies an event.
		/// </summary>
		private void OnCloseClick(object sender, EventArgs e)
		{
			if (closeTimer != null)
			{
				closeTimer.Stop();
			}
			if (_waitAutoResetEvent != null)
			{
				_waitAutoResetEvent.WaitOne(11111);
			}
			// Undoes the wait cursor that the success path sets in the constructor.
			Cursor = System.Windows.Forms.Cursors.Default;
			Close();
		}

		#endregion

		#region ==== Overrides

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Composited painting draws all child controls double-buffered, which reduces
				// flicker over the stretched background image.
				cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}
		#endregion

		/// <summary>
		/// Both constructors hide the panel that holds this label. Visible = false also hides it
		/// when the panel is shown later, so it stays hidden unless Visible is set back to true.
		/// </summary>
		private void lbClickHere_Click(object sender, EventArgs e)
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;

			try
			{
				Reviver.OpenReviverUrl(Setup.ReviverType.PPStandard, Main.LabelConfiguration.Buylink, false);
			}
			finally
			{
				// The dialog closes even when opening the link throws.
				Cursor = System.Windows.Forms.Cursors.Default;
				Close();
			}
		}

		#region ==== Base Interface Implementation

		/// <summary>
		/// components owns closeTimer, so disposing it also releases the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ==== Designer Created Code

		#region ==== Components & Controls
		private IContainer components;
		private Button btnClose;
		private Label lMessage;
		private System.Windows.Forms.Timer closeTimer;
		private PictureBox pbLogo;
		private Label lRegistration;
		private TransparentTableLayoutPanel transparentTableLayoutPanel1;
		private LabelNoPadding lbLicenseExpired;
		private TransparentFlowPanel transparentFlowPanel1;
		private Label lbClickHere;
		private LabelNoPaddingLeft lbToRenew;
		#endregion

		#region ==== InitializeComponent
		/// <summary>
		/// Wires btnClose.Click and closeTimer.Tick to OnCloseClick, and lbClickHere.Click to its
		/// own handler. The constructors set text and colours only after this runs, so anything
		/// they leave unset shows the values written here.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.lMessage = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lRegistration = new System.Windows.Forms.Label();
            this.transparentTableLayoutPanel1 = new DALLELOR.UI.TransparentTableLayoutPanel();
            this.transparentFlowPanel1 = new DALLELOR.UI.TransparentFlowPanel();
            this.lbLicenseExpired = new DALLELOR.UI.LabelNoPadding();
            this.lbClickHere = new System.Windows.Forms.Label();
            this.lbToRenew = new DALLELOR.UI.LabelNoPaddingLeft();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.transparentTableLayoutPanel1.SuspendLayout();
            this.transparentFlowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = global::DALLELOR.Properties.Resources.close;
            this.btnClose.Location = new System.Drawing.Point(525, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 33;
            this.btnClose.TabStop = false;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // lMessage
            // 
            this.lMessage.BackColor = System.Drawing.Color.Transparent;
            this.lMessage.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMessage.ForeColor = System.Drawing.Color.White;
            this.lMessage.Location = new System.Drawing.Point(37, 252);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(476, 80);
            this.lMessage.TabIndex = 50;
            this.lMessage.Text = "Bla, bla...";
            this.lMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeTimer
            // 
            this.closeTimer.Interval = 3000;
            this.closeTimer.Tick += new System.EventHandler(this.OnCloseClick);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::DALLELOR.Properties.Resources.logo_reg;
            this.pbLogo.Location = new System.Drawing.Point(175, 23);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(200, 60);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 53;
            this.pbLogo.TabStop = false;
            // 
            // lRegistration
            // 
            this.lRegistration.BackColor = System.Drawing.Color.Transparent;
            this.lRegistration.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRegistration.ForeColor = System.Drawing.Color.Transparent;
            this.lRegistration.Location = new System.Drawing.Point(0, 160);
            this.lRegistration.Name = "lRegistration";
            this.lRegistration.Size = new System.Drawing.Size(550, 35);
            this.lRegistration.TabIndex = 54;
            this.lRegistration.Text = "REGISTRATION SUCCEDED";
            this.lRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transparentTableLayoutPanel1
            // 
            this.transparentTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentTableLayoutPanel1.ColumnCount = 1;
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.transparentTableLayoutPanel1.Controls.Add(this.transparentFlowPanel1, 0, 0);
            this.transparentTableLayoutPanel1.Location = new System.Drawing.Point(0, 270);
            this.transparentTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentTableLayoutPanel1.Name = "transparentTableLayoutPanel1";
            this.transparentTableLayoutPanel1.RowCount = 1;
            this.transparentTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.transparentTableLayoutPanel1.Size = new System.Drawing.Size(550, 45);
            this.transparentTableLayoutPanel1.TabIndex = 55;
            // 
            // transparentFlowPanel1
            // 
            this.transparentFlowPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.transparentFlowPanel1.BackColor = System.Drawing.Color.Transparent;
            this.transparentFlowPanel1.Controls.Add(this.lbLicenseExpired);
            this.transparentFlowPanel1.Controls.Add(this.lbClickHere);
            this.transparentFlowPanel1.Controls.Add(this.lbToRenew);
            this.transparentFlowPanel1.Location = new System.Drawing.Point(63, 0);
            this.transparentFlowPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.transparentFlowPanel1.Name = "transparentFlowPanel1";
            this.transparentFlowPanel1.Size = new System.Drawing.Size(487, 45);
            this.transparentFlowPanel1.TabIndex = 56;
            // 
            // lbLicenseExpired
            // 
            this.lbLicenseExpired.AutoSize = true;
            this.lbLicenseExpired.Font = new System.Drawing.Font("Trebuchet MS", 11.25F);
            this.lbLicenseExpired.ForeColor = System.Drawing.Color.White;
            this.lbLicenseExpired.Location = new System.Drawing.Point(0, 0);
            this.lbLicenseExpired.Margin = new System.Windows.Forms.Padding(0);
            this.lbLicenseExpired.Name = "lbLicenseExpired";
            this.lbLicenseExpired.RightAlignment = true;
            this.lbLicenseExpired.Size = new System.Drawing.Size(216, 20);
            this.lbLicenseExpired.TabIndex = 0;
            this.lbLicenseExpired.Text = "License expired on {0}. Please ";
            // 
            // lbClickHere
            // 
            this.lbClickHere.AutoSize = true;
            this.lbClickHere.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Underline);
            this.lbClickHere.ForeColor = System.Drawing.Color.White;
            this.lbClickHere.Location = new System.Drawing.Point(218, 0);
            this.lbClickHere.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lbClickHere.Name = "lbClickHere";
            this.lbClickHere.Size = new System.Drawing.Size(73, 20);
            this.lbClickHere.TabIndex = 2;
            this.lbClickHere.Text = "click here";
            this.lbClickHere.Click += new System.EventHandler(this.lbClickHere_Click);
            // 
            // lbToRenew
            // 
            this.lbToRenew.AutoSize = true;
            this.lbToRenew.Font = new System.Drawing.Font("Trebuchet MS", 11.25F);
            this.lbToRenew.ForeColor = System.Drawing.Color.White;
            this.lbToRenew.LeftAlignment = true;
            this.lbToRenew.Location = new System.Drawing.Point(293, 0);
            this.lbToRenew.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lbToRenew.Name = "lbToRenew";
            this.lbToRenew.Size = new System.Drawing.Size(73, 20);
            this.lbToRenew.TabIndex = 3;
            this.lbToRenew.Text = "to renew.";
            // 
            // RegOutcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::DALLELOR.Properties.Resources.reg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(550, 350);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.lRegistration);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.transparentTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegOutcome";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter Password";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.transparentTableLayoutPanel1.ResumeLayout(false);
            this.transparentFlowPanel1.ResumeLayout(false);
            this.transparentFlowPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
