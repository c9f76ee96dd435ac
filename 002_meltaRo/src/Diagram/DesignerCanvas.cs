using System.Windows.Controls;
using System.Windows.Input;

namespace meltaRo
{
    /// <summary>
    /// The page canvas of the editor ("Diagram Designer"): it holds the page's DesignerItems, and a click on its
    /// empty area clears the selection (and the keyboard focus, so that a property grid cell takes what was typed).
    /// </summary>
    public class DesignerCanvas : Canvas
    {
        public void DeselectAll()
        {
            foreach (object child in Children)
            {
                DesignerItem item = child as DesignerItem;
                if (item != null)
                {
                    item.IsSelected = false;
                }
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Source == this)
            {
                Keyboard.ClearFocus();
                DeselectAll();
            }
        }
    }
}
