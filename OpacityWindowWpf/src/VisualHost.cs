using System.Windows;
using System.Windows.Media;

namespace OpacityWindowWpf
{
    /// <summary>
    /// Hosts one Visual (the dashed outline of a guide hole) as an element of a page's Canvas.
    /// </summary>
    public class VisualHost : FrameworkElement
    {
        private Visual _visual;

        public Visual Visual
        {
            get { return _visual; }
            set
            {
                RemoveVisualChild(_visual);
                _visual = value;
                AddVisualChild(_visual);
            }
        }

        protected override int VisualChildrenCount
        {
            get { return _visual != null ? 1 : 0; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _visual;
        }
    }
}
