/*
 * Displays up to four differently coloured text segments in a Windows Forms control by hosting a
 * WPF TextBlock inside an ElementHost that fills the control. String1–String4 and
 * TextColorString1–4 only store values. Whenever the Text property is assigned, the visible text
 * is rebuilt from them, each segment as its own coloured Run, so they must be set before Text. The
 * block wraps, aligns top-left and uses 14-unit Trebuchet MS on a transparent background.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using ElementHost = System.Windows.Forms.Integration.ElementHost;
using FlowDirection = System.Windows.FlowDirection;
using FontStyle = System.Drawing.FontStyle;
using TextAlignment = System.Windows.TextAlignment;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Color = System.Windows.Media.Color;

namespace DALLELOR.UI
{
    public class WpfTextBlock : System.Windows.Forms.UserControl
    {
        private IContainer components;

        /// <summary>
        /// The four segments, shown in order with no separator between them.
        /// </summary>
        private string _string1;
        private string _string2;
        private string _string3;
        private string _string4;

        private System.Windows.Media.Color _foreGroundColor;
        private System.Windows.Media.Color _string1TextColor;
        private System.Windows.Media.Color _string2TextColor;
        private System.Windows.Media.Color _string3TextColor;
        /// <summary>
        /// Until assigned, each of these is the default Color value, whose alpha is 0, so a segment
        /// whose colour was never set draws fully transparent.
        /// </summary>
        private System.Windows.Media.Color _string4TextColor;

        private System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost();
        protected System.Windows.Controls.TextBlock textBlock = new System.Windows.Controls.TextBlock();

        public WpfTextBlock()
        {
            // Copies the ARGB channels of the skin's System.Drawing colour into a WPF colour. This
            // foreground applies only to text whose Run has no colour of its own.
            _foreGroundColor = Color.FromArgb(Skin.GlobalTextColor.A, Skin.GlobalTextColor.R, Skin.GlobalTextColor.G, Skin.GlobalTextColor.B);
            textBlock.Foreground = new SolidColorBrush(_foreGroundColor);
            textBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            textBlock.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            textBlock.Background = System.Windows.Media.Brushes.Transparent;

            textBlock.FontFamily = new System.Windows.Media.FontFamily("Trebuchet MS");
            // WPF font sizes are in device-independent units of 1/96 inch, not points.
            textBlock.FontSize = 14d;
            textBlock.FontStyle = System.Windows.FontStyles.Normal;
            textBlock.Padding = new System.Windows.Thickness(0);
            textBlock.TextAlignment = TextAlignment.Left;
            textBlock.TextWrapping = System.Windows.TextWrapping.Wrap;

            // Filling the control lets the TextBlock's width follow the control's width, and
            // wrapping is measured against that width.
            elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost.Name = "elementHost";
            elementHost.Child = textBlock;

            this.Controls.Add(elementHost);
        }

        

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // Returns the TextBlock's current text as built from its runs, not a stored copy of
            // the last assigned value.
            get { return textBlock.Text; }
            // The assigned value is not used: the inlines are cleared and rebuilt from
            // String1–String4 with their matching colours, each run getting a fresh brush.
            // Assigning any value therefore redraws the current segments.
            set
            {
                textBlock.Inlines.Clear();
                textBlock.Inlines.Add(new Run(String1) { Foreground = new System.Windows.Media.SolidColorBrush(TextColorString1) });
                textBlock.Inlines.Add(new Run(String2) { Foreground = new System.Windows.Media.SolidColorBrush(TextColorString2) });
                textBlock.Inlines.Add(new Run(String3) { Foreground = new System.Windows.Media.SolidColorBrush(TextColorString3) });
                textBlock.Inlines.Add(new Run(String4) { Foreground = new System.Windows.Media.SolidColorBrush(TextColorString4) });
            }
        }

        /// <summary>
        /// Storing a segment does not change the display until Text is next assigned.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string String1
        {
            get { return _string1; }
            set
            {
                _string1 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string String2
        {
            get { return _string2; }
            set
            {
                _string2 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string String3
        {
            get { return _string3; }
            set
            {
                _string3 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string String4
        {
            get { return _string4; }
            set
            {
                _string4 = value;
            }
        }

        /// <summary>
        /// As with the segment setters, a new colour takes effect only at the next Text assignment.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextColorString1
        {
            get { return _string1TextColor; }
            set
            {
                _string1TextColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextColorString2
        {
            get { return _string2TextColor; }
            set
            {
                _string2TextColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextColorString3
        {
            get { return _string3TextColor; }
            set
            {
                _string3TextColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TextColorString4
        {
            get { return _string4TextColor; }
            set
            {
                _string4TextColor = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose releases and sets font-based autoscaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
