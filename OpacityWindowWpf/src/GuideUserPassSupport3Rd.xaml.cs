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
    /// Interaction logic for GuideUserPassSupport3Rd.xaml
    /// </summary>
    public partial class GuideUserPassSupport3Rd : UserControl, ISwitchable

    {
        private readonly Path _panelGridPath;
        public delegate void Next(int step);
        public event Next NextClicked;
        public delegate void Back(int step);
        public event Back BackClicked;
        public delegate void HidePanel();
        public event HidePanel HideClicked;
        public delegate void Support(UserControl userControl);
        public event Support SupportClicked;

        public GuideUserPassSupport3Rd()
        {
            InitializeComponent();
            TextBlockText.Text = Strings.UserGuide_SetScreenContent_For_more_information_and_instructions_in_our_Support_Center__;
            TextBlockNext.Text = Strings.ScreenTracking_MoveNext_Finish;
            TextBlockBack.Text = Strings.TxtGoBack;
            TextBlockClickHere.Text = Strings.UserGuide_SetScreenContent_click_here_;
            TextBlockText.Foreground = TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);
            TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColorStress);

            this.Name = "SupportLogins";

            this._panelGridPath = new Path();
            _panelGridPath.Name = "GridLogins3";
            _panelGridPath.Stroke = System.Windows.Media.Brushes.Black;
            _panelGridPath.Fill = System.Windows.Media.Brushes.Black;
            _panelGridPath.Opacity = 0.7;
            _panelGridPath.Margin = new System.Windows.Thickness(0);
            _panelGridPath.Stretch = System.Windows.Media.Stretch.Fill;

            _panelGridPath.Width = Width;
            _panelGridPath.Height = Height;

            var rect = new Rect(0, 0, Width, Height);

            var geometry = new RectangleGeometry(rect);

            _panelGridPath.Data = geometry;

            PanelUserPass3Rd.Children.Add(_panelGridPath);


            List<UIElement> reversedList = new List<UIElement>();
            foreach (UIElement item in PanelUserPass3Rd.Children)
            {
                reversedList.Add(item);
            }

            reversedList.Reverse();
            PanelUserPass3Rd.Children.Clear();
            foreach (UIElement item in reversedList)
            {
                PanelUserPass3Rd.Children.Add(item);
            }
        }

        private void ArrowRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            NextClicked?.Invoke(1);
        }

        private void ArrowLeft_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BackClicked?.Invoke(-1);
        }
        public void ForwardedObjectState(object state)
        {
        }

        private void ImageClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            HideClicked?.Invoke();
        }

        private void OnSupportClicked(object sender, MouseButtonEventArgs e)
        {
            SupportClicked?.Invoke(this);
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var im = (Image)sender;
            if (im?.Tag != null)
            {
                var tag = im.Tag;
                var step = 0;
                try
                {
                    step = System.Convert.ToInt32(tag);
                }
                catch (Exception)
                {
                }
                BackClicked?.Invoke(step);
            }
        }
    }
}
