using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace meltaRo
{
    public class ResizeAdorner : Adorner
    {
        private VisualCollection visualChildren;
        private ResizeChrome resizeChrome;

        protected override int VisualChildrenCount
        {
            get => visualChildren.Count;
        }

        public ResizeAdorner(ContentControl designerItem) : base(designerItem)
        {
            resizeChrome = new ResizeChrome();
            visualChildren = new VisualCollection(this);
            visualChildren.Add(resizeChrome);
            resizeChrome.DataContext = designerItem;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            resizeChrome.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected override Visual GetVisualChild(int index)
        {
            return visualChildren[index];
        }
    }
}
