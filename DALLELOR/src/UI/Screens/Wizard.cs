/*
 * A borderless 750x400 form that steps the user through adding an extension to Chrome, Firefox and
 * Edge, in that order. SetScreen is the hub: it shows one browser panel, or moves past a browser
 * whose extension is present or that is not installed. It reads TrackingController's extension
 * flags and Status's browser flags. Next, Skip and the step dots all change ActiveScreen and then
 * call SetScreen. Finish, Close and unknown screens set DialogResult, while a wizard with nothing
 * left to install sets NothingToInstall and hides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using Tracking;
using DALLELOR.Translation;

// ReSharper disable LocalizableElement

namespace DALLELOR.UI.Screens
{
  public class Wizard : Form
  {
    /// <summary>
    /// Current step, advanced with ++ by Next and Skip. It is reset to Chrome on Finish, Close and
    /// unknown screens, so a later SetScreen(ActiveScreen) starts again from the first browser.
    /// </summary>
    public Screens ActiveScreen;

    /// <summary>
    /// Window state last seen by OverlayWindow_Resize; null until the first resize.
    /// </summary>
    private FormWindowState? _lastWindowState;
    /// <summary>
    /// True only when SetScreen hides the form because nothing remains to install. Each SetScreen
    /// call clears it first.
    /// </summary>
    public bool NothingToInstall;
    private IContainer components;
    private ImageButton btnNext;
    private TransparentTablePanel transparentTablePanelSkip;
    public Label btnSkip;
    private WizardEdgeSteps wizardEdgeSteps1;
    private WizardFirefoxSteps wizardFirefoxSteps1;
    private WizardChromeSteps wizardChromeSteps1;
    private TransparentTableLayoutPanel transparentTableLayoutPanelSteps;
    private PictureBox pbStep3;
    private PictureBox pbStep2;
    private PictureBox pbStep1;
    private Button btnClose;

    /// <summary>
    /// InitializeComponent must run first, because every line below uses designer controls. SetSkin
    /// runs last, so its colours and fonts replace the designer defaults.
    /// </summary>
    public Wizard(MainWindow main)
    {
      InitializeComponent();
      Main = main;

      // An owned form stays above its owner and is minimized and closed along with it.
      Owner = main;

      // All three step panels get the same MainWindow as the wizard.
      wizardChromeSteps1.Main = wizardEdgeSteps1.Main = wizardFirefoxSteps1.Main = main;
      btnNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
      btnSkip.Text = Strings.Wizard_Wizard_Skip;
      btnSkip.ForeColor = Skin.PopAboutTextColor;

      // pbStep_Click compares these tags to choose a screen: dot 1 is Chrome, dot 2 is Firefox and
      // dot 3 is Edge.
      pbStep1.Tag = "Chrome";
      pbStep2.Tag = "Firefox";
      pbStep3.Tag = "Edge";
      pbStep1.Click += pbStep_Click;
      pbStep2.Click += pbStep_Click;
      pbStep3.Click += pbStep_Click;

      pbStep1.Cursor = Cursors.Hand;
      pbStep2.Cursor = Cursors.Hand;
      pbStep3.Cursor = Cursors.Hand;

      SetSkin();
    }

    private MainWindow Main { get; set; }

   

    #region Private methods

    /// <summary>
    /// Replaces designer colours with Skin values. The Next font becomes bold 14pt instead of the
    /// designer's regular 14.25pt.
    /// </summary>
    private void SetSkin()
    {
      btnNext.TextAlternateColor = Skin.OverLayButton;
      btnNext.TextColor = Skin.OverLayButton;

      btnNext.TextDisabledColor = Skin.Button.DisabledTextColor;

      btnNext.TextFont = new Font("Trebuchet MS", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
      btnNext.TextHoverColor = Skin.OverLayButton;
      btnClose.BackColor = Skin.BtnCloseColor;
      btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
      btnSkip.Cursor = Cursors.Hand;
    }

    #endregion

    /// <summary>
    /// Trace with RunWizard true, the Chrome extension present, Firefox not installed, and Edge
    /// installed without its extension: the Chrome branch moves to Firefox, the Firefox branch sees
    /// Edge missing and moves to Edge, and the Edge branch shows its panel with Finish and no Skip.
    /// </summary>
    public void SetScreen(Screens screen)
    {
      ActiveScreen = screen;
      // Cleared on each call, so only the step that finally settles the recursion decides its
      // value.
      NothingToInstall = false;
      // Reset to the default look: all panels hidden, Next labelled Next and Skip shown. Each
      // branch then changes only what differs.
      wizardChromeSteps1.Visible = false;
      wizardFirefoxSteps1.Visible = false;
      wizardEdgeSteps1.Visible = false;
      btnNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
      btnSkip.Visible = true;
      // The step panels cover the whole 750x400 client area, so the step dots must be raised above
      // them.
      transparentTableLayoutPanelSteps.BringToFront();
      switch (screen)
      {
        case Screens.Chrome:
          // A browser needs nothing when its extension is present or the browser is absent. During
          // the first-run wizard this step is skipped by recursing into the next screen. Otherwise
          // the wizard flags NothingToInstall and hides.
          if (TrackingController.IsExtensionChromeInstalled || !Status.ChromeBrowserInstalled)
          {
            if (LocalSettings.RunWizard)
            {
              ActiveScreen++;
              SetScreen(ActiveScreen);
              return;
            }

            NothingToInstall = true;
            Hide();

            return;
          }

          // The dots are refreshed only when a panel is actually shown.
          TogglePbSteps(screen);
          wizardChromeSteps1.Visible = true;
          wizardEdgeSteps1.Visible = false;
          wizardFirefoxSteps1.Visible = false;
          // Chrome is the last step only when Firefox needs nothing and the Edge extension is
          // present. Next then reads Finish and Skip is hidden.
          if (TrackingController.IsExtensionFirefoxInstalled || !Status.FirefoxBrowserInstalled )
          {
            if (TrackingController.IsExtensionEdgeInstalled)
            {
              btnNext.Text = Strings.ScreenTracking_MoveNext_Finish;
              btnSkip.Visible = false;
            }
          }
          break;
        case Screens.Firefox:
          if (TrackingController.IsExtensionFirefoxInstalled || !Status.FirefoxBrowserInstalled)
          {
            // Firefox needs nothing here. The Edge screen is tried only if its extension is
            // missing; otherwise nothing remains to install.
            if (!TrackingController.IsExtensionEdgeInstalled)
            {
              // If Edge is not installed either, the Edge branch goes on to Finish, which ends the
              // dialog.
              ActiveScreen++;
              SetScreen(ActiveScreen);
              return;
            }

            NothingToInstall = true;
            Hide();
            return;
          }

          TogglePbSteps(screen);
          wizardChromeSteps1.Visible = false;
          wizardEdgeSteps1.Visible = false;
          wizardFirefoxSteps1.Visible = true;
          if (TrackingController.IsExtensionEdgeInstalled)
          {
            btnNext.Text = Strings.ScreenTracking_MoveNext_Finish;
            btnSkip.Visible = false;
          }

          break;
        case Screens.Edge:

          if (TrackingController.IsExtensionEdgeInstalled || !Status.EdgeChromiumBrowserInstalled)
          {
            // An absent Edge extension here means the Edge browser is absent, so the wizard
            // finishes.
            if (!TrackingController.IsExtensionEdgeInstalled)
            {
              // This path runs the Finish case, so RunWizard is cleared here as well.
              SetScreen(Screens.Finish);
            }
            else
            {
              NothingToInstall = true;
              Hide();
            }
            return;
          }
          // Edge is the last browser, so its screen always offers Finish and never Skip.
          btnSkip.Visible = false;
          btnNext.Text = Strings.ScreenTracking_MoveNext_Finish;
          TogglePbSteps(screen);
          wizardChromeSteps1.Visible = false;
          wizardEdgeSteps1.Visible = true;
          wizardFirefoxSteps1.Visible = false;

          

          break;
        // Reset to Chrome for the next showing, and clear RunWizard so later runs stop
        // auto-skipping. Setting DialogResult closes a form shown with ShowDialog.
        case Screens.Finish:
          // Each call restarts at Chrome, whether the wizard finished or was skipped.
          ActiveScreen = Screens.Chrome;
          LocalSettings.RunWizard = false;
          DialogResult = DialogResult.Cancel;
          break;
        // Welcome or any out-of-range value ends here. Unlike Finish, it leaves RunWizard
        // unchanged.
        default:
          ActiveScreen = Screens.Chrome;
          DialogResult = DialogResult.Cancel;
          break;
      }
    }

    /// <summary>
    /// step2 marks the current dot and step3 the others. A dot is enabled only while its browser is
    /// installed and still lacks the extension.
    /// </summary>
    private void TogglePbSteps(Screens screen)
    {
      switch (screen)
      {
        // The current dot's Enabled value is left as it was. Only the Edge case also sets Enabled
        // on its own dot.
        case Screens.Chrome:
          pbStep1.Image = Resources.step2;
          pbStep2.Enabled = !TrackingController.IsExtensionFirefoxInstalled && Status.FirefoxBrowserInstalled;
          pbStep2.Image = Resources.step3;
          pbStep3.Enabled = !TrackingController.IsExtensionEdgeInstalled && Status.EdgeChromiumBrowserInstalled;
          pbStep3.Image = Resources.step3;
          break;
        case Screens.Firefox:
          pbStep1.Enabled = !TrackingController.IsExtensionChromeInstalled && Status.ChromeBrowserInstalled;
          pbStep1.Image = Resources.step3;
          pbStep2.Image = Resources.step2;
          pbStep3.Enabled = !TrackingController.IsExtensionEdgeInstalled && Status.EdgeChromiumBrowserInstalled;
          pbStep3.Image = Resources.step3;
          break;
        case Screens.Edge:
          pbStep1.Enabled = !TrackingController.IsExtensionChromeInstalled && Status.ChromeBrowserInstalled;
          pbStep1.Image = Resources.step3;
          pbStep2.Enabled = !TrackingController.IsExtensionFirefoxInstalled && Status.FirefoxBrowserInstalled;
          pbStep2.Image = Resources.step3;
          pbStep3.Enabled = !TrackingController.IsExtensionEdgeInstalled && Status.EdgeChromiumBrowserInstalled;
          pbStep3.Image= Resources.step2;
          break;
        default:
          break;
      }
    }


    /// <summary>
    /// Closing with the X bypasses the Finish case, so RunWizard keeps its value and the next
    /// showing starts at Chrome.
    /// </summary>
    private void OnCloseClick(object sender, EventArgs e)
    {
      ActiveScreen = Screens.Chrome;
      DialogResult = DialogResult.Cancel;
    }

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams createParams = base.CreateParams;
        // WS_EX_COMPOSITED: Windows paints this form and all its children bottom-to-top in one
        // double-buffered pass, which keeps the transparent overlays from flickering.
        createParams.ExStyle |= 0x02000000;

        return createParams;
      }
    }

    private void OverlayWindow_Resize(object sender, EventArgs e)
    {
      // Nullable, so the first resize always records a state. A maximize is reverted to Normal.
      if (WindowState != _lastWindowState)
      {
        if (WindowState == FormWindowState.Maximized)
        {
          WindowState = FormWindowState.Normal;
        }

        _lastWindowState = WindowState;
      }
    }

    #region Event handlers

    /// <summary>
    ///   Handles the Click event of the btnSkip control.
    /// </summary>
    /// <param name="sender"> The source of the event. </param>
    /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data. </param>
    private void btnSkip_Click(object sender, EventArgs e)
    {
      // Next and Skip both route here. For an unregistered user with an expired trial, Ignore ends
      // the wizard early.
      if (!LocalSettings.Regged && Main.IsTrialExpired)
      {
        DialogResult = DialogResult.Ignore;
        return;
      }

      // From Edge this gives Finish (2 + 1 = 3), which clears RunWizard and closes the dialog.
      ActiveScreen++;
      SetScreen(ActiveScreen);
    }


    private void pbStep_Click(object sender, EventArgs e)
    {
      // Only PictureBox senders are handled. The constructor wires this handler to the three dots
      // alone.
      PictureBox pb = sender as PictureBox;
      if (pb == null)
      {
        return;
      }

      // These tags must match the strings assigned in the constructor. SetScreen may still move
      // past a browser that needs nothing.
      if (pb.Tag.Equals("Chrome") && ActiveScreen != Screens.Chrome)
      {
        ActiveScreen = Screens.Chrome;
      }

      if (pb.Tag.Equals("Firefox") && ActiveScreen != Screens.Firefox)
      {
        ActiveScreen = Screens.Firefox;
      }

      if (pb.Tag.Equals("Edge") && ActiveScreen != Screens.Edge)
      {
        ActiveScreen = Screens.Edge;
      }

      // This runs even when the screen is unchanged, which rebuilds the current step.
      SetScreen(ActiveScreen);
    }

    #endregion

    #region Nested type: Screens

    /// <summary>
    /// SetScreen and btnSkip_Click move forward with ++, so Chrome, Firefox, Edge and Finish must
    /// stay consecutive and in this order. Welcome falls through to the default case.
    /// </summary>
    public enum Screens
    {
      /// <summary>
      /// Welcome sits just before Chrome, so incrementing it gives Chrome.
      /// </summary>
      Welcome = -1,
      Chrome = 0,
      Firefox = 1,
      Edge = 2,
      Finish = 3
    }

    #endregion

    #region Dispose

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      // The base call runs for both values of disposing.
      base.Dispose(disposing);
    }

    #endregion

    #region Designer generated code

    /// <summary>
    /// The three step panels fill the whole client area and are added last, so they start behind
    /// Close, the dots, Skip and Next. The Next button and the Skip label both raise btnSkip_Click.
    /// </summary>
    private void InitializeComponent()
    {
      btnNext = new DALLELOR.UI.ImageButton();
      transparentTablePanelSkip = new DALLELOR.UI.TransparentTablePanel();
      btnSkip = new System.Windows.Forms.Label();
      wizardEdgeSteps1 = new DALLELOR.UI.Screens.WizardEdgeSteps();
      wizardFirefoxSteps1 = new DALLELOR.UI.Screens.WizardFirefoxSteps();
      wizardChromeSteps1 = new DALLELOR.UI.Screens.WizardChromeSteps();
      transparentTableLayoutPanelSteps = new DALLELOR.UI.TransparentTableLayoutPanel();
      pbStep3 = new System.Windows.Forms.PictureBox();
      pbStep2 = new System.Windows.Forms.PictureBox();
      pbStep1 = new System.Windows.Forms.PictureBox();
      btnClose = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(btnNext)).BeginInit();
      transparentTablePanelSkip.SuspendLayout();
      transparentTableLayoutPanelSteps.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(pbStep3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pbStep2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pbStep1)).BeginInit();
      SuspendLayout();
      // 
      // btnNext
      // 
      btnNext.BackColor = System.Drawing.Color.Transparent;
      btnNext.HeaderButton = false;
      btnNext.HorizontalniPomakTexta = 0;
      btnNext.Image = Resources.btn_main_color1_normal;
      btnNext.ImageDisabled = null;
      btnNext.ImageNormal = Resources.btn_main_color1_normal;
      btnNext.ImagePressed = Resources.btn_main_color1_pressed;
      btnNext.ImageTracking = Resources.btn_main_color1_hover;
      btnNext.InitialImage = Resources.btn_main_color1_normal;
      btnNext.IsPressed = false;
      btnNext.Location = new System.Drawing.Point(303, 327);
      btnNext.Name = "btnNext";
      btnNext.Size = new System.Drawing.Size(145, 40);
      btnNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      btnNext.TabIndex = 161;
      btnNext.TabStop = false;
      btnNext.Text = "Next";
      btnNext.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      btnNext.TextAlternateColor = System.Drawing.Color.White;
      btnNext.TextColor = System.Drawing.Color.White;
      btnNext.TextDisabledColor = System.Drawing.Color.FromArgb(80, 255, 255, 255);
      btnNext.TextFont = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

      btnNext.TextHoverColor = System.Drawing.Color.White;
      btnNext.Click += new System.EventHandler(btnSkip_Click);
      // 
      // transparentTablePanelSkip
      // 
      transparentTablePanelSkip.BackColor = System.Drawing.Color.Transparent;
      transparentTablePanelSkip.ColumnCount = 1;
      transparentTablePanelSkip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      transparentTablePanelSkip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      transparentTablePanelSkip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      transparentTablePanelSkip.Controls.Add(btnSkip, 0, 0);
      transparentTablePanelSkip.Location = new System.Drawing.Point(275, 375);
      transparentTablePanelSkip.Margin = new System.Windows.Forms.Padding(0);
      transparentTablePanelSkip.Name = "transparentTablePanelSkip";
      transparentTablePanelSkip.RowCount = 1;
      transparentTablePanelSkip.RowStyles.Add(new System.Windows.Forms.RowStyle());
      transparentTablePanelSkip.Size = new System.Drawing.Size(200, 18);
      transparentTablePanelSkip.TabIndex = 163;
      // 
      // btnSkip
      // 
      btnSkip.Anchor = System.Windows.Forms.AnchorStyles.Top;
      btnSkip.AutoSize = true;
      btnSkip.BackColor = System.Drawing.Color.Transparent;
      btnSkip.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
      btnSkip.ForeColor = System.Drawing.Color.FromArgb(3, 97, 189);
      btnSkip.Location = new System.Drawing.Point(83, 0);
      btnSkip.Margin = new System.Windows.Forms.Padding(0);
      btnSkip.Name = "btnSkip";
      btnSkip.Size = new System.Drawing.Size(34, 18);
      btnSkip.TabIndex = 150;
      btnSkip.Text = "Skip";
      btnSkip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      btnSkip.Click += new System.EventHandler(btnSkip_Click);
      // 
      // wizardEdgeSteps1
      // 
      wizardEdgeSteps1.BackColor = System.Drawing.Color.Transparent;
      wizardEdgeSteps1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      wizardEdgeSteps1.Location = new System.Drawing.Point(0, 0);
      wizardEdgeSteps1.Main = null;
      wizardEdgeSteps1.Margin = new System.Windows.Forms.Padding(0);
      wizardEdgeSteps1.Name = "wizardEdgeSteps1";
      wizardEdgeSteps1.Size = new System.Drawing.Size(750, 400);
      wizardEdgeSteps1.TabIndex = 164;
      // 
      // wizardFirefoxSteps1
      // 
      wizardFirefoxSteps1.BackColor = System.Drawing.Color.Transparent;
      wizardFirefoxSteps1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      wizardFirefoxSteps1.Location = new System.Drawing.Point(0, 0);
      wizardFirefoxSteps1.Main = null;
      wizardFirefoxSteps1.Margin = new System.Windows.Forms.Padding(0);
      wizardFirefoxSteps1.Name = "wizardFirefoxSteps1";
      wizardFirefoxSteps1.Size = new System.Drawing.Size(750, 400);
      wizardFirefoxSteps1.TabIndex = 165;
      // 
      // wizardChromeSteps1
      // 
      wizardChromeSteps1.BackColor = System.Drawing.Color.Transparent;
      wizardChromeSteps1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      wizardChromeSteps1.Location = new System.Drawing.Point(0, 0);
      wizardChromeSteps1.Main = null;
      wizardChromeSteps1.Margin = new System.Windows.Forms.Padding(0);
      wizardChromeSteps1.Name = "wizardChromeSteps1";
      wizardChromeSteps1.Size = new System.Drawing.Size(750, 400);
      wizardChromeSteps1.TabIndex = 166;
      // 
      // transparentTableLayoutPanelSteps
      // 
      transparentTableLayoutPanelSteps.BackColor = System.Drawing.Color.Transparent;
      transparentTableLayoutPanelSteps.ColumnCount = 3;
      transparentTableLayoutPanelSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      transparentTableLayoutPanelSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      transparentTableLayoutPanelSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      transparentTableLayoutPanelSteps.Controls.Add(pbStep3, 0, 0);
      transparentTableLayoutPanelSteps.Controls.Add(pbStep2, 0, 0);
      transparentTableLayoutPanelSteps.Controls.Add(pbStep1, 0, 0);
      transparentTableLayoutPanelSteps.Location = new System.Drawing.Point(34, 355);
      transparentTableLayoutPanelSteps.Margin = new System.Windows.Forms.Padding(0);
      transparentTableLayoutPanelSteps.Name = "transparentTableLayoutPanelSteps";
      transparentTableLayoutPanelSteps.RowCount = 1;
      transparentTableLayoutPanelSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      transparentTableLayoutPanelSteps.Size = new System.Drawing.Size(90, 12);
      transparentTableLayoutPanelSteps.TabIndex = 167;
      // 
      // pbStep3
      // 
      pbStep3.Anchor = System.Windows.Forms.AnchorStyles.Top;
      pbStep3.BackColor = System.Drawing.Color.Transparent;
      pbStep3.Image = Resources.step1;
      pbStep3.Location = new System.Drawing.Point(69, 0);
      pbStep3.Margin = new System.Windows.Forms.Padding(0);
      pbStep3.Name = "pbStep3";
      pbStep3.Size = new System.Drawing.Size(12, 12);
      pbStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      pbStep3.TabIndex = 165;
      pbStep3.TabStop = false;
      // 
      // pbStep2
      // 
      pbStep2.Anchor = System.Windows.Forms.AnchorStyles.Top;
      pbStep2.BackColor = System.Drawing.Color.Transparent;
      pbStep2.Image = Resources.step1;
      pbStep2.Location = new System.Drawing.Point(39, 0);
      pbStep2.Margin = new System.Windows.Forms.Padding(0);
      pbStep2.Name = "pbStep2";
      pbStep2.Size = new System.Drawing.Size(12, 12);
      pbStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      pbStep2.TabIndex = 164;
      pbStep2.TabStop = false;
      // 
      // pbStep1
      // 
      pbStep1.Anchor = System.Windows.Forms.AnchorStyles.Top;
      pbStep1.BackColor = System.Drawing.Color.Transparent;
      pbStep1.Image = Resources.step1;
      pbStep1.Location = new System.Drawing.Point(9, 0);
      pbStep1.Margin = new System.Windows.Forms.Padding(0);
      pbStep1.Name = "pbStep1";
      pbStep1.Size = new System.Drawing.Size(12, 12);
      pbStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      pbStep1.TabIndex = 163;
      pbStep1.TabStop = false;
      // 
      // btnClose
      // 
      btnClose.AutoSize = true;
      btnClose.BackColor = System.Drawing.Color.Transparent;
      btnClose.FlatAppearance.BorderSize = 0;
      btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 64, 64);
      btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      btnClose.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      btnClose.ForeColor = System.Drawing.Color.White;
      btnClose.Image = Resources.close;
      btnClose.Location = new System.Drawing.Point(725, 0);
      btnClose.Name = "btnClose";
      btnClose.Size = new System.Drawing.Size(25, 25);
      btnClose.TabIndex = 168;
      btnClose.TabStop = false;
      btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      btnClose.UseVisualStyleBackColor = false;
      btnClose.Click += new System.EventHandler(OnCloseClick);
      // 
      // Wizard
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      BackgroundImage = Resources.background;
      BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      ClientSize = new System.Drawing.Size(750, 400);
      Controls.Add(btnClose);
      Controls.Add(transparentTableLayoutPanelSteps);
      Controls.Add(transparentTablePanelSkip);
      Controls.Add(btnNext);
      Controls.Add(wizardChromeSteps1);
      Controls.Add(wizardEdgeSteps1);
      Controls.Add(wizardFirefoxSteps1);
      DoubleBuffered = true;
      Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "Wizard";
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      Text = "Wizard";
      Resize += new System.EventHandler(OverlayWindow_Resize);
      ((System.ComponentModel.ISupportInitialize)(btnNext)).EndInit();
      transparentTablePanelSkip.ResumeLayout(false);
      transparentTablePanelSkip.PerformLayout();
      transparentTableLayoutPanelSteps.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(pbStep3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pbStep2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pbStep1)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
