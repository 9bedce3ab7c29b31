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
    /// Interaction logic for GuideBrowsers.xaml.
    /// </summary>
    public partial class GuideBrowsers : ISwitchable
    {
        private Path PanelGridPath;

        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;

        public static int PunchHoleLocationX2;

        public static int PunchHoleLocationY2;

        public static int PunchHoleLocationX3;

        public static int PunchHoleLocationY3;

        public static int PunchHoleLocationX4;

        public static int PunchHoleLocationY4;

        public delegate void Next(int step);
        public event Next NextClicked;

        public delegate void Back(int step);
        public event Back BackClicked;

        public delegate void HidePanel();
        public event HidePanel HideClicked;

        public GuideBrowsers()
        {
            this.InitializeComponent();

            this.TextBlockText.Text = Strings.UserGuide_SetScreenContent_ReviewTheBrowsingAndTrackingRecordsFound;

            this.TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            this.TextBlockText.Foreground = this.TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);

            switch (GuideMainMenu.Lang)
            {
                case "de":
                    this.ImageHelpArrow.Margin = new Thickness(this.ImageHelpArrow.Margin.Left - 30, this.ImageHelpArrow.Margin.Top, this.ImageHelpArrow.Margin.Right, this.ImageHelpArrow.Margin.Bottom);
                    break;
                case "fr":
                case "es":
                case "ja":
                    this.ImageHelpArrow.Margin = new Thickness(this.ImageHelpArrow.Margin.Left - 50, this.ImageHelpArrow.Margin.Top, this.ImageHelpArrow.Margin.Right, this.ImageHelpArrow.Margin.Bottom);
                    break;
            }

            var createDrawingVisualRectangle = this.CreateDrawingVisualRectangle();
            this.PanelBrowser.Children.Add(new VisualHost { Visual = createDrawingVisualRectangle });

            this.PanelGridPath = new Path();
            this.PanelGridPath.Name = "GridBrowsers";
            this.PanelGridPath.Stroke = Brushes.Black;
            this.PanelGridPath.Fill = Brushes.Black;
            this.PanelGridPath.Opacity = 0.7;
            this.PanelGridPath.Margin = new Thickness(0, 0, 0, 0);
            this.PanelGridPath.Stretch = Stretch.Fill;
            this.PanelGridPath.Width = this.Width;
            this.PanelGridPath.Height = this.Height;

            var rect1 = new RectangleGeometry(new Rect(0, 0, this.Width, this.Height));

            var punchHole = new EllipseGeometry(new Point(PunchHoleLocationX, PunchHoleLocationY), PunchHoleWidth, PunchHoleHeight);

            var punchedGridPath = Geometry.Combine(rect1, punchHole, GeometryCombineMode.Exclude, null);

            var punchHoles = new GeometryGroup();
            var punchHole2 = new EllipseGeometry(new Point(PunchHoleLocationX2, PunchHoleLocationY2), PunchHoleWidth, PunchHoleHeight);
            var punchHole3 = new EllipseGeometry(new Point(PunchHoleLocationX3, PunchHoleLocationY3), PunchHoleWidth, PunchHoleHeight);
            var punchHole4 = new EllipseGeometry(new Point(PunchHoleLocationX4, PunchHoleLocationY4), PunchHoleWidth, PunchHoleHeight);

            punchHoles.FillRule = FillRule.Nonzero;
            punchHoles.Children.Add(punchHole2);
            punchHoles.Children.Add(punchHole3);
            punchHoles.Children.Add(punchHole4);

            Geometry punchedGridPath2 = Geometry.Combine(punchedGridPath, punchHoles, GeometryCombineMode.Exclude, null);

            this.PanelGridPath.Data = punchedGridPath2;
            this.PanelBrowser.Children.Add(this.PanelGridPath);

            // WPF: Hack to reverse the children in the canvas control
            var arrayList = new List<UIElement>();
            foreach (UIElement c in this.PanelBrowser.Children) arrayList.Add(c);
            arrayList.Reverse();
            this.PanelBrowser.Children.Clear();
            foreach (UIElement o in arrayList) this.PanelBrowser.Children.Add(o);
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

            // Create the ellipses and draw them in the DrawingContext.
            var pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 1.5);
            pen.DashStyle = DashStyles.Dash;

            var punchHole = new EllipseGeometry(new Point(PunchHoleLocationX, PunchHoleLocationY), PunchHoleWidth, PunchHoleHeight);

            var punchHoles = new GeometryGroup();
            var punchHole2 = new EllipseGeometry(new Point(PunchHoleLocationX2, PunchHoleLocationY2), PunchHoleWidth, PunchHoleHeight);
            var punchHole3 = new EllipseGeometry(new Point(PunchHoleLocationX3, PunchHoleLocationY3), PunchHoleWidth, PunchHoleHeight);
            var punchHole4 = new EllipseGeometry(new Point(PunchHoleLocationX4, PunchHoleLocationY4), PunchHoleWidth, PunchHoleHeight);

            punchHoles.FillRule = FillRule.Nonzero;
            punchHoles.Children.Add(punchHole);
            punchHoles.Children.Add(punchHole2);
            punchHoles.Children.Add(punchHole3);
            punchHoles.Children.Add(punchHole4);

            drawingContext.DrawGeometry(Brushes.Transparent, pen, punchHoles);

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
