using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using OpacityWindowWpf.Translation;

namespace OpacityWindowWpf
{
    /// <summary>
    ///     Interaction logic for GuideDocuments.xaml
    /// </summary>
    public partial class GuideDocuments : UserControl, ISwitchable
    {
        private readonly System.Windows.Shapes.Path PanelGridPath;

        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;


        public GuideDocuments()
        {
            InitializeComponent();

            TextBlockText.Text = Strings.UserGuide_SetScreenContent_ReviewTheListOfDocumentsFound;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockText.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor);

            switch (GuideMainMenu.Lang)
            {
                case "de":
                    ImageHelpArrow.Margin = new Thickness(
                        ImageHelpArrow.Margin.Left + 80,
                        ImageHelpArrow.Margin.Top,
                        ImageHelpArrow.Margin.Right,
                        ImageHelpArrow.Margin.Bottom);
                    break;
                case "fr":
                    ImageHelpArrow.Margin = new Thickness(
                        ImageHelpArrow.Margin.Left + 30,
                        ImageHelpArrow.Margin.Top + 10,
                        ImageHelpArrow.Margin.Right,
                        ImageHelpArrow.Margin.Bottom);
                    break;
                case "ja":
                    ImageHelpArrow.Margin = new Thickness(
                        ImageHelpArrow.Margin.Left,
                        ImageHelpArrow.Margin.Top + 10,
                        ImageHelpArrow.Margin.Right,
                        ImageHelpArrow.Margin.Bottom);
                    break;
            }

            DrawingVisual drawingVisual = CreateDrawingVisualRectangle();

            PanelDocuments.Children.Add(new VisualHost { Visual = drawingVisual });

            PanelGridPath = new System.Windows.Shapes.Path();
            PanelGridPath.Name = "GridDocuments";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;
            var rectGeo = new RectangleGeometry(new System.Windows.Rect(0, 0, Width, Height));
            var selGeo = new RectangleGeometry(new System.Windows.Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight));
            var combinedGeo = Geometry.Combine(rectGeo, selGeo, GeometryCombineMode.Exclude, null);

            PanelGridPath.Data = combinedGeo;
            PanelDocuments.Children.Add(PanelGridPath);

            var cr = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement element in PanelDocuments.Children)
            {
                cr.Add(element);
            }

            cr.Reverse();
            PanelDocuments.Children.Clear();

            foreach (UIElement element in cr)
            {
                PanelDocuments.Children.Add(element);
            }
        }

        public event Next NextClicked;

        public event Back BackClicked;

        public event HidePanel HideClicked;


        public delegate void Next(int step);

        public delegate void Back(int step);

        public delegate void HidePanel();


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

            DrawingContext drawingContext = drawingVisual.RenderOpen();

            var pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 1.5)
            {
                DashStyle = DashStyles.Dash
            };
            System.Windows.Rect rect = new Rect(
                new Point(PunchHoleLocationX, PunchHoleLocationY),
                new Size(PunchHoleWidth, PunchHoleHeight));
            drawingContext.DrawRectangle(Brushes.Transparent, pen, rect);
            drawingContext.Close();

            return drawingVisual;
        }

        public void ForwardedObjectState(object state)
        {
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var image = (Image)sender;
            if (image?.Tag != null)
            {
                object tag = image.Tag;
                int nStep = 0;
                try
                {
                    nStep = System.Convert.ToInt32(tag);
                }
                catch (System.Exception exception)
                {
                    //NOP
                }

                BackClicked?.Invoke(nStep);
            }
        }
    }
}
