namespace OpacityWindowWpf
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    using OpacityWindowWpf.Translation;

    /// <summary>
    /// Interaction logic for GuideDocumentsVaultSupport.xaml.
    /// </summary>
    public partial class GuideDocumentsVaultSupport : ISwitchable
    {
        private readonly Path PanelGridPath;
        public delegate void Next(int step);
        public event Next NextClicked;

        public delegate void Back(int step);
        public event Back BackClicked;

        public delegate void HidePanel();
        public event HidePanel HideClicked;

        public delegate void Support(UserControl userControl);
        public event Support SupportClicked;

        public GuideDocumentsVaultSupport()
        {
            this.InitializeComponent();
            this.TextBlockText.Text = Strings.UserGuide_SetScreenContent_For_more_information_and_instructions_in_our_Support_Center__;
            this.TextBlockNext.Text = Strings.ScreenTracking_MoveNext_Finish;
            this.TextBlockBack.Text = Strings.TxtGoBack;
            this.TextBlockClickHere.Text = Strings.UserGuide_SetScreenContent_click_here_;
            this.TextBlockText.Foreground = this.TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);
            this.TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColorStress);
            this.Name = "SupportVaultDocuments";
            this.PanelGridPath = new Path();
            this.PanelGridPath.Name = "GridVaultDocSupport";
            this.PanelGridPath.Stroke = Brushes.Black;
            this.PanelGridPath.Fill = Brushes.Black;
            this.PanelGridPath.Opacity = 0.7;
            this.PanelGridPath.Margin = new Thickness(0, 0, 0, 0);
            this.PanelGridPath.Stretch = Stretch.Fill;
            this.PanelGridPath.Width = this.Width;
            this.PanelGridPath.Height = this.Height;

            var gridBox = new RectangleGeometry(new Rect(0, 0, this.Width, this.Height));

            this.PanelGridPath.Data = gridBox;
            this.PanelDocumentsVaultSupport.Children.Add(this.PanelGridPath);

            // WPF: Hack to reverse the children in the canvas control
            var arrayList = new List<UIElement>();
            foreach (UIElement c in this.PanelDocumentsVaultSupport.Children) arrayList.Add(c);
            arrayList.Reverse();
            this.PanelDocumentsVaultSupport.Children.Clear();
            foreach (UIElement o in arrayList) this.PanelDocumentsVaultSupport.Children.Add(o);
        }



        private void ArrowRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.NextClicked?.Invoke(1);
        }

        private void ArrowLeft_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.BackClicked?.Invoke(-1);
        }

        private void ImageClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.HideClicked?.Invoke();
        }

        private void OnSupportClicked(object sender, MouseButtonEventArgs e)
        {
            this.SupportClicked?.Invoke(this);
        }

        public void ForwardedObjectState(object state)
        {
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var guide = (Image)sender;

            if (guide?.Tag == null) return;
            var tag = guide.Tag;
            var guideIndex = 0;

            try
            {
                guideIndex = Convert.ToInt32(tag);
            }
            catch (Exception exception)
            {
            }
            this.BackClicked?.Invoke(guideIndex);
        }
    }
}
