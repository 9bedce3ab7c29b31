using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using OpacityWindowWpf.Translation;

namespace OpacityWindowWpf
{

    /// <summary>
    /// Interaction logic for GuideTrackingSupport.xaml
    /// </summary>
    public partial class GuideTrackingSupport : UserControl, ISwitchable
    {
        private readonly Path PanelGridPath;

        public GuideTrackingSupport()
        {
            InitializeComponent();

            TextBlockText.Text = Strings.UserGuide_SetScreenContent_For_more_information_and_instructions_in_our_Support_Center__;
            TextBlockNext.Text = Strings.ScreenTracking_MoveNext_Finish;
            TextBlockBack.Text = Strings.TxtGoBack;
            TextBlockClickHere.Text = Strings.UserGuide_SetScreenContent_click_here_;

            TextBlockText.Foreground = TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);
            TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColorStress);

            // Set name
            Name = "SupportTracking";

            PanelGridPath = new Path
            {
                Name = "GridTrackingSupport",
                Stroke = Brushes.Black,
                Fill = Brushes.Black,
                Opacity = 0.7d,
                Margin = new Thickness(0),
                Stretch = Stretch.Fill,
                Width = Width,
                Height = Height
            };

            var rectCanvas = new RectangleGeometry(new Rect(0, 0, Width, Height));

            PanelGridPath.Data = rectCanvas;
            PanelTrackingSupport.Children.Add(PanelGridPath);

            // Change the order of the Z-axis /////////////////////////////
            var newChildren = new List<UIElement>();

            foreach (UIElement child in PanelTrackingSupport.Children)
                newChildren.Add(child);

            newChildren.Reverse();

            PanelTrackingSupport.Children.Clear();

            foreach (var child in newChildren)
                PanelTrackingSupport.Children.Add(child);
        }

        public delegate void Next(int step);

        public event Next NextClicked;

        public delegate void Back(int step);

        public event Back BackClicked;

        public delegate void HidePanel();

        public event HidePanel HideClicked;

        public delegate void Support(UserControl userControl);

        public event Support SupportClicked;

        private void ArrowRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            NextClicked?.Invoke(1);
        }

        private void ArrowLeft_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BackClicked?.Invoke(-1);
        }


        private void ImageClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            HideClicked?.Invoke();
        }

        private void OnSupportClicked(object sender, MouseButtonEventArgs e)
        {
            SupportClicked?.Invoke(this);
        }

        public void ForwardedObjectState(object state)
        {
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var dot = (Image)sender;

            if (dot?.Tag != null)
            {
                var o = dot.Tag;
                var number = 0;

                try
                {
                    number = Convert.ToInt32(o);
                }
                catch (Exception)
                {
                    // ignored
                }

                BackClicked?.Invoke(number);
            }
        }
    }
}
