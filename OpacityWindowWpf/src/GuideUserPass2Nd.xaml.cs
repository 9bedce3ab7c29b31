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
    /// Interaction logic for GuideUserPass2Nd.xaml
    /// </summary>
    public partial class GuideUserPass2Nd : UserControl, ISwitchable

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

        public GuideUserPass2Nd()
        {
            InitializeComponent();
            TextBlockText.Text = Strings.UserGuide_SetScreenContent_SelectTheCheckboxToDeleteThePasswordOrMoveItToTheVault;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockBack.Text = Strings.TxtGoBack;

            TextBlockText.Foreground = TextBlockBack.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);

            DrawingVisual draw = CreateDrawingVisualRectangle();
            var drawingVisualHost5 = new VisualHost()
            {
                Visual = draw
            };
            PanelUserPass2Nd.Children.Add(drawingVisualHost5);

            this._panelGridPath = new Path();
            _panelGridPath.Name = "GridLogins2";
            _panelGridPath.Stroke = System.Windows.Media.Brushes.Black;
            _panelGridPath.Fill = System.Windows.Media.Brushes.Black;
            _panelGridPath.Opacity = 0.7;
            _panelGridPath.Margin = new System.Windows.Thickness(0);
            _panelGridPath.Stretch = System.Windows.Media.Stretch.Fill;

            _panelGridPath.Width = Width;
            _panelGridPath.Height = Height;


            var rect = new Rect(0, 0, Width, Height);
            var rect2 = new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight);

            var g1 = new RectangleGeometry(rect);
            var g2 = new RectangleGeometry(rect2);

            var combinedGeometry = Geometry.Combine(g1, g2, GeometryCombineMode.Exclude, null);

            _panelGridPath.Data = combinedGeometry;

            PanelUserPass2Nd.Children.Add(_panelGridPath);


            List<UIElement> reversedList = new List<UIElement>();
            foreach (UIElement item in PanelUserPass2Nd.Children)
            {
                reversedList.Add(item);
            }

            reversedList.Reverse();
            PanelUserPass2Nd.Children.Clear();
            foreach (UIElement item in reversedList)
            {
                PanelUserPass2Nd.Children.Add(item);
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

        // Create a DrawingVisual that contains a rectangle.
        private DrawingVisual CreateDrawingVisualRectangle()
        {
            var drawingVisual = new DrawingVisual();

            DrawingContext drawingContext = drawingVisual.RenderOpen();

            Pen pen = new Pen(new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255)), 1.5);
            pen.DashStyle = DashStyles.Dash;
            var rect2 = new Rect(new System.Windows.Point(PunchHoleLocationX, PunchHoleLocationY), new System.Windows.Size(PunchHoleWidth, PunchHoleHeight));

            drawingContext.DrawRectangle(Brushes.Transparent, pen, rect2);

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
