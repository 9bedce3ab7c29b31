using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using OpacityWindowWpf.Translation;

namespace OpacityWindowWpf
{
    /// <summary>
    ///     Interaction logic for GuideProfile.xaml
    /// </summary>
    public partial class GuideProfile : ISwitchable
    {
        #region Constructor

        public GuideProfile()
        {
            InitializeComponent();
            {
                TextBlockText.Text = Strings.UserGuide_SetScreenContent_ClickOnTheProfileYouWouldLikeToReview +
                                     Strings.UserGuide_SetScreenContent_IfYouWishToDeleteTheSelectedProfileClickTheDeleteProfileButton;
                TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
                TextBlockText.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);
            }

            #region Dimmed overlay panel with punch hole

            // Paint layout
            var drawingVisual = CreateDrawingVisualRectangle();
            PanelProfile.Children.Add(new VisualHost { Visual = drawingVisual });

            PanelGridPath = new System.Windows.Shapes.Path();
            //Panel layout
            PanelGridPath.Name = "GridProfile";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;

            var rectangle = new RectangleGeometry(new Rect(0, 0, Width, Height));

            var ellipse = new EllipseGeometry();
            ellipse.Center = new Point(PunchHoleLocationX, PunchHoleLocationY);
            ellipse.RadiusX = PunchHoleWidth;
            ellipse.RadiusY = PunchHoleHeight;

            Geometry myGeometry = Geometry.Combine(rectangle, ellipse, GeometryCombineMode.Exclude, null);

            PanelGridPath.Data = myGeometry;
            PanelProfile.Children.Add(PanelGridPath);

            var listVisual = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement visual in PanelProfile.Children)
            {
                listVisual.Add(visual);
            }
            listVisual.Reverse();
            PanelProfile.Children.Clear();
            foreach (UIElement visual in listVisual)
            {
                PanelProfile.Children.Add(visual);
            }

            #endregion
        }

        #endregion

        #region Delegates and Events

        public delegate void Next(int step);

        public delegate void Back(int step);

        public delegate void HidePanel();

        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;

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

        private DrawingVisual CreateDrawingVisualRectangle()
        {
            var drawingVisual = new DrawingVisual();

            var drawingContext = drawingVisual.RenderOpen();

            var pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 1.5) { DashStyle = DashStyles.Dash };

            var ellipse = new EllipseGeometry();
            ellipse.Center = new Point(PunchHoleLocationX, PunchHoleLocationY);
            ellipse.RadiusX = PunchHoleWidth;
            ellipse.RadiusY = PunchHoleHeight;
            drawingContext.DrawEllipse(Brushes.Transparent, pen, ellipse.Center, ellipse.RadiusX, ellipse.RadiusY);

            drawingContext.Close();

            return drawingVisual;
        }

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

        public static int PunchHoleLocationX = 0;
        public static int PunchHoleLocationY = 0;
        public static int PunchHoleWidth = 0;
        public static int PunchHoleHeight = 0;
        private System.Windows.Shapes.Path PanelGridPath;
    }
}
