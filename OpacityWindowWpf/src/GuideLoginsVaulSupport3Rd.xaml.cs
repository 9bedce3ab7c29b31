using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace OpacityWindowWpf
{
    /// <summary>
    ///     Interaction logic for GuideLoginsVaultSupport3Rd.xaml
    /// </summary>
    public partial class GuideLoginsVaultSupport3Rd : UserControl, ISwitchable
    {
        private readonly System.Windows.Shapes.Path PanelGridPath;

        public GuideLoginsVaultSupport3Rd()
        {
            InitializeComponent();

            TextBlockText.Text = Translation.Strings.UserGuide_SetScreenContent_For_more_information_and_instructions_in_our_Support_Center__;
            TextBlockNext.Text = Translation.Strings.ScreenTracking_MoveNext_Finish;
            TextBlockBack.Text = Translation.Strings.TxtGoBack;
            TextBlockClickHere.Text = Translation.Strings.UserGuide_SetScreenContent_click_here_;

            TextBlockText.Foreground = TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);
            TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColorStress);

            Name = "SupportVaultLogins";

            PanelGridPath = new System.Windows.Shapes.Path();
            PanelGridPath.Name = "GridVaultSupport";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new System.Windows.Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;
            var rectGeo = new System.Windows.Media.RectangleGeometry(new System.Windows.Rect(0, 0, Width, Height));

            PanelGridPath.Data = rectGeo;
            PanelLoginsVaultSupport.Children.Add(PanelGridPath);

            var cr =
                new System.Collections.Generic.List
                    <System.Windows.UIElement>();
            foreach (System.Windows.UIElement element in PanelLoginsVaultSupport.Children)
            {
                cr.Add(element);
            }
            cr.Reverse();
            PanelLoginsVaultSupport.Children.Clear();

            foreach (System.Windows.UIElement element in cr)
            {
                PanelLoginsVaultSupport.Children.Add(element);
            }
        }

        public event Next NextClicked;

        public event Back BackClicked;

        public event HidePanel HideClicked;

        public event Support SupportClicked;


        public delegate void Next(int step);

        public delegate void Back(int step);

        public delegate void HidePanel();

        public delegate void Support(UserControl userControl);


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
            var image = (Image)sender;
            if (image?.Tag != null)
            {
                object tag = image.Tag;
                int nStep = 0;
                try
                {
                    nStep = Convert.ToInt32(tag);
                }
                catch (Exception exception)
                {
                    //NOP
                }

                BackClicked?.Invoke(nStep);
            }
        }
    }
}
