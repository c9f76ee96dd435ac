using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;

namespace Adorners
{
    partial class OverlayAdorner : Adorner
    {

        protected override int VisualChildrenCount
        {
            get
            {
                return _children.Count;
            }
        }
        protected override Visual GetVisualChild(int index)
        {
            return _children[index];
        }
        protected override Size ArrangeOverride(Size finalSize)
        {
            _child.Arrange(new Rect(new Point(0.0, 0.0), finalSize));
            return finalSize;
        }
    }
}
