/*
 * Provides a picture-box checkbox whose displayed Image is picked from three inputs: the
 * three-valued State, the Checked flag and the mouse phase (normal, tracking while hovered,
 * pressed). The mouse handlers and the Checked and State setters all end by calling one of the
 * shared pickers, OnRefreshStateNormal or OnRefreshStatePressed, or by choosing a tracking image
 * directly, so the most recent call decides the image. A mouse down can toggle Checked, or it can
 * be confined to ActiveArea and reported through MouseOutsideActiveDown. OnPaint draws an optional
 * overlay image over the chosen image.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.ComponentModel;
namespace DALLELOR.UI {
    [Description("Button which uses image as background for each of 4 states: normal, pressed, tracking and disabled.")]
    public class ImageCheckBox : System.Windows.Forms.PictureBox {
        /// <summary>
        /// Backing field for OverlayOffset, in pixels along y.
        /// </summary>
        int _offset = 0;
        bool _checked = false;
        /// <summary>
        /// Raised only when Checked actually changes value, whether by a mouse click or by code.
        /// </summary>
        public event EventHandler CheckedChanged;
        /// <summary>
        /// Raised instead of any toggling when HasActiveArea is on and the press lands outside
        /// ActiveArea.
        /// </summary>
        public event MouseEventHandler MouseOutsideActiveDown;
        /// <summary>
        /// A public field that is assigned once in the constructor, so later resizes do not update
        /// it unless a caller sets it again.
        /// </summary>
        public Rectangle ActiveArea; // active area to react on mouse down etc.
        [Browsable(true)]
        public bool HasActiveArea {
            get; set;
        }
        private ImageCheckBoxState _state = ImageCheckBoxState.Neutral;
        public ImageCheckBox() {
            // Runs first so the designer setup is complete before ActiveArea copies the client
            // rectangle.
            this.InitializeComponent();
            this.ActiveArea = this.ClientRectangle;
            this.AutoScaleMode = AutoScaleMode.Dpi;
        }
        public AutoScaleMode AutoScaleMode {
            get; set;
        }
        #region Advanced Image
        [Category("Appearance")]
        public Image ImageTrackingGoodChecked { get; set; }
        [Category("Appearance")]
        public Image ImageTrackingNeutralChecked { get; set; }
        [Category("Appearance")]
        public Image ImageTrackingBadChecked { get; set; }
        [Category("Appearance")]
        public Image ImageTrackingGoodUnchecked { get; set; }
        [Category("Appearance")]
        public Image ImageTrackingNeutralUnchecked { get; set; }
        [Category("Appearance")]
        public Image ImageTrackingBadUnchecked { get; set; }
        [Category("Appearance")]
        public Image ImageNormalGoodChecked { get; set; }
        [Category("Appearance")]
        public Image ImageNormalNeutralChecked { get; set; }
        [Category("Appearance")]
        public Image ImageNormalBadChecked { get; set; }
        [Category("Appearance")]
        public Image ImageNormalGoodUnchecked { get; set; }
        [Category("Appearance")]
        public Image ImageNormalNeutralUnchecked { get; set; }
        [Category("Appearance")]
        public Image ImageNormalBadUnchecked { get; set; }
        [Category("Appearance")]
        public Image ImagePressGood { get; set; }
        [Category("Appearance")]
        public Image ImagePressNeutral { get; set; }
        [Category("Appearance")]
        public Image ImagePressBad { get; set; }
        [Category("Appearance")]
        [Description("Image to draw on over existing image")]
        public Image OverlayImage { get; set; }
        [Browsable(true)]
        [DefaultValue(false)]
        public bool Checked {
            get { return _checked; }
            set {
                // Returning early on an equal value keeps CheckedChanged from firing when the
                // value does not change.
                if (value == _checked) {
                    return;
                }
                _checked = value;
                // A click-driven toggle shows the pressed image, which stays until OnMouseUp
                // restores the normal image. With CheckedHold the value only changes from code, so
                // the normal image is shown straight away.
                if (!CheckedHold) {
                    this.OnRefreshStatePressed();
                }
                else {
                    this.OnRefreshStateNormal();
                }
                this.Invalidate(); // force refresh
                if (CheckedChanged != null) {
                    CheckedChanged(this, EventArgs.Empty);
                }
            }
        }
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Does not change state of checked on mouse click.")]
        public bool CheckedHold { get; set; }
        [Browsable(true)]
        [DefaultValue(ImageCheckBoxState.Neutral)]
        public ImageCheckBoxState State {
            get { return this._state; }
            // Unlike Checked, this setter has no equality check and raises no event, so each
            // assignment redraws with the normal image.
            set {
                this._state = value;
                this.OnRefreshStateNormal();
                this.Invalidate(); // force refresh
            }
        }
        /// <summary>
        /// Hovering picks the tracking image for the current State and Checked pair, for example
        /// Good and unchecked gives ImageTrackingGoodUnchecked.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            switch (this._state) {
                case ImageCheckBoxState.Bad:
                    this.Image = Checked ? ImageTrackingBadChecked : ImageTrackingBadUnchecked;
                    break;
                case ImageCheckBoxState.Neutral:
                    this.Image = Checked ? ImageTrackingNeutralChecked : ImageTrackingNeutralUnchecked;
                    break;
                case ImageCheckBoxState.Good:
                    this.Image = Checked ? ImageTrackingGoodChecked : ImageTrackingGoodUnchecked;
                    break;
            }
        }
        /// <summary>
        /// Leaving the control drops the tracking image back to the normal one.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.OnRefreshStateNormal();
        }
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // The active-area test applies only when HasActiveArea is true. Otherwise the whole
            // control reacts.
            if (HasActiveArea && !ActiveArea.Contains(e.X, e.Y)) {
                if (MouseOutsideActiveDown != null) {
                    MouseOutsideActiveDown(this, e);
                }
                return;
            }
            // Setting Checked here runs its setter, which swaps the image, redraws and raises
            // CheckedChanged. With CheckedHold the value is left alone and only the pressed image
            // is shown.
            if (!CheckedHold) {
                Checked = !Checked;
            }
            else {
                this.OnRefreshStatePressed();
            }
        }
        /// <summary>
        /// Restores the normal image on release even if the pointer is still over the control, so
        /// the tracking image does not come back until the pointer re-enters.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            this.OnRefreshStateNormal();
        }
        /// <summary>
        /// Chooses among six normal images by State and Checked. A State value outside the three
        /// cases leaves Image unchanged.
        /// </summary>
        private void OnRefreshStateNormal() {
            switch (this._state) {
                case ImageCheckBoxState.Bad:
                    Image = Checked ? ImageNormalBadChecked : ImageNormalBadUnchecked;
                    break;
                case ImageCheckBoxState.Neutral:
                    Image = Checked ? ImageNormalNeutralChecked : ImageNormalNeutralUnchecked;
                    break;
                case ImageCheckBoxState.Good:
                    Image = Checked ? ImageNormalGoodChecked : ImageNormalGoodUnchecked;
                    break;
            }
        }
        /// <summary>
        /// Pressed images do not depend on Checked. When the pressed image for a State is null, the
        /// matching normal image is used instead.
        /// </summary>
        private void OnRefreshStatePressed() {
            switch (this._state) {
                case ImageCheckBoxState.Bad:
                    this.Image = ImagePressBad ?? (Checked ? ImageNormalBadChecked : ImageNormalBadUnchecked);
                    break;
                case ImageCheckBoxState.Neutral:
                    this.Image = ImagePressNeutral ?? (Checked ? ImageNormalNeutralChecked : ImageNormalNeutralUnchecked);
                    break;
                case ImageCheckBoxState.Good:
                    this.Image = ImagePressGood ?? (Checked ? ImageNormalGoodChecked : ImageNormalGoodUnchecked);
                    break;
            }
        }
        /// <summary>
        /// The setter redraws at once so that OnPaint uses the new offset.
        /// </summary>
        [Category("Appearance")]
        [Description("Offset of the overlay image on y-scale. Use positive numbers to move it up, negative to move it down")]
        public int OverlayOffset {
            get {
                return this._offset;
            }
            set {
                this._offset = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// The base draws the state image first, then the overlay is painted on top. Nothing is
        /// drawn when either image is null.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
            if (this.OverlayImage != null && this.Image != null) {
                // Centred on the state image's size, not the control's: image 100 wide, overlay 40
                // wide gives x = 30. The overlay is then drawn at its own Width and
                // Height.
                int xcent = (this.Image.Width - this.OverlayImage.Width) / 2;
                // The offset is subtracted before halving, so it moves the overlay by half its
                // value. With an image 100 high and an overlay 40 high, offset 0 gives y = 30 and
                // offset 20 gives (100 - 20 - 40) / 2 = 20, which is 10 pixels higher.
                int ycent = (this.Image.Height - this.OverlayOffset - this.OverlayImage.Height) / 2;
                pe.Graphics.DrawImage(this.OverlayImage, xcent, ycent, this.OverlayImage.Width, this.OverlayImage.Height);
            }
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose(true). The base call then
            // releases the control's own resources in both cases.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // FlatButton
            // 
            this.Name = "FlatButton";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
