using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using UserControl = System.Windows.Controls.UserControl;

namespace OpacityWindowWpf
{
    public partial class GuideDarkWeb : UserControl, ISwitchable
    {
        private readonly Path PanelGridPath;

        public delegate void Next(int step);

        public delegate void Back(int step);

        public delegate void HidePanel();

        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;

        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;
        public static int PunchHoleLocationX2Nd;
        public static int PunchHoleLocationY2Nd;
        public static int PunchHoleWidth2Nd;
        public static int PunchHoleHeight2Nd;
        private int _radius;

        public GuideDarkWeb()
        {
            InitializeComponent();
            
            TextBlockText.Text = Translation.Strings.UserGuide_SetScreenContent_Scan_your_email_addresses_and_passwords_to_see_if_they_have_been_exposed_in_a_reported_data_breach_;
            TextBlockNext.Text = Translation.Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockText.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);

            _radius = 12;

            // Add dashed outlines around the highlighted areas
            DrawingVisual visual = CreateDrawingVisualRectangle();
            PanelDarkWeb.Children.Add(new VisualHost { Visual = visual });

            PanelGridPath = new Path();
            PanelGridPath.Name = "GridWeb";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;

            var rect = new RectangleGeometry(new Rect(0, 0, this.Width, this.Height), 0, 0);
            
            // Top rectengle
            _radius = 11;
            var firstRectanglePunch = new RectangleGeometry(new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight), _radius, _radius);
            var firstCombinedImage = System.Windows.Media.Geometry.Combine(rect, firstRectanglePunch, GeometryCombineMode.Exclude, null);

            var secondRectanglePunch = new RectangleGeometry(new Rect(PunchHoleLocationX2Nd, PunchHoleLocationY2Nd, PunchHoleWidth2Nd, PunchHoleHeight2Nd));
            
            var rectItem = new GeometryGroup();
            
            rectItem.FillRule = FillRule.Nonzero;
            rectItem.Children.Add(secondRectanglePunch);

            // varios recuadros
            var combinedImage = System.Windows.Media.Geometry.Combine(firstCombinedImage, rectItem, GeometryCombineMode.Exclude, null);

            PanelGridPath.Data = combinedImage;
            PanelDarkWeb.Children.Add(PanelGridPath);

            // Force panel list to be on top
            System.Collections.Generic.List<UIElement> uIElements = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement item in PanelDarkWeb.Children)
            {
                uIElements.Add(item);
            }

            uIElements.Reverse();
            PanelDarkWeb.Children.Clear();
            foreach (UIElement item in uIElements)
            {
                PanelDarkWeb.Children.Add(item);
            }
        }

        private void ArrowRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            NextClicked?.Invoke(1);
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


            GeometryGroup geometryGroup = new GeometryGroup();
            Geometry firstRect =  new RectangleGeometry(new Rect(new System.Windows.Point(PunchHoleLocationX, PunchHoleLocationY), new System.Windows.Size(PunchHoleWidth, PunchHoleHeight)), _radius, _radius);
            Geometry secondRect= new RectangleGeometry(new Rect(new System.Windows.Point(PunchHoleLocationX2Nd, PunchHoleLocationY2Nd), new System.Windows.Size(PunchHoleWidth2Nd, PunchHoleHeight2Nd)), 0, 0);

            geometryGroup.FillRule = FillRule.Nonzero;
            geometryGroup.Children.Add(firstRect);
            
            geometryGroup.Children.Add(secondRect);

            drawingContext.DrawGeometry(System.Windows.Media.Brushes.Transparent, pen, geometryGroup);

            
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
