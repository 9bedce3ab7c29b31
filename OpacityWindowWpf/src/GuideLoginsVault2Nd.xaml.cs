using OpacityWindowWpf.Translation;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace OpacityWindowWpf
{
    /// <summary>
    /// Interaction logic for GuideLoginsVault2Nd.xaml
    /// </summary>
    public partial class GuideLoginsVault2Nd : ISwitchable
    {
        private int _offset = Convert.ToInt32(2);

        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;

        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;

        private readonly System.Windows.Shapes.Path PanelGridPath = new System.Windows.Shapes.Path();

        public GuideLoginsVault2Nd()
        {
            InitializeComponent();

            TextBlockText.Text = Strings.UserGuide_SetScreenContent_To_use_a_password_from_the_Vault__click_the_row_of_the_relevant_site__click_
               + Strings.UserGuide_SetScreenContent_and_paste_it_into_the_password_field_on_the_site_you_are_accessing_;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockBack.Text = Strings.TxtGoBack;

            TextBlockNext.Foreground = TextBlockBack.Foreground = TextBlockText.Foreground = new SolidColorBrush(Skin.TextColor);

            PunchHoleLocationX -= _offset;
            PunchHoleWidth += (_offset + _offset);
            PunchHoleLocationY -= _offset;
            PunchHoleHeight += (_offset + _offset);
            var rect = CreateDrawingVisualRectangle();

            PanelLogins2Nd.Children.Add(new VisualHost { Visual = rect });

            PanelGridPath.Name = "GridVault2";
            PanelGridPath.Stroke = PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0, 0, 0, 0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;
            var rectangle = new System.Windows.Media.RectangleGeometry(new Rect(0, 0, Width, Height));
            var rectangle2 = new System.Windows.Media.RectangleGeometry(new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight));
            var combined = Geometry.Combine(rectangle, rectangle2, GeometryCombineMode.Exclude, null);
            PanelGridPath.Data = combined;
            this.PanelLogins2Nd.Children.Add(PanelGridPath);

            var listItems = new List<UIElement>();
            foreach (UIElement item in PanelLogins2Nd.Children)
            {
                listItems.Add(item);
            }

            listItems.Reverse();

            PanelLogins2Nd.Children.Clear();
            foreach (var item in listItems)
            {
                PanelLogins2Nd.Children.Add(item);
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

            var rect = new Rect(new Point(PunchHoleLocationX, PunchHoleLocationY), new Size(PunchHoleWidth, PunchHoleHeight));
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
