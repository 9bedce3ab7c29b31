using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;

namespace OpacityWindowWpf
{
    public partial class GuideDarkWebSupport : UserControl, ISwitchable
    {
        private readonly Path PanelGridPath;
        public delegate void Next(int step);
        public delegate void Back(int step);
        public delegate void HidePanel();
        public delegate void Support(UserControl userControl);
        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;
        public event Support SupportClicked;
        public GuideDarkWebSupport()
        {
            InitializeComponent();
            TextBlockText.Text = Translation.Strings.UserGuide_SetScreenContent_For_more_information_and_instructions_in_our_Support_Center__;
            TextBlockNext.Text = Translation.Strings.ScreenTracking_MoveNext_Finish;
            TextBlockBack.Text = Translation.Strings.TxtGoBack;
            TextBlockClickHere.Text = Translation.Strings.UserGuide_SetScreenContent_click_here_;

            TextBlockBack.Foreground = TextBlockText.Foreground = new SolidColorBrush(Skin.TextColor);
            TextBlockNext.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColorStress);


            // Margin adjustments
            if (GuideMainMenu.Lang == "de")
            {
                ImageHelpArrow.Margin = new Thickness(
                    ImageHelpArrow.Margin.Left, 
                    ImageHelpArrow.Margin.Top + 20, 
                    ImageHelpArrow.Margin.Right, 
                    ImageHelpArrow.Margin.Bottom);
            }

            Name = "SupportDarkWeb";
            PanelGridPath = new Path();
            PanelGridPath.Name = "GridLoginsSupport4";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;
            
            var rect = new RectangleGeometry(new Rect(0, 0, this.Width, this.Height));
            PanelGridPath.Data = rect;

            // Add black square
            PanelDarkWebSupport.Children.Add(PanelGridPath);

            // Force panel list to be on top
            List<UIElement> uIElements = new List<UIElement>();
            foreach (UIElement item in PanelDarkWebSupport.Children)
            {
                uIElements.Add(item);
            }

            uIElements.Reverse();
            PanelDarkWebSupport.Children.Clear();
            foreach (UIElement item in uIElements)
            {
                PanelDarkWebSupport.Children.Add(item);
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
            this.SupportClicked?.Invoke(this);
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Image image = sender as Image;
            if (image?.Tag != null)
            {
                object tag = image.Tag;
                int nPos = 0;
                try
                {
                    nPos = Convert.ToInt32(tag);
                }
                catch (Exception)
                {
                }

                BackClicked?.Invoke(nPos);   
            }
        }

    }
}
