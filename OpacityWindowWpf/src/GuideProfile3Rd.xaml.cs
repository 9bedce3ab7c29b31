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
    /// Interaction logic for GuideProfile3Rd.xaml.
    /// </summary>
    public partial class GuideProfile3Rd : ISwitchable
    {
        private Path PanelGridPath;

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

        public GuideProfile3Rd()
        {
            this.InitializeComponent();

            this.TextBlockText.Text = Strings.UserGuide_SetScreenContent_Please_review_the_information_displayed_in_this_profile_ + Strings.UserGuide_SetScreenContent_It_is_highly_recommended_that_you_delete_profiles_in_order_to_minimize_exposed_information_on_this_device_;
            this.TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            this.TextBlockText.Foreground = this.TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);

            var createDrawingVisualRectangle = this.CreateDrawingVisualRectangle();
            this.PanelProfile3.Children.Add(new VisualHost { Visual = createDrawingVisualRectangle });

            this.PanelGridPath = new Path();
            this.PanelGridPath.Name = "GridProfile3";
            this.PanelGridPath.Stroke = Brushes.Black;
            this.PanelGridPath.Fill = Brushes.Black;
            this.PanelGridPath.Opacity = 0.7;
            this.PanelGridPath.Margin = new Thickness(0, 0, 0, 0);
            this.PanelGridPath.Stretch = Stretch.Fill;
            this.PanelGridPath.Width = this.Width;
            this.PanelGridPath.Height = this.Height;

            var rect1 = new RectangleGeometry(new Rect(0, 0, this.Width, this.Height));

            var rect2 = new RectangleGeometry(new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight));

            Geometry punchedGridPath = Geometry.Combine(rect1, rect2, GeometryCombineMode.Exclude, null);
            this.PanelGridPath.Data = punchedGridPath;
            this.PanelProfile3.Children.Add(this.PanelGridPath);

            // WPF: Hack to reverse the children in the canvas control
            var arrayList = new List<UIElement>();
            foreach (UIElement c in this.PanelProfile3.Children) arrayList.Add(c);
            arrayList.Reverse();
            this.PanelProfile3.Children.Clear();
            foreach (UIElement o in arrayList) this.PanelProfile3.Children.Add(o);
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

        private DrawingVisual CreateDrawingVisualRectangle()
        {
            var drawingVisual = new DrawingVisual();

            // Retrieve the DrawingContext in order to create new drawing content.
            DrawingContext drawingContext = drawingVisual.RenderOpen();

            // Create a rectangle and draw it in the DrawingContext.
            var pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 1.5);
            pen.DashStyle = DashStyles.Dash;
            var rect = new Rect(new System.Windows.Point(PunchHoleLocationX, PunchHoleLocationY), new System.Windows.Size(PunchHoleWidth, PunchHoleHeight));
            drawingContext.DrawRectangle(Brushes.Transparent, pen, rect);

            drawingContext.Close();

            return drawingVisual;
        }

        /// <summary>
        /// ISwitchable interface.
        /// </summary>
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
