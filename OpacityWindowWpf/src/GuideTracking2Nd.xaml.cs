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
    /// Interaction logic for GuideTracking2Nd.xaml
    /// </summary>
    public partial class GuideTracking2Nd : UserControl, ISwitchable
    {
        private readonly Path PanelGridPath;


        public static int PunchHoleLocationX2Nd;
        public static int PunchHoleLocationY2Nd;
        public static int PunchHoleWidth2Nd;
        public static int PunchHoleHeight2Nd;

            public GuideTracking2Nd()
        {
            InitializeComponent();

            TextBlockText.Text = Strings.UserGuide_SetScreenContent_When_you_turn_the_browser_extensions_on__you_will_be_prompted_to_add_them_to_the_browser_with_a_couple_of_clicks__This_helps_stop_ads_from_following_you_around_the_web_;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockBack.Text = Strings.TxtGoBack;
            TextBlockText.Foreground = TextBlockNext.Foreground = TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);

            // /Screen cut/ 
            DrawingVisual drawingVisual = CreateDrawingVisualRectangle();
            PanelTracking2.Children.Add(new VisualHost { Visual = drawingVisual });

            // OPacity Screen cut
            PanelGridPath = new Path
            {
                Name = "GridTracking2",
                Stroke = Brushes.Black,
                Fill = Brushes.Black,
                Opacity = 0.7d,
                Margin = new Thickness(0),
                Stretch = Stretch.Fill,
                Width = Width,
                Height = Height
            };

            var rectCanvas = new RectangleGeometry(new Rect(0, 0, Width, Height));

            var rectRemove = new RectangleGeometry(new Rect(
                    PunchHoleLocationX2Nd,
                    PunchHoleLocationY2Nd,
                    PunchHoleWidth2Nd,
                    PunchHoleHeight2Nd));

            var combinedRect = Geometry.Combine(rectCanvas, rectRemove, GeometryCombineMode.Exclude, null);

            PanelGridPath.Data = combinedRect;
            PanelTracking2.Children.Add(PanelGridPath);

            // Change the order of the Z-axis /////////////////////////////
            var newChildren = new List<UIElement>();

            foreach (UIElement child in PanelTracking2.Children)
                newChildren.Add(child);

            newChildren.Reverse();

            PanelTracking2.Children.Clear();

            foreach (var child in newChildren)
                PanelTracking2.Children.Add(child);
        }


        public delegate void Next(int step);

        public event Next NextClicked;

        public delegate void Back(int step);

        public event Back BackClicked;

        public delegate void HidePanel();

        public event HidePanel HideClicked;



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


        private DrawingVisual CreateDrawingVisualRectangle()
        {
            var drawingVisual = new DrawingVisual();

            var drawingContext = drawingVisual.RenderOpen();

            var myPen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 1.5);
            myPen.DashStyle = DashStyles.Dash;

            var rect = new Rect(new Point(PunchHoleLocationX2Nd, PunchHoleLocationY2Nd), new Size(PunchHoleWidth2Nd, PunchHoleHeight2Nd));
            drawingContext.DrawRectangle(Brushes.Transparent, myPen, rect);

            drawingContext.Close();

            return drawingVisual;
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
