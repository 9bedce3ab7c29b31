using OpacityWindowWpf.Translation;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace OpacityWindowWpf
{
    /// <summary>
    /// Interaction logic for GuideDocumentsVault2Nd.xaml
    /// </summary>
    public partial class GuideDocumentsVault2Nd : ISwitchable
    {
        private int _offset = Convert.ToInt32(2);

        public static int PunchHoleLocationX2Nd;
        public static int PunchHoleLocationY2Nd;
        public static int PunchHoleWidth2Nd;
        public static int PunchHoleHeight2Nd;

        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;

        private readonly System.Windows.Shapes.Path PanelGridPath = new System.Windows.Shapes.Path();

        public GuideDocumentsVault2Nd()
        {
            InitializeComponent();

            TextBlockText.Text = Strings.UserGuide_SetScreenContent_If_you_wish_to_remove_a_file_or_folder_back_to_its_original_location__you_can_select_it_from_the_list_and_click_the_____button_;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockBack.Text = Strings.TxtGoBack;

            TextBlockNext.Foreground = TextBlockBack.Foreground = TextBlockText.Foreground = new SolidColorBrush(Skin.TextColor);

            PunchHoleLocationX2Nd -= _offset;
            PunchHoleWidth2Nd += (_offset + _offset);
            PunchHoleLocationY2Nd -= _offset;
            PunchHoleHeight2Nd += (_offset + _offset);

            var rect = CreateDrawingVisualRectangle();

            PanelVault2Nd.Children.Add(new VisualHost { Visual = rect });

            PanelGridPath.Name = "GridVaultDoc2";
            PanelGridPath.Stroke = PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0, 0, 0, 0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;
            var rectangle = new System.Windows.Media.RectangleGeometry(new Rect(0, 0, Width, Height));
            var rectangle2 = new System.Windows.Media.RectangleGeometry(new Rect(PunchHoleLocationX2Nd, PunchHoleLocationY2Nd, PunchHoleWidth2Nd, PunchHoleHeight2Nd));
            var combined = Geometry.Combine(rectangle, rectangle2, GeometryCombineMode.Exclude, null);
            PanelGridPath.Data = combined;
            this.PanelVault2Nd.Children.Add(PanelGridPath);

            var listItems = new List<UIElement>();
            foreach (UIElement item in PanelVault2Nd.Children)
            {
                listItems.Add(item);
            }

            listItems.Reverse();

            PanelVault2Nd.Children.Clear();
            foreach (var item in listItems)
            {
                PanelVault2Nd.Children.Add(item);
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

        private void ImageClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            HideClicked?.Invoke();
        }

        private DrawingVisual CreateDrawingVisualRectangle()
        {
            var drawingVisual = new DrawingVisual();
            var drawingContext = drawingVisual.RenderOpen();
            var pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 1.5)
            {
                DashStyle = DashStyles.Dash
            };

            var rect = new Rect(new Point(PunchHoleLocationX2Nd, PunchHoleLocationY2Nd), new Size(PunchHoleWidth2Nd, PunchHoleHeight2Nd));
            drawingContext.DrawRectangle(Brushes.Transparent, pen, rect);

            drawingContext.Close();

            return drawingVisual;
        }


        public void ForwardedObjectState(object state)
        {
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var img = (System.Windows.Controls.Image)sender;
            if (img?.Tag != null)
            {
                var parameter = img.Tag;
                var step = 0;
                try
                {
                    step = Convert.ToInt32(parameter);
                }
                catch (Exception)
                {
                }

                BackClicked?.Invoke(step);
            }
        }

        public delegate void Back(int step);
        public delegate void HidePanel();
        public delegate void Next(int step);
    }
}
