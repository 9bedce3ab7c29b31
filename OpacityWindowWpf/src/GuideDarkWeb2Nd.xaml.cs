using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using UserControl = System.Windows.Controls.UserControl;

namespace OpacityWindowWpf
{
    public partial class GuideDarkWeb2Nd : UserControl, ISwitchable
    {
        private readonly Path PanelGridPath;
        public delegate void Next(int step);
        public delegate void Back(int step);
        public delegate void HidePanel();

        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;

        public static int PunchHoleLocationX3Rd;
        public static int PunchHoleLocationY3Rd;
        public static int PunchHoleWidth3Rd;
        public static int PunchHoleHeight3Rd;

        public GuideDarkWeb2Nd()
        {
            InitializeComponent();
            TextBlockText.Text = Translation.Strings.UserGuide_SetScreenContent_It_is_recommended_to_run_a_Dark_Web_Scan_periodically_to_make_sure_your_credentials_were_not_part_of_a_new_breach_;
            TextBlockNext.Text = Translation.Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockBack.Text = Translation.Strings.TxtGoBack;

            TextBlockText.Foreground = TextBlockNext.Foreground = TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);

            // Add dashed outline around the highlighted area
            DrawingVisual visual = CreateDrawingVisualRectangle();
            PanelDarkWeb2.Children.Add(new VisualHost {Visual = visual});

            PanelGridPath = new Path();
            PanelGridPath.Name = "GridWeb2";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;

            var rect = new RectangleGeometry(new Rect(0, 0, this.Width, this.Height));
            var secondRectanglePunch = new RectangleGeometry(new Rect(PunchHoleLocationX3Rd, PunchHoleLocationY3Rd, PunchHoleWidth3Rd, PunchHoleHeight3Rd));
            
            var combinedImage = System.Windows.Media.Geometry.Combine(rect, secondRectanglePunch, GeometryCombineMode.Exclude, null);

            PanelGridPath.Data = combinedImage;
            PanelDarkWeb2.Children.Add(PanelGridPath);

            // Force panel list to be on top
            System.Collections.Generic.List<UIElement> uIElements = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement item in PanelDarkWeb2.Children)
            {
                uIElements.Add(item);
            }

            uIElements.Reverse();
            PanelDarkWeb2.Children.Clear();
            foreach (UIElement item in uIElements)
            {
                PanelDarkWeb2.Children.Add(item);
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

        private DrawingVisual CreateDrawingVisualRectangle()
        {
            DrawingVisual drawingVisual = new DrawingVisual();

            // Retrieve the DrawingContext in order to create new drawing content.
            DrawingContext drawingContext = drawingVisual.RenderOpen();

            // Create a rectangle and draw it in the DrawingContext.
            Pen pen = new Pen(new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255)), 1.5);
            pen.DashStyle = DashStyles.Dash;
            System.Windows.Rect rect = new System.Windows.Rect(new System.Windows.Point(PunchHoleLocationX3Rd, PunchHoleLocationY3Rd), new System.Windows.Size(PunchHoleWidth3Rd, PunchHoleHeight3Rd));
            drawingContext.DrawRectangle(System.Windows.Media.Brushes.Transparent, pen, rect);

            // Persist the drawing content.
            drawingContext.Close();

            return drawingVisual;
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
