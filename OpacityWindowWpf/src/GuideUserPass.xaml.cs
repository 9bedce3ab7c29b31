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
    /// Interaction logic for GuideUserPass.xaml: first page of the login credentials guide, the
    /// hole over the list of logins found.
    /// </summary>
    public partial class GuideUserPass : UserControl, ISwitchable
    {
        private readonly Path _panelGridPath;
        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;

        public delegate void Next(int step);
        public event Next NextClicked;
        public delegate void Back(int step);
        public event Back BackClicked;
        public delegate void HidePanel();
        public event HidePanel HideClicked;

        public GuideUserPass()
        {
            InitializeComponent();
            TextBlockText.Text = Strings.UserGuide_SetScreenContent_ReviewTheListOfLoginCredentialsFound;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;

            TextBlockText.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);

            PanelUserPass.Children.Add(new VisualHost { Visual = CreateDrawingVisualRectangle() });

            _panelGridPath = new Path();
            _panelGridPath.Name = "GridLogins1";
            _panelGridPath.Stroke = Brushes.Black;
            _panelGridPath.Fill = Brushes.Black;
            _panelGridPath.Opacity = 0.7;
            _panelGridPath.Margin = new Thickness(0);
            _panelGridPath.Stretch = Stretch.Fill;
            _panelGridPath.Width = Width;
            _panelGridPath.Height = Height;

            var g1 = new RectangleGeometry(new Rect(0, 0, Width, Height));
            var g2 = new RectangleGeometry(new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight));
            _panelGridPath.Data = Geometry.Combine(g1, g2, GeometryCombineMode.Exclude, null);

            PanelUserPass.Children.Add(_panelGridPath);

            List<UIElement> reversedList = new List<UIElement>();
            foreach (UIElement item in PanelUserPass.Children)
            {
                reversedList.Add(item);
            }

            reversedList.Reverse();
            PanelUserPass.Children.Clear();
            foreach (UIElement item in reversedList)
            {
                PanelUserPass.Children.Add(item);
            }
        }

        private void ArrowRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            NextClicked?.Invoke(1);
        }

        private DrawingVisual CreateDrawingVisualRectangle()
        {
            var drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            Pen pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 1.5) { DashStyle = DashStyles.Dash };
            drawingContext.DrawRectangle(Brushes.Transparent, pen, new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight));
            drawingContext.Close();
            return drawingVisual;
        }

        public void ForwardedObjectState(object state)
        {
        }

        private void ImageClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            HideClicked?.Invoke();
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var im = (Image)sender;
            if (im?.Tag != null)
            {
                var step = 0;
                try
                {
                    step = Convert.ToInt32(im.Tag);
                }
                catch (Exception)
                {
                }
                BackClicked?.Invoke(step);
            }
        }
    }
}
