using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using OpacityWindowWpf.Translation;

namespace OpacityWindowWpf
{
    /// <summary>
    ///     Interaction logic for GuideBrowsersSupport.xaml
    /// </summary>
    public partial class GuideBrowsersSupport : ISwitchable
    {
        #region Constructor

        public GuideBrowsersSupport()
        {
            InitializeComponent();
            TextBlockText.Text = Strings.UserGuide_SetScreenContent_For_more_information_and_instructions_in_our_Support_Center__;
            TextBlockNext.Text = Strings.ScreenTracking_MoveNext_Finish;
            TextBlockBack.Text = Strings.TxtGoBack;
            TextBlockClickHere.Text = Strings.UserGuide_SetScreenContent_click_here_;
            TextBlockText.Foreground = TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);
            TextBlockNext.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColorStress);
            Name = "SupportBrowsers";

            #region Dimmed overlay panel

            PanelGridPath = new System.Windows.Shapes.Path();
            //Panel layout
            PanelGridPath.Name = "GridLoginsSupport4";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;

            var rectangle = new RectangleGeometry(new Rect(0, 0, Width, Height));
            PanelGridPath.Data = rectangle;
            PanelBrowsersSupport.Children.Add(PanelGridPath);

            var listVisual = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement visual in PanelBrowsersSupport.Children)
            {
                listVisual.Add(visual);
            }
            listVisual.Reverse();
            PanelBrowsersSupport.Children.Clear();
            foreach (UIElement visual in listVisual)
            {
                PanelBrowsersSupport.Children.Add(visual);
            }

            #endregion
        }

        #endregion

        #region Delegates and Events

        public delegate void Next(int step);

        public delegate void Back(int step);

        public delegate void HidePanel();

        public delegate void Support(UserControl userControl);

        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;
        public event Support SupportClicked;

        #endregion

        #region Event members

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

        #endregion

        #region ISwitchable members

        public void ForwardedObjectState(object state)
        {
        }

        #endregion

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var img = (Image)sender;
            if (img?.Tag == null) return;

            var tagObj = img.Tag;
            var tag = 0;
            try
            {
                tag = Convert.ToInt32(tagObj);
            }
            catch (Exception)
            {
                // ignored
            }


            BackClicked?.Invoke(tag);
        }

        private readonly System.Windows.Shapes.Path PanelGridPath;
    }
}
