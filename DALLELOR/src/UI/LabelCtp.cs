/*
 * Label that shows an issue count as a coloured severity image, with a count or level word drawn
 * over it. Setting IssueCount picks a level, either by fixed scanner thresholds or by dividing by
 * ErrorRange, and clamps it to the last entry in Images. Through ImageIndex it then swaps the
 * background image and calls SetTextColor, which chooses the colour and rebuilds TextNovi. OnPaint
 * draws that image stretched over the control, then draws TextNovi either centred or, when
 * SplittedText is on, as two halves around a separator. Images, ScannerType, OnlyNumbers,
 * SplittedText and CriptedCount have to be set before IssueCount, because only the IssueCount
 * setter rebuilds the text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Util;

namespace DALLELOR.UI
{
    public class LabelCtp : Label
    {
        /// <summary>
        /// Last value set through IssueCount; SetErrorLevel reads it directly.
        /// </summary>
        private int _issueCount;

        /// <summary>
        /// Severity images indexed by level. The IssueCount setter clamps the level to the last
        /// entry, so a shorter list caps the highest level shown.
        /// </summary>
        private List<Image> _images = new List<Image>();

        /// <summary>
        /// Divisor for the non-scanner level. With 4, counts 0-3 give level 0, counts 4-7 give
        /// level 1, and so on.
        /// </summary>
        private int _errorRange = 4;

        /// <summary>
        /// -1 means no level has been applied yet. The ImageIndex setter stores a value even when
        /// it then returns without changing the image.
        /// </summary>
        private int _imageIndex = -1;

        /// <summary>
        /// Colour actually used for the centred text. SetTextColor overwrites it with one of the
        /// four level colours each time a level is applied.
        /// </summary>
        private Color _foreColor = Skin.LabelCtpColor.ColorNeutral;

        private Color _foreColorGreen = Skin.LabelCtpColor.ColorGreen;

        private Color _foreColorOrange = Skin.LabelCtpColor.ColorOrange;

        private Color _foreColorOrangeDark = Skin.LabelCtpColor.ColorOrangeDark;

        private Color _foreColorRed = Skin.LabelCtpColor.ColorRed;

        private string _textNovi;

        private bool _onlyNumbers;

        private object _tag;

        private int _scannerType = 0;

        /// <summary>
        /// Text drawn by OnPaint. The setter does not invalidate, so a direct assignment shows only
        /// on the next repaint; SetTextColor's assignments are followed by the Invalidate in
        /// ImageIndex. A '|' in the text selects the split layout when SplittedText is set.
        /// </summary>
        [Category("Appearance")]
        [Description("Text to draw over the control")]
        [Browsable(true)]
        public string TextNovi
        {
            get { return _textNovi; }
            set { _textNovi = value; }
        }
       
        /// <summary>
        /// When true, SetTextColor appends '|' and CriptedCount to the level text, and OnPaint
        /// draws the two parts side by side. Changing this field alone does not rebuild the text.
        /// </summary>
        public bool SplittedText = false;

        /// <summary>
        /// Second number in the split layout. It is read only when SetTextColor runs.
        /// </summary>
        public int CriptedCount = 0;

        /// <summary>
        /// Sets the current text colour directly, but the next level change replaces it with the
        /// matching level colour.
        /// </summary>
        [Category("Appearance")]
        [Description("Color of the text drawn in foreground. Neutral")]
        [Browsable(true)]
        public Color TextColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text drawn in foreground.")]
        [Browsable(true)]
        public Color TextColorGreen
        {
            get { return _foreColorGreen; }
            set
            {
                _foreColorGreen = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text drawn in foreground.")]
        [Browsable(true)]
        public Color TextColorOrange
        {
            get { return _foreColorOrange; }
            set
            {
                _foreColorOrange = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text drawn in foreground.")]
        [Browsable(true)]
        public Color TextColorOrangeDark
        {
            get { return _foreColorOrangeDark; }
            set
            {
                _foreColorOrangeDark = value;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Color of the text drawn in foreground.")]
        [Browsable(true)]
        public Color TextColorRed
        {
            get { return _foreColorRed; }
            set
            {
                _foreColorRed = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Declared without override, so it hides Control.Tag. A value set through a LabelCtp
        /// reference is kept in _tag and is not what a Control-typed reference reads.
        /// </summary>
        [Category("Appearance")]
        [Description("Tag")]
        [Browsable(true)]
        public Object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Takes effect in level 0 outside scanner mode and in level 3. When set and the count is
        /// below 9999, the number is shown instead of the Low or High word.
        /// </summary>
        [Category("Appearance")]
        [Description("kad predje error range nece prikazati text high ili low vec samo count")]
        [Browsable(true)]
        public bool OnlyNumbers
        {
            get { return _onlyNumbers; }
            set { _onlyNumbers = value; }
        }

        /// <summary>
        /// Values of ScannerType: 1 selects the scanner thresholds and words, None the plain
        /// IssueCount / ErrorRange rule.
        /// </summary>
        public static class ControlType
        {
            public const int None = 0;
        }

        /// <summary>
        /// 1 switches SetErrorLevel to the fixed thresholds and SetTextColor to the Medium and Fair
        /// words; any other value uses IssueCount / ErrorRange.
        /// </summary>
        public int ScannerType
        {
            get { return _scannerType; }
            set { _scannerType = value; }
        }
        
        /// <summary>
        /// Draws Image over the whole client area, then TextNovi if it is set. In both layouts the
        /// text is placed 10 pixels below the vertical centre.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            

            if (Image != null)
                e.Graphics.DrawImage(Image, ClientRectangle);

            if (TextNovi != null)
            {
                using (StringFormat textFromat = new StringFormat())
                {
                    textFromat.Alignment = ContentAlignment.MiddleCenter.ConvertContentAlignmentToHorizontalStringAlignment();
                    textFromat.LineAlignment = ContentAlignment.MiddleCenter.ConvertContentAlignmentToVerticalStringAlignment();

                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    // Split layout: the text before the first '|' is drawn in red in the right
                    // half, and the text after it in white in the left half. So with "Low|3" the 3
                    // appears left of the separator and Low right of it. Pieces after a second '|'
                    // are not drawn.
                    if (TextNovi.Contains('|') && SplittedText)
                    {
                        var tmpText = TextNovi.Split('|');
                        var measuredText1 = TextRenderer.MeasureText(tmpText[0] + "|", this.Font);
                        var measuredText2 = TextRenderer.MeasureText(tmpText[1], this.Font);
                        // If either half is wider than half the control, the font shrinks by one
                        // point and the control repaints. This repeats until both halves fit or
                        // the next step would reach zero; a 100-pixel-wide control, for example,
                        // allows 50 pixels per half. The smaller font stays as the control's Font
                        // afterwards.
                        if ((measuredText1.Width > this.ClientRectangle.Width / 2 || measuredText2.Width > this.ClientRectangle.Width / 2) && this.Font.Size - 1 > 0)
                        {
                            this.Font = new Font(this.Font.FontFamily, this.Font.Size - 1, this.Font.Style);
                            this.Refresh();
                            return;
                        }
                        
                        int y = (this.ClientRectangle.Height / 2) - (measuredText1.Height / 2) + 10;
                         
                        // The left half spans x 0 to Width/2, and its text is right-aligned so it
                        // ends at the midline.
                        Rectangle rectangle1 = new Rectangle(0, y, this.ClientRectangle.Width / 2, measuredText1.Height);

                        using (StringFormat sfLeft = new StringFormat())
                        {
                            sfLeft.Alignment = ContentAlignment.MiddleRight.ConvertContentAlignmentToHorizontalStringAlignment();
                            sfLeft.LineAlignment = ContentAlignment.MiddleRight.ConvertContentAlignmentToVerticalStringAlignment();
                            e.Graphics.DrawString(tmpText[1], Font, Brushes.White, rectangle1, sfLeft);
                        }

                        // The separator is 4.5pt smaller where the font allows, and centred on the midline.
                        using (Font fontSeparator = new Font(this.Font.FontFamily, this.Font.Size - 4.5f > 0 ? this.Font.Size - 4.5f : this.Font.Size, this.Font.Style))
                        {
                            var measuredSeparator = TextRenderer.MeasureText("|", fontSeparator);
                            Rectangle separatorRectangle = new Rectangle(rectangle1.Width - (measuredSeparator.Width / 2), y, measuredSeparator.Width, measuredSeparator.Height);
                            using (StringFormat sfsSeparator = new StringFormat())
                            {
                                sfsSeparator.Alignment = ContentAlignment.MiddleCenter.ConvertContentAlignmentToHorizontalStringAlignment();
                                sfsSeparator.LineAlignment = ContentAlignment.MiddleCenter.ConvertContentAlignmentToVerticalStringAlignment();
                                e.Graphics.DrawString("|", fontSeparator, Brushes.White, separatorRectangle, sfsSeparator);
                            }
                        }

                        // The right half starts at the midline; its height reuses the first
                        // piece's measurement.
                        Rectangle rectangle2 = new Rectangle(rectangle1.Width, y, (this.ClientRectangle.Width / 2), measuredText1.Height);

                        using (StringFormat sfRight = new StringFormat())
                        {
                            sfRight.Alignment = ContentAlignment.MiddleLeft.ConvertContentAlignmentToHorizontalStringAlignment();
                            sfRight.LineAlignment = ContentAlignment.MiddleLeft.ConvertContentAlignmentToVerticalStringAlignment();

                            e.Graphics.DrawString(tmpText[0], Font, Skin.LabelCtpColor.ColorRedCryptedText, rectangle2, sfRight);
                        }
                    }
                    else
                    {
                        // Unsplit text is centred by its measured size and drawn in the colour
                        // chosen by SetTextColor; textFromat applies only here.
                        var sizeAsOne = TextRenderer.MeasureText(TextNovi, this.Font);
                        int x = (this.ClientRectangle.Width / 2) - (sizeAsOne.Width / 2);
                        int y = (this.ClientRectangle.Height / 2) - (sizeAsOne.Height / 2) + 10;
                        Rectangle rectangle = new Rectangle(x, y, sizeAsOne.Width, sizeAsOne.Height);

                        using (Brush stringBrush = new SolidBrush(_foreColor))
                        {
                            e.Graphics.DrawString(TextNovi, Font, stringBrush, rectangle, textFromat);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Applies a level. -1 or an out-of-range index is stored but leaves the image, text and
        /// colour untouched. A valid index loads the image, rebuilds the colour and text, and
        /// repaints.
        /// </summary>
        private int ImageIndex
        {
            get { return _imageIndex; }
            set
            {
                _imageIndex = value;
                if (_imageIndex == -1)
                    return;
                if (_imageIndex >= _images.Count || _imageIndex < -1)
                    return;
                Image = _images[_imageIndex];
                SetTextColor(_imageIndex);

                Invalidate();
            }
        }

        /// <summary>
        /// Chooses the colour for a level and rebuilds TextNovi from IssueCount; an index other
        /// than 0 to 3 changes nothing.
        /// </summary>
        private void SetTextColor(int _imageIndex)
        {
            switch (_imageIndex)
            {
                case 0:
                    _foreColor = TextColorGreen;
                    // In scanner mode, level 0 shows '-' for no issues; otherwise it shows the
                    // count, or the Low word from 9999 upwards.
                    if (this.ScannerType == 1)
                    {
                        if (this.IssueCount == 0)
                        {
                            this.TextNovi = "-";
                        }
                        else
                        {
                            TextNovi = this.IssueCount < 9999 ? IssueCount.ToString() : Translation.Strings.Low;
                        }
                    }
                    else
                    {
                        TextNovi = OnlyNumbers && IssueCount < 9999 ? IssueCount.ToString() : Translation.Strings.Low;
                    }
                    
                    if (SplittedText)
                        TextNovi = TextNovi + "|" + CriptedCount;
                    break;

                // Levels 1 and 2 show the Medium or Fair word in scanner mode and the raw count
                // otherwise, whatever OnlyNumbers is.
                case 1:
                    _foreColor = TextColorOrange;
                    TextNovi = this.ScannerType == 1 ? Translation.Strings.Medium : IssueCount.ToString();
                    if (SplittedText)
                        TextNovi = TextNovi + "|" + CriptedCount;
                    break;

                case 2:
                    _foreColor = TextColorOrangeDark;
                    TextNovi = this.ScannerType == 1 ? Translation.Strings.Fair : IssueCount.ToString();
                    if (SplittedText)
                        TextNovi = TextNovi + "|" + CriptedCount;
                    break;

                // Level 3 shows the count only with OnlyNumbers set and fewer than 9999 issues.
                // Scanner mode with 12000 issues, for example, always shows High.
                case 3:
                    _foreColor = TextColorRed;
                    TextNovi = OnlyNumbers && IssueCount < 9999 ? IssueCount.ToString() : Translation.Strings.High;
                    if (SplittedText)
                        TextNovi = TextNovi + "|" + CriptedCount;
                    break;
            }
        }

        [Browsable(true)]
        [Description("Number of errors which will move indicator level up.")]
        [DefaultValue(5)]
        public int ErrorRange
        {
            get { return _errorRange; }
            set
            {
                // A zero is ignored and the previous divisor kept, so the division in
                // SetErrorLevel never has zero as its divisor.
                if (value == 0)
                    return;

                _errorRange = value;
            }
        }

        public int IssueCount
        {
            get { return _issueCount; }
            set
            {
                _issueCount = value;
                // Worked example outside scanner mode: ErrorRange 4 and 9 issues give level 2.
                // With three images that stays 2; with two it is clamped to 1. An empty list gives
                // -1, which ImageIndex ignores.
                int errorLevel = SetErrorLevel();
                // A null list stops here, with the count stored but the image and text unchanged.
                if (Images == null)
                {
                    return;
                }
                if (errorLevel >= Images.Count)
                    errorLevel = Images.Count - 1;
                ImageIndex = errorLevel;
                Invalidate();
            }
        }

        /// <summary>
        /// Returns the level for _issueCount without side effects. In scanner mode, below 500 gives
        /// 0, 500-2499 gives 1, 2500-9999 gives 2, 10000 and up gives 3, and a negative count stays
        /// 0. Otherwise it uses integer division, so 7/4 is 1, and a negative count can give a
        /// negative level that ImageIndex ignores.
        /// </summary>
        private int SetErrorLevel()
        {
            int selector = 0;
            if (this.ScannerType == 1)
            {
                if (_issueCount >= 0 && _issueCount < 500)
                {
                    selector = 0;
                }
                else if (_issueCount >= 500 && _issueCount < 2500)
                {
                    selector = 1;
                }
                else if (_issueCount >= 2500 && _issueCount < 10000)
                {
                    selector = 2;
                }
                else if (_issueCount >= 10000)
                {
                    selector = 3;
                }
            }
            else
            {
                selector = _issueCount / _errorRange;
            }
            return selector;
        }

        public List<Image> Images
        {
            get { return _images; }
            set { _images = value; }
        }
        
        /// <summary>
        /// True when the point lies strictly inside the bounds of any screen; a point exactly on an
        /// edge counts as outside.
        /// </summary>
        private bool isPointVisibleOnAScreen(System.Drawing.Point p)
        {
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if ((p.X < screen.Bounds.Right))
                {
                    if ((p.X > screen.Bounds.Left))
                    {
                        if ((p.Y > screen.Bounds.Top))
                        {
                            if ((p.Y < screen.Bounds.Bottom))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks all four corners of the control's Left/Top/Right/Bottom, which are relative to
        /// its container (the screen for a top-level form). Right and Bottom lie one past the last
        /// pixel and the test is strict, so a control flush with a screen's right or bottom edge
        /// fails.
        /// </summary>
        private bool IsFormFullyVisible(Control f)
        {
            return (isPointVisibleOnAScreen(new System.Drawing.Point(f.Left, f.Top)) &&
                    isPointVisibleOnAScreen(new System.Drawing.Point(f.Right, f.Top)) &&
                    isPointVisibleOnAScreen(new System.Drawing.Point(f.Left, f.Bottom)) &&
                    isPointVisibleOnAScreen(new System.Drawing.Point(f.Right, f.Bottom)));            
        }
    }
}
