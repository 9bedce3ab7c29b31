using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using UserControl = System.Windows.Controls.UserControl;

namespace OpacityWindowWpf
{
    public partial class GuideEmpty : UserControl, ISwitchable
    {
        private Path PanelGridPath;
        public delegate void Next(int step);
        public delegate void Back();
        public delegate void HidePanel();

        public event Next NextClicked;
        public event Back BackClicked;
        public event HidePanel HideClicked;
        public static int PunchHoleLocationX;
        public static int PunchHoleLocationY;
        public static int PunchHoleWidth;
        public static int PunchHoleHeight;

        public GuideEmpty()
        {
            InitializeComponent();

            // Empty panel
            PanelGridPath = new Path();
            PanelGridPath.Name = "GridEmpty";
            PanelGridPath.Stroke = Brushes.Black;
            PanelGridPath.Fill = Brushes.Black;
            PanelGridPath.Opacity = 0.7;
            PanelGridPath.Margin = new Thickness(0);
            PanelGridPath.Stretch = Stretch.Fill;
            PanelGridPath.Width = Width;
            PanelGridPath.Height = Height;
            var rect = new RectangleGeometry(new Rect(0, 0, this.Width, this.Height));
            PanelGridPath.Data = rect;

            PanelEmpty.Children.Add(PanelGridPath);
        }

        public void ForwardedObjectState(object state)
        {
           
        }
        
    }
}
