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
    /// Interaction logic for GuideTracking.xaml
    /// </summary>
    public partial class GuideTracking : UserControl, ISwitchable
    {
        private readonly Path PanelGridPath;

        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;

        public GuideTracking()
        {
            InitializeComponent();

            TextBlockText.Text = Strings.UserGuide_SetScreenContent_Turning_the_Tracking_Blocker_on_scrambles_your_digital_fingerprint_which_makes_it_harder_for_others_to_track_you_against_your_wishes_;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockText.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);

            string lang = GuideMainMenu.Lang;

            switch (lang)
            {

                case "de":
                case "fr":
                    ImageHelpArrow.Margin = new Thickness(ImageHelpArrow.Margin.Left + 20, ImageHelpArrow.Margin.Top, ImageHelpArrow.Margin.Right, ImageHelpArrow.Margin.Bottom);
                    break;
                case "es":
                    ImageHelpArrow.Margin = new Thickness(ImageHelpArrow.Margin.Left, ImageHelpArrow.Margin.Top + 20, ImageHelpArrow.Margin.Right, ImageHelpArrow.Margin.Bottom);
                    break;
            }

            DrawingVisual drawingVisual = CreateDrawingVisualRectangle();
            PanelTracking.Children.Add(new VisualHost {Visual = drawingVisual});
            
            //Tracking Blocker
            PanelGridPath = new Path
            {
                Name = "GridTracking",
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
                                                       PunchHoleLocationX,
                                                       PunchHoleLocationY,
                                                       PunchHoleWidth,
                                                       PunchHoleHeight));

            var combinedRect = Geometry.Combine(rectCanvas, rectRemove, GeometryCombineMode.Exclude, null);

            PanelGridPath.Data = combinedRect;
            PanelTracking.Children.Add(PanelGridPath);

            // Change the order of the Z-axis /////////////////////////////
            var newChildren = new List<UIElement>();

            foreach (UIElement child in PanelTracking.Children)
                newChildren.Add(child);

            newChildren.Reverse();

            PanelTracking.Children.Clear();

            foreach (var child in newChildren)
                PanelTracking.Children.Add(child);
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

            var rect = new Rect(new Point(PunchHoleLocationX, PunchHoleLocationY), new Size(PunchHoleWidth, PunchHoleHeight));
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
