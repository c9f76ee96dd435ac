using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;

namespace meltaRo
{
    public partial class ResizeAdorner: Adorner
    {
        protected override int VisualChildrenCount {
            get {
                return _children.Count;
            }
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _child.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected override Visual GetVisualChild(int index)
        {
            return _children[index];
        }
    }

}
