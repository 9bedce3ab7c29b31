/*
 * Holds the app-wide colors, one font, one brush and two alignment helpers in the top-level part
 * of the partial Skin class; the nested classes in the other files group settings by control.
 * Every field here is public static and can be reassigned, except the readonly
 * ScreenBeforeCleanHtmlColor string. These fields initialize in textual order when Skin is first
 * used, and nested classes that read GlobalTextColor cause that to happen first. The two extension
 * methods split a ContentAlignment, one of nine grid positions, into its vertical and its
 * horizontal StringAlignment.
 */
using System;
using System.Drawing;

namespace DALLELOR.UI
{
    /// <summary>
    /// Each UI widget class contains a colors and font configuration class.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal static partial class Skin
    {
        /// <summary>
        /// Returns the row of the alignment: any Top value gives Near, Middle gives Center and
        /// Bottom gives Far, so BottomCenter yields Far. Because it is an extension method, callers
        /// can write alignment.ConvertContentAlignmentToVerticalStringAlignment().
        /// </summary>
        public static StringAlignment ConvertContentAlignmentToVerticalStringAlignment(this ContentAlignment alignment)
        {
            StringAlignment stringAlignmentVertical;

            switch(alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight: 
                    {
                        stringAlignmentVertical = StringAlignment.Near;
                        break;
                    }
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight: 
                    {
                        stringAlignmentVertical = StringAlignment.Center;
                        break;
                    }
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight: 
                    {
                        stringAlignmentVertical = StringAlignment.Far;
                        break;
                    }
                // Catches any value that matches none of the nine named members, such as
                // (ContentAlignment)0, and falls back to Near.
                default:
                    {
                        stringAlignmentVertical = StringAlignment.Near;
                        break;
                    }
            }

            return stringAlignmentVertical;
        }

        /// <summary>
        /// Returns the column: Left gives Near, Center gives Center and Right gives Far, so
        /// TopRight yields Far. There is no default branch, so an unmatched value keeps the initial
        /// Near, the same fallback as the vertical method.
        /// </summary>
        public static StringAlignment ConvertContentAlignmentToHorizontalStringAlignment(this ContentAlignment alignment)
        {
            var stringAlignmentHorizontal = StringAlignment.Near;

            switch(alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft: 
                    {
                        stringAlignmentHorizontal = StringAlignment.Near;
                        break;
                    }
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter: 
                    {
                        stringAlignmentHorizontal = StringAlignment.Center;
                        break;
                    }
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight: 
                    {
                        stringAlignmentHorizontal = StringAlignment.Far;
                        break;
                    }
            }

            return stringAlignmentHorizontal;
        }

        /// <summary>
        /// The initializers of Calendar, CheckBox and CustomFields read this field. Each copies the
        /// value when its class is first used, so reassigning it afterwards does not change those
        /// copies.
        /// </summary>
        public static Color GlobalTextColor = Color.White;
        public static Color TenebrisTextColor = Color.Black;

        //HEADER BUTTONS
        public static Color HeaderButton = Color.Black;

        //LABELS
        public static Color PhoneNumberColor = Color.Black;

        //COLOR
        public static Color LightTextColor = Color.White;
        /// <summary>
        /// Opaque (255, 76, 76). OverlayThreats, FlatAppearanceMouseOverBackColor and
        /// LabelCtpColor.ColorRedCryptedText use the same RGB in separate members.
        /// </summary>
        public static Color HighlightColor = Color.FromArgb(255, 76, 76);

        //REGISTER BUTTON
        public static Color RegisterButtonColor = Color.White;

        //BANNER/LABEL
        public static Color ScrStatusAltTextColor = Color.Black;
        
        //Close button left panel
        public static Color BtnCloseColor = Color.Transparent;

        //ComboBox backround and border
        public static Color ComboBackAndBorderColor = Color.White;

        //Disabled label text color
        public static Color LabelDisabledTextColor = Color.FromArgb(151, 159, 170);
        public static Color LineColor = Color.FromArgb(43, 43, 43);
        public static Color OverlayThreats = Color.FromArgb(255, 76, 76);

        /// <summary>
        /// Both Color fields below parse this string, so it must stay declared above them;
        /// otherwise it would still be null when they read it. #1bb325 parses to opaque (27, 179,
        /// 37), the RGB of Banner.SuccessColor.
        /// </summary>
        public static readonly string ScreenBeforeCleanHtmlColor = "#1bb325".ToLower();
        public static Color OverlayPart2AndNeedLicense = ColorTranslator.FromHtml(ScreenBeforeCleanHtmlColor);


        //CLEAN  COLOR AFTER FIX ALL 
        public static Color OverLayColor = ColorTranslator.FromHtml(ScreenBeforeCleanHtmlColor);

        public static Color OverLayButton = Color.White;
        public static Color FlatAppearanceMouseOverBackColor = Color.FromArgb(255, 76, 76);
        public static Color FlatAppearanceMouseOverBackColorSettings = Color.WhiteSmoke;
        // popup site about
        public static Color PopAboutTextColor = Color.FromArgb(244, 107, 28);
        public static Color PopVpnColor = Color.LimeGreen;
        public static Color TrackingWelcomeTextColor = Color.FromArgb(98, 115, 140);
        public static Color TrackingOpacityColor = Color.FromArgb(60, Color.LightSlateGray);

        //HISTORY COLORS
        public static Color TrackingTitleColor = Color.FromArgb(75, 162, 205);

        public static Color WizardsTextColor = Color.FromArgb(98, 115, 140);

        public static class FontCustom
        {
            /// <summary>
            /// Size 18 is in points, the unit this Font constructor uses. One instance is created
            /// and shared by every reader.
            /// </summary>
            public static Font LctpFont = new Font("Trebuchet MS", 18, FontStyle.Bold);
        }

        /// <summary>
        /// Every Color here except ColorBlue is white. ColorRedCryptedText is a Brush, a single
        /// SolidBrush shared by all callers.
        /// </summary>
        public static class LabelCtpColor
        {
            public static Color ColorNeutral = Color.White;
            public static Color ColorGreen = Color.White;
            public static Color ColorOrange = Color.White;
            public static Color ColorOrangeDark = Color.White;
            public static Color ColorBlue = Color.FromArgb(93, 172, 210);
            public static Color ColorRed = Color.White;
            public static Brush ColorRedCryptedText = new SolidBrush(Color.FromArgb(255, 76, 76));
        }

        //SCAN SPINNER COLOR 
        public static Color ScanSpinnerColor = Color.FromArgb(244, 107, 28);

        //TOOLTIP COLORS
        public static Color TooltipBackColor = Color.FromArgb(43, 43, 43);
        public static Color GrayBorderColor = Color.FromArgb(122, 131, 145);

        public static Color UnderlineColor = Color.FromArgb(255, 130, 49);
        public static Color Underline = Color.FromArgb(235, 171, 26);

        public static Color Orange = Color.FromArgb(245, 183, 15);
        /// <summary>
        /// #f46b1c parses to (244, 107, 28), the same RGB as DarkWebGreen below, so both fields
        /// start as the same color.
        /// </summary>
        public static Color DarkWebYellow = ColorTranslator.FromHtml("#f46b1c");
        public static Color DarkWebGreen = Color.FromArgb(244, 107, 28);

        //TRIAL COLOR UPGRADE SECTION
        public static Color TrialTextColor = Color.FromArgb(236, 204, 0);

        //TENEBRIS POP UP COLORS
        public static class Popup
        {
            /// <summary>
            /// The three-argument FromArgb gives opaque RGB, so 255 here is the red value, not
            /// alpha.
            /// </summary>
            public static Color ColorBackground = Color.FromArgb(255, 64, 64);
            public static Color PasswordPopupDomainBackColor = Color.FromArgb(244, 107, 28);
        }
    }
}
