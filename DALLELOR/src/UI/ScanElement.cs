/*
 * A collapsible row in a scan list. Clicking it toggles IsActive, which swaps the arrow and icon,
 * hides the issue count and gauge, and shows either the attached animated panel (expanded, not
 * scanning) or the attached progress bar (expanded, scanning). IssuesCount pushes one count into
 * the label, the LevelIndicator gauge and the progress bar value. Clone builds a copy whose
 * Original points back here; a copy ignores clicks and gets its gauge images from Clone instead of
 * OnLoad. IsScanInProgress must be set before IsActive for the panel and progress bar to follow
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALLELOR.Properties;
using Perpetuum;

namespace DALLELOR.UI
{
    public class ScanElement : UserControl
    {
        private Image _imageNormal;
        private Image _imageActive;
        private bool _isActive;
        /// <summary>
        /// Backing value for IssuesCount; the setter also mirrors it into lIssueCount, leDamage and
        /// the progress bar.
        /// </summary>
        private int _issuesCount;
        public Perpetuum.Scanner[] Scanners { get; set; }
        /// <summary>
        /// Set only by Clone; non-null marks this row as a copy.
        /// </summary>
        public ScanElement Original;

        private IContainer components;
        private PictureBox imgImage;
        private PictureBox imgLine;
        private PictureBox imgArrow;
        private Label lTitle;
        private Label lDescription;
        private Label lIssueCount;
        /// <summary>
        /// Gauge driven by IssueCount and ErrorRange. Its Images list starts from the designer
        /// resource, and bar1 to bar4 are appended once, either in OnLoad or in Clone.
        /// </summary>
        private LevelIndicator leDamage;

        /// <summary>
        /// Style flags are applied after InitializeComponent has built the children. DoubleBuffer
        /// with AllPaintingInWmPaint paints off-screen, and SupportsTransparentBackColor lets
        /// BackColor be transparent.
        /// </summary>
        public ScanElement()
        {
            this.InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.DoubleBuffer, true);
        }

        public override Color ForeColor
        {
            get { return base.ForeColor;}
            set
            {
                base.ForeColor = value;
                // The child labels are given their own White ForeColor at design time, so they do
                // not inherit this one and must be set explicitly.
                lTitle.ForeColor = ForeColor;
                lDescription.ForeColor = ForeColor;
                lIssueCount.ForeColor = ForeColor;
            }
        }

        /// <summary>
        /// Runs on Load. Clones skip the bar images because Clone has already added them, so the
        /// list is not filled twice.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            imgImage.Image = ImageNormal;
            if (Original == null)
            {
                leDamage.Images.Add(Resources.bar1);
                leDamage.Images.Add(Resources.bar2);
                leDamage.Images.Add(Resources.bar3);
                leDamage.Images.Add(Resources.bar4);
            }

            // The progress bar's initial visibility follows IsActive.
            if (ProgressBarControl != null)
            {
                ((UserControl)ProgressBarControl).Visible = this.IsActive;
            }
        }

        /// <summary>
        /// Shown only while expanded and scanning. The code casts it to UserControl to set
        /// visibility, so the implementing type must derive from UserControl or the cast throws.
        /// </summary>
        [Browsable(true)]
        [Description("Progress bar attached to this control.")]
        public IProgressControl ProgressBarControl { get; set; }

        /// <summary>
        /// Shown while expanded and not scanning. Like ProgressBarControl, it is cast to
        /// UserControl, so its type must derive from UserControl.
        /// </summary>
        [Browsable(true)]
        [Description("Progress bar attached to this control.")]
        public IAnimatedPanel PanelControl { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to show when control is not active")]
        public Image ImageNormal { get { return _imageNormal; } set { _imageNormal = value; Invalidate(); } }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to show when control is active (mouse over or scan in progress, or open).")]
        public Image ImageActive { get { return _imageActive; } set { _imageActive = value; Invalidate(); } }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Text to show on element.")]
        public string Title { 
            get { return lTitle.Text; } 
            set { lTitle.Text = value; Invalidate(); } 
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Text to describe element.")]
        public string Description
        {
            get { return lDescription.Text; } 
            set { lDescription.Text = value; Invalidate(); }
        }

        /// <summary>
        /// Stored only in leDamage, so the gauge and this property cannot disagree.
        /// </summary>
        [Browsable(true)]
        [Description("Number of errors which will move indicator level up.")]
        [DefaultValue(5)]
        public int ErrorRange
        {
            get
            {
                return leDamage.ErrorRange;
            }
            set
            {
                // Zero is ignored and the previous range is kept.
                if (value == 0)
                    return;

                leDamage.ErrorRange = value;
            }
        }

        /// <summary>
        /// Collapses through IsActive, which already hides the panel, then zeroes the bar.
        /// IssuesCount and IsScanInProgress are left as they are.
        /// </summary>
        public void Reset()
        {
            IsActive = false;

            if (ProgressBarControl != null)
                ProgressBar.Value = 0;

            if (PanelControl != null)
                ((UserControl) PanelControl).Visible = false;
        }

        public int IssuesCount
        {
            get { return _issuesCount; }
            set
            {
                _issuesCount = value;
                leDamage.IssueCount = _issuesCount;
                lIssueCount.Text = _issuesCount.ToString();

                if (ProgressBarControl != null)
                {
                    // Wraps the count into 0..Maximum so the bar value stays in range; with
                    // Maximum 100, a count of 250 gives 250 % 101 = 48.
                    ProgressBar.Value = _issuesCount % (ProgressBar.Maximum + 1);
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// The setter recomputes every dependent visual from two flags. Active and not scanning
        /// shows the panel. Active and scanning shows the progress bar. Inactive hides both and
        /// restores the arrow, the line and the issue count.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;

                // While expanded, the issue count and gauge are hidden.
                ShowIssueCount(!_isActive);

                if (_isActive)
                {
                    imgArrow.Image = Resources.arrow_down;
                    imgImage.Image = ImageActive;
                }
                else
                {
                    imgArrow.Image = Resources.arrow_right;
                    // On collapse, keep the hover image if the cursor is still over the row, since
                    // MouseEnter will not fire again until it leaves.
                    if (ClientRectangle.Contains(PointToClient(Cursor.Position)))
                        imgImage.Image = ImageActive;
                    else
                        imgImage.Image = ImageNormal;
                }

                // The separator line is hidden while expanded, because the attached panel sits
                // under the row.
                imgLine.Visible = !_isActive;

                if (PanelControl != null)
                {
                    if ( _isActive && !IsScanInProgress )
                    {
                        // Prepared before it is made visible, then the animation is begun and
                        // ended straight away.
                        PanelControl.AnimationPrepare(1);
                        ((UserControl)PanelControl).Visible = true;
                        PanelControl.AnimationBegin();
                        PanelControl.AnimationEnd();
                    }
                    else
                    {
                        ((UserControl)PanelControl).Visible = false;
                    }
                }

                // The progress bar appears only while expanded and scanning.
                if (ProgressBarControl != null)
                    ((UserControl)ProgressBarControl).Visible = _isActive && IsScanInProgress;

                Invalidate();
            }
        }

        /// <summary>
        /// Null when no progress control is attached.
        /// </summary>
        public ProgressBarEx ProgressBar
        {
            get
            {
                if (ProgressBarControl == null)
                    return null;

                return ProgressBarControl.ProgressBar;
            }
        }

        /// <summary>
        /// A plain flag: setting it changes no visibility by itself, and the panel and progress bar
        /// only follow it on the next IsActive assignment.
        /// </summary>
        public bool IsScanInProgress { get; set; }

        /// <summary>
        /// Hover highlighting, wired to the control and every child, so moving between children
        /// keeps the icon in step.
        /// </summary>
        private void OnMouseEnter(object sender, EventArgs e)
        {
            // While expanded, the active image stays regardless of hover.
            if (_isActive)
                return;

            imgImage.Image = ImageActive;
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (_isActive)
                return;

            imgImage.Image = ImageNormal;
        }

        /// <summary>
        /// Wired to every child as well, so a click anywhere on the row toggles it. Clones also
        /// stay static.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Expanding or collapsing is locked while a scan runs.
            if (IsScanInProgress)
                return;

            // Clones carry Original and never expand or collapse when clicked.
            if (Original != null)
                return;

            IsActive = !IsActive;
        }

        /// <summary>
        /// Only the children's MouseUp is wired here. The control's own MouseUp is not, because
        /// that would make this call re-raise itself endlessly. The args pass through unchanged, so
        /// their coordinates are relative to the child that was clicked.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Raises this control's own MouseUp for clicks that land on child controls.
            this.OnMouseUp(e);
        }

        /// <summary>
        /// Builds a separate ScanElement carrying this one's text, colours, font, count and images.
        /// PanelControl, ProgressBarControl and IsActive are not copied, so the copy starts
        /// collapsed with nothing attached.
        /// </summary>
        public ScanElement Clone(bool activeSameAsNormal = true)
        {
            var element = new ScanElement();

            element.leDamage.Images.Add(Resources.bar1);
            element.leDamage.Images.Add(Resources.bar2);
            element.leDamage.Images.Add(Resources.bar3);
            element.leDamage.Images.Add(Resources.bar4);

            // Copied before IssuesCount, which pushes the count into the gauge.
            element.ErrorRange = ErrorRange;
            // Sets the icon before any Load. When the copy loads, OnLoad replaces it with
            // ImageNormal, which is assigned below.
            element.imgImage.Image = ImageNormal;
            element.IssuesCount = this.IssuesCount;
            element.Description = this.Description;
            element.Title = this.Title;
            // Goes through the overridden ForeColor, so all three labels take the source's colour.
            element.ForeColor = this.ForeColor;
            element.BackColor = this.BackColor;
            element.Font = this.Font;
            element.Original = this;

            // With activeSameAsNormal, both images are the source's active image, so the clone
            // always shows the highlighted icon.
            if (activeSameAsNormal)
            {
                element.ImageActive = this.ImageActive;
                element.ImageNormal = this.ImageActive;
            }
            else
            {
                element.ImageActive = this.ImageActive;
                element.ImageNormal = this.ImageNormal;
            }

            return element;
        }

        /// <summary>
        /// The label and gauge are always shown or hidden together. IsActive calls this with the
        /// inverse of its state.
        /// </summary>
        public void ShowIssueCount(bool show)
        {
            lIssueCount.Visible = show;
            leDamage.Visible = show;
        }

        /// <summary>
        /// Releases the designer component container, if any, before the base control disposes its
        /// children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout at a fixed 600 by 55 with DPI scaling. Every child routes MouseDown,
        /// MouseEnter, MouseLeave and MouseUp to the shared handlers. lIssueCount starts with a
        /// transparent ForeColor and becomes visible once the ForeColor property is set.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ScanElement));
            this.lTitle = new Label();
            this.lDescription = new Label();
            this.lIssueCount = new Label();
            this.imgLine = new PictureBox();
            this.imgArrow = new PictureBox();
            this.imgImage = new PictureBox();
            this.leDamage = new LevelIndicator();
            ((ISupportInitialize)this.imgLine).BeginInit();
            ((ISupportInitialize)this.imgArrow).BeginInit();
            ((ISupportInitialize)this.imgImage).BeginInit();
            ((ISupportInitialize)this.leDamage).BeginInit();
            this.SuspendLayout();

            this.lTitle.AutoSize = true;
            this.lTitle.BackColor = Color.Transparent;
            this.lTitle.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lTitle.ForeColor = Color.White;
            this.lTitle.Location = new Point(74, 2);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new Size(110, 18);
            this.lTitle.TabIndex = 3;
            this.lTitle.Text = "User && Password";
            this.lTitle.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.lTitle.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.lTitle.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.lTitle.MouseUp += new MouseEventHandler(this.OnMouseUp);

            this.lDescription.BackColor = Color.Transparent;
            this.lDescription.Font = new Font("Trebuchet MS", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lDescription.ForeColor = Color.White;
            this.lDescription.Location = new Point(74, 17);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new Size(353, 36);
            this.lDescription.TabIndex = 3;
            this.lDescription.Text = "A deep scan for exposed user password information";
            this.lDescription.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.lDescription.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.lDescription.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.lDescription.MouseUp += new MouseEventHandler(this.OnMouseUp);

            this.lIssueCount.Font = new Font("Trebuchet MS", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lIssueCount.ForeColor = Color.Transparent;
            this.lIssueCount.Location = new Point(427, 18);
            this.lIssueCount.Name = "lIssueCount";
            this.lIssueCount.Size = new Size(80, 20);
            this.lIssueCount.TabIndex = 3;
            this.lIssueCount.Text = "0";
            this.lIssueCount.TextAlign = ContentAlignment.MiddleCenter;
            this.lIssueCount.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.lIssueCount.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.lIssueCount.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.lIssueCount.MouseUp += new MouseEventHandler(this.OnMouseUp);

            this.imgLine.Image = Resources.line;
            this.imgLine.Location = new Point(11, 52);
            this.imgLine.Name = "imgLine";
            this.imgLine.Size = new Size(580, 2);
            this.imgLine.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgLine.TabIndex = 1;
            this.imgLine.TabStop = false;
            this.imgLine.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.imgLine.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.imgLine.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.imgLine.MouseUp += new MouseEventHandler(this.OnMouseUp);

            this.imgArrow.Image = Resources.arrow_right;
            this.imgArrow.Location = new Point(57, 9);
            this.imgArrow.Name = "imgArrow";
            this.imgArrow.Size = new Size(10, 10);
            this.imgArrow.TabIndex = 2;
            this.imgArrow.TabStop = false;
            this.imgArrow.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.imgArrow.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.imgArrow.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.imgArrow.MouseUp += new MouseEventHandler(this.OnMouseUp);

            this.imgImage.BackgroundImageLayout = ImageLayout.Stretch;
            this.imgImage.Location = new Point(12, 8);
            this.imgImage.Name = "imgImage";
            this.imgImage.Size = new Size(30, 30);
            this.imgImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgImage.TabIndex = 0;
            this.imgImage.TabStop = false;
            this.imgImage.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.imgImage.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.imgImage.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.imgImage.MouseUp += new MouseEventHandler(this.OnMouseUp);

            this.leDamage.Image = Resources.bar1;
            this.leDamage.Images = (List<Image>)resources.GetObject("leDamage.Images");
            this.leDamage.IssueCount = 0;
            this.leDamage.Location = new Point(519, 5);
            this.leDamage.Name = "leDamage";
            this.leDamage.Size = new Size(70, 38);
            this.leDamage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.leDamage.TabIndex = 4;
            this.leDamage.TabStop = false;
            this.leDamage.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.leDamage.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.leDamage.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.leDamage.MouseUp += new MouseEventHandler(this.OnMouseUp);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.imgLine);
            this.Controls.Add(this.leDamage);
            this.Controls.Add(this.lIssueCount);
            this.Controls.Add(this.lDescription);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.imgArrow);
            this.Controls.Add(this.imgImage);
            this.Margin = new Padding(0);
            this.Name = "ScanElement";
            this.Size = new Size(600, 55);
            this.Load += new EventHandler(this.OnLoad);
            this.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.MouseLeave += new EventHandler(this.OnMouseLeave);
            ((ISupportInitialize)this.imgLine).EndInit();
            ((ISupportInitialize)this.imgArrow).EndInit();
            ((ISupportInitialize)this.imgImage).EndInit();
            ((ISupportInitialize)this.leDamage).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
