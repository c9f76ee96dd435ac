/*
 * Handles toolbar clicks that push the selected element down the stacking order or copy a
 * reference to it into an element clipboard. Both move handlers read the selected element's
 * z-order and stop with a message if it is already 1. Otherwise they walk ElementList from index
 * 1, rewrite orders, re-render each changed element and mark the page data as changed.
 */
using System.Windows;
using DevExpress.Xpf.Bars;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        private const string ZOrderLimitMessage = "요소가 가장 뒤에 위치해 있습니다";

        private void ReorderElements(object sender, ItemClickEventArgs e)
        {
            if (GetLookUpSelectedItem(cmbElement) == null)
                return;

            // Order 1 is the bottom of the stack, so an element already there cannot move lower.
            int minOrder = 1;
            int rIndex = GetLookUpSelectedIndex(cmbElement);
            int nOrder = GetElementZOrder(ElementList[rIndex]);

            // 이미 가장 아래 순서인 경우
            if (nOrder == minOrder)
            {
                ShowMessageBox(ZOrderLimitMessage, App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // 선택 요소와 바로 아래 요소의 순서 교환
            for (int t = 1; t < GetElementCount(ElementList); t++)
            {
                ElementData item = ElementList[t];
                int order = GetElementZOrder(item);

                // Swaps the two adjacent orders. For example, with nOrder 3, the selected element
                // becomes 2 and the element at 2 becomes 3. The else-if keeps each element from
                // changing more than once.
                if (order == nOrder)
                {
                    SetElementZOrder(item, order - 1);
                    RenderElement(t);
                }
                else if (order == nOrder - 1)
                {
                    SetElementZOrder(item, order + 1);
                    RenderElement(t);
                }
            }

            mblnPageDataChanged = true;
        }

        private void ShiftElements(object sender, ItemClickEventArgs e)
        {
            if (GetLookUpSelectedItem(cmbElement) == null)
                return;

            int minOrder = 1;
            int rIndex = GetLookUpSelectedIndex(cmbElement);
            int nOrder = GetElementZOrder(ElementList[rIndex]);

            // 이미 가장 아래 순서인 경우
            if (nOrder == minOrder)
            {
                ShowMessageBox(ZOrderLimitMessage, App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // 선택 요소를 맨 아래로, 그 아래에 있던 요소는 한 단계씩 위로
            for (int t = 1; t < GetElementCount(ElementList); t++)
            {
                ElementData item = ElementList[t];
                int order = GetElementZOrder(item);

                // Rotates the orders from the bottom up to the selection. For example, with nOrder
                // 3, orders 1 and 2 become 2 and 3, and the selected element becomes 1. Orders
                // above 3 are left alone.
                if (order == nOrder)
                {
                    SetElementZOrder(item, minOrder);
                    RenderElement(t);
                }
                else if (order < nOrder)
                {
                    SetElementZOrder(item, order + 1);
                    RenderElement(t);
                }
            }

            mblnPageDataChanged = true;
        }

        private void ApplyChanges(object sender, ItemClickEventArgs e)
        {
            int rIndex = GetLookUpSelectedIndex(cmbElement);

            // Stores the current page id and the selected element's type and id, then raises the
            // clipboard flag, rather than copying the element itself.
            SetElementKey(elementClipboard, GetPageId(currentPage));
            SetElementType(elementClipboard, GetElementDataType(ElementList[rIndex]));
            SetElementID(elementClipboard, GetElementDataId(ElementList[rIndex]));
            SetClipboardHasData(oMyDataBinding, true);
        }
    }
}
