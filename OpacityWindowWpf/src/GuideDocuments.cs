using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using OpacityWindowWpf.Translation;
using Path = System.Windows.Shapes.Path;

namespace OpacityWindowWpf
{
    public partial class GuideDocumentsSupport : UserControl, ISwitchable
    {
        #region Events

        public event Next NextClicked;

        public delegate void Next(int step);

        public event Back BackClicked;

        public delegate void Back(int step);

        public event HidePanel HideClicked;

        public delegate void HidePanel();

        public event Support SupportClicked;

        public delegate void Support(UserControl userControl);

        #endregion Events


        private readonly Path PanelGridPath;


        public GuideDocumentsSupport()
        {
            InitializeComponent();
            TextBlockText.Text = Strings.UserGuide_SetScreenContent_For_more_information_and_instructions_in_our_Support_Center__;
            TextBlockNext.Text = Strings.ScreenTracking_MoveNext_Finish;
            TextBlockBack.Text = Strings.TxtGoBack;
            TextBlockClickHere.Text = Strings.UserGuide_SetScreenContent_click_here_;

            TextBlockText.Foreground = TextBlockBack.Foreground = new SolidColorBrush(Skin.TextColor);
            TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColorStress);
            Name = "SupportDocuments";

            PanelGridPath = new Path
            {
                Name = "GridLoginsSupport" + 4,
                Stroke = Brushes.Black,
                Fill = Brushes.Black,
                Opacity = 0.7,
                Margin = new Thickness(0),
                Stretch = Stretch.Fill,
                Width = Width,
                Height = Height,
                Data = new RectangleGeometry(new Rect(0, 0, Width, Height))
            };
            PanelDocumentsSupport.Children.Add(PanelGridPath);
             
            var children = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement child in PanelDocumentsSupport.Children)
            {
                children.Add(child);
            }
            children.Reverse();
            PanelDocumentsSupport.Children.Clear();
            foreach (UIElement child in children)
            {
                PanelDocumentsSupport.Children.Add(child);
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

        private void OnSupportClicked(object sender, MouseButtonEventArgs e)
        {
            SupportClicked?.Invoke(this);
        }

        public void ForwardedObjectState(object state)
        {
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var img = (Image) sender;
            if (img?.Tag != null)
            {
                var tagViewHelper = img.Tag;
                int viewHelper = 0;

                try
                {
                    viewHelper = Convert.ToInt32(tagViewHelper);
                }
                catch (Exception)
                {
                }
                BackClicked?.Invoke(viewHelper);
            }
        }
    }

    public partial class GuideDocumentsVault : UserControl, ISwitchable
    {
        #region Events

        public event Next NextClicked;

        public delegate void Next(int step);

        public event Back BackClicked;

        public delegate void Back(int step);

        public event HidePanel HideClicked;

        public delegate void HidePanel();

        #endregion Events

        private readonly Path PanelGridPath;

        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;

        public GuideDocumentsVault()
        {
            InitializeComponent();
            TextBlockText.Text = Strings.UserGuide_SetScreenContent_These_documents_are_now_encrypted_and_can_only_be_accessed_here_in_the_Vault_;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockText.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor); ;
            if (GuideMainMenu.Lang == "ja")
            {
                ImageHelpArrow.Margin = new Thickness(ImageHelpArrow.Margin.Left, ImageHelpArrow.Margin.Top + 10, ImageHelpArrow.Margin.Right, ImageHelpArrow.Margin.Bottom);
            }

            var visual = CreateDrawingVisualRectangle();
            PanelVault.Children.Add(new VisualHost() { Visual = visual });

            PanelGridPath = new Path
            {
                Name = "GridVaultDoc",
                Stroke = Brushes.Black,
                Fill = Brushes.Black,
                Opacity = 0.7,
                Margin = new Thickness(0),
                Stretch = Stretch.Fill,
                Width = Width,
                Height = Height
            };

            RectangleGeometry bgRectangle = new RectangleGeometry(new Rect(0, 0, Width, Height));
            RectangleGeometry rect = new RectangleGeometry(new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight));
            Geometry combinedRect = Geometry.Combine(bgRectangle, rect, GeometryCombineMode.Exclude, null);
            PanelGridPath.Data = combinedRect;

            PanelVault.Children.Add(PanelGridPath);

            var children = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement child in PanelVault.Children)
            {
                children.Add(child);
            }
            children.Reverse();
            PanelVault.Children.Clear();
            foreach (UIElement child in children)
            {
                PanelVault.Children.Add(child);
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
            DrawingVisual drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            Pen pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 2) { DashStyle = DashStyles.Dash };
            System.Windows.Rect drawingRect = new System.Windows.Rect(new Point(PunchHoleLocationX, PunchHoleLocationY), new Size(PunchHoleWidth, PunchHoleHeight));
            drawingContext.DrawRectangle(Brushes.Transparent, pen, drawingRect);
            drawingContext.Close();
            return drawingVisual;
        }

        public void ForwardedObjectState(object state)
        {
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var img = (Image) sender;
            if (img?.Tag != null)
            {
                var tagViewHelper = img.Tag;
                int viewHelper = 0;

                try
                {
                    viewHelper = Convert.ToInt32(tagViewHelper);
                }
                catch (Exception)
                {
                }
                BackClicked?.Invoke(viewHelper);
            }
        }
    }

    public partial class GuideLoginsVault : UserControl, ISwitchable
    {
        #region Events

        public event Next NextClicked;

        public delegate void Next(int step);

        public event Back BackClicked;

        public delegate void Back(int step);

        public event HidePanel HideClicked;

        public delegate void HidePanel();

        #endregion Events

        private readonly Path PanelGridPath;

        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;

        public GuideLoginsVault()
        {
            InitializeComponent();
            TextBlockText.Text = Strings.UserGuide_SetScreenContent_Your_username_and_password_combinations_are_secured_in_the_Vault_;
            TextBlockNext.Text = Strings.ScreenTracking_ScreenTracking_Next;
            TextBlockText.Foreground = TextBlockNext.Foreground = new SolidColorBrush(Skin.TextColor); ;

            switch (GuideMainMenu.Lang)
            {
                case "fr":
                case "es":
                    ImageHelpArrow.Margin = new Thickness(ImageHelpArrow.Margin.Left - 20, ImageHelpArrow.Margin.Top, ImageHelpArrow.Margin.Right, ImageHelpArrow.Margin.Bottom);
                    break;
            }

            var visual = CreateDrawingVisualRectangle();
            PanelLogins.Children.Add(new VisualHost() { Visual = visual });

            PanelGridPath = new Path
            {
                Name = "GridVault",
                Stroke = Brushes.Black,
                Fill = Brushes.Black,
                Opacity = 0.7,
                Margin = new Thickness(0),
                Stretch = Stretch.Fill,
                Width = Width,
                Height = Height
            };

            RectangleGeometry bgRectangle = new RectangleGeometry(new Rect(0, 0, Width, Height));
            RectangleGeometry rect = new RectangleGeometry(new Rect(PunchHoleLocationX, PunchHoleLocationY, PunchHoleWidth, PunchHoleHeight));
            Geometry combinedRect = Geometry.Combine(bgRectangle, rect, GeometryCombineMode.Exclude, null);
            PanelGridPath.Data = combinedRect;

            PanelLogins.Children.Add(PanelGridPath);

            var children = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement child in PanelLogins.Children)
            {
                children.Add(child);
            }
            children.Reverse();
            PanelLogins.Children.Clear();
            foreach (UIElement child in children)
            {
                PanelLogins.Children.Add(child);
            }

        }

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
            DrawingVisual drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            Pen pen = new Pen(new SolidColorBrush(Color.FromRgb(255, 255, 255)), 2) { DashStyle = DashStyles.Dash };
            System.Windows.Rect drawingRect = new System.Windows.Rect(new Point(PunchHoleLocationX, PunchHoleLocationY), new Size(PunchHoleWidth, PunchHoleHeight));
            drawingContext.DrawRectangle(Brushes.Transparent, pen, drawingRect);
            drawingContext.Close();
            return drawingVisual;
        }

        public void ForwardedObjectState(object state)
        {
        }

        private void ImageDot_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var img = (Image) sender;
            if (img?.Tag != null)
            {
                var tagViewHelper = img.Tag;
                int viewHelper = 0;

                try
                {
                    viewHelper = Convert.ToInt32(tagViewHelper);
                }
                catch (Exception)
                {
                }
                BackClicked?.Invoke(viewHelper);
            }
        }
    }
}
