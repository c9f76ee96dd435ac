/*
 * Deletes the element selected in the element combo box from the page designer, after the user
 * confirms. An empty selection, or a None, Folder or Page entry, only shows a notice. For every
 * other type, the method finds the designer control by a composed name and removes it from the
 * canvas cvPage. It then drops the element's entry from the list for that type and unregisters its
 * names, and module types first apply their button links. Last, it closes the gap in z-order,
 * removes the ElementList entry, resets the selection and marks the page data as changed.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using meltaRo.DataClass;
using MessageBox = System.Windows.MessageBox;

namespace meltaRo
{
	public partial class MainWindow : Window
	{
		private void HandleElementItemClick(object sender, ItemClickEventArgs e)
		{
			int index;
			if (cmbElement.SelectedItem != null)
			{
				// The combo box's selected index is used directly as the ElementList index, so
				// both must hold the same elements in the same order.
				index = cmbElement.SelectedIndex;
				ElementData element = ElementList[index];
				int elementId = element.ElementID;
				// None, Folder and Page rows have no canvas control to delete, so they get the
				// same notice as an empty selection and nothing is removed.
				if (element.ElementType == ElementTypes.None || element.ElementType == ElementTypes.Folder || element.ElementType == ElementTypes.Page)
				{
					MessageBox.Show("편집할 대상을 선택해 주십시오.", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return;
				}
				// Answering No leaves everything unchanged; only Yes goes on to the deletion.
				if (MessageBox.Show("선택한 요소를 삭제하시겠습니까?", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
				{
					return;
				}
				// Each branch below looks up the designer control by "designerItem" plus the enum
				// name plus the id, so a Button with id 12 is found as "designerItemButton12". If
				// no control has that name, the branch skips the canvas, list and name cleanup,
				// but ElementList still drops the entry further down.
				if (element.ElementType == ElementTypes.Button)
				{
					ContentControl contentControl = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl != null)
					{
						cvPage.Children.Remove(contentControl);
						// Buttons also run UnlinkModulesById with their id before the ButtonList
						// entry is removed.
						UnlinkModulesById(elementId);
						// The list for each type is searched by element id rather than by the
						// combo index, because its positions differ from those in ElementList.
						ButtonList.RemoveAt(FindButtonIndex(elementId));
						UnregisterButtonNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.Picture)
				{
					ContentControl contentControl2 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl2 != null)
					{
						cvPage.Children.Remove(contentControl2);
						PictureList.RemoveAt(FindPictureIndex(elementId));
						UnregisterPictureNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.TextBlock)
				{
					ContentControl contentControl3 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl3 != null)
					{
						cvPage.Children.Remove(contentControl3);
						TextBlockList.RemoveAt(FindTextBlockIndex(elementId));
						UnregisterTextBlockNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.Video)
				{
					ContentControl contentControl4 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl4 != null)
					{
						cvPage.Children.Remove(contentControl4);
						VideoList.RemoveAt(FindVideoIndex(elementId));
						UnregisterVideoNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.Web)
				{
					ContentControl contentControl5 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl5 != null)
					{
						cvPage.Children.Remove(contentControl5);
						WebList.RemoveAt(FindWebIndex(elementId));
						UnregisterWebNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.Pdf)
				{
					ContentControl contentControl6 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl6 != null)
					{
						cvPage.Children.Remove(contentControl6);
						PdfList.RemoveAt(FindPdfIndex(elementId));
						UnregisterPdfNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.Flash)
				{
					ContentControl contentControl7 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl7 != null)
					{
						cvPage.Children.Remove(contentControl7);
						FlashList.RemoveAt(FindFlashIndex(elementId));
						UnregisterFlashNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.Gif)
				{
					ContentControl contentControl8 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl8 != null)
					{
						cvPage.Children.Remove(contentControl8);
						GifList.RemoveAt(FindGifIndex(elementId));
						UnregisterGifNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.MessageBoard)
				{
					ContentControl contentControl9 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl9 != null)
					{
						cvPage.Children.Remove(contentControl9);
						MessageBoardList.RemoveAt(FindMessageBoardIndex(elementId));
						UnregisterMessageBoardNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.PictureGalleryModule)
				{
					ContentControl contentControl10 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl10 != null)
					{
						cvPage.Children.Remove(contentControl10);
						// The module index is found once and passed to
						// ApplyPictureGalleryButtonLinks while the entry is still in the list, so
						// that call sees the module before RemoveAt shifts the later entries.
						int moduleIndex = FindPictureGalleryModuleIndex(elementId);
						ApplyPictureGalleryButtonLinks(moduleIndex);
						PictureGalleryModuleList.RemoveAt(moduleIndex);
						UnregisterPictureGalleryModuleNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.VideoGalleryModule)
				{
					ContentControl contentControl11 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl11 != null)
					{
						cvPage.Children.Remove(contentControl11);
						// The order is the same as in the picture gallery branch, but the index is
						// looked up twice; both lookups run before the removal, so they return the
						// same position.
						ApplyVideoGalleryButtonLinks(FindVideoGalleryModuleIndex(elementId));
						VideoGalleryModuleList.RemoveAt(FindVideoGalleryModuleIndex(elementId));
						UnregisterVideoGalleryModuleNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.WebModule)
				{
					ContentControl contentControl12 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl12 != null)
					{
						cvPage.Children.Remove(contentControl12);
						ApplyWebModuleButtonLinks(FindWebModuleIndex(elementId));
						WebModuleList.RemoveAt(FindWebModuleIndex(elementId));
						UnregisterWebModuleNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.PdfModule)
				{
					ContentControl contentControl13 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl13 != null)
					{
						cvPage.Children.Remove(contentControl13);
						ApplyPdfModuleButtonLinks(FindPdfModuleIndex(elementId));
						PdfModuleList.RemoveAt(FindPdfModuleIndex(elementId));
						UnregisterPdfModuleNames(elementId);
					}
				}
				if (element.ElementType == ElementTypes.MessageBoardModule)
				{
					ContentControl contentControl14 = FindName("designerItem" + element.ElementType.ToString() + elementId) as ContentControl;
					if (contentControl14 != null)
					{
						cvPage.Children.Remove(contentControl14);
						ApplyMessageBoardButtonLinks(FindMessageBoardModuleIndex(elementId));
						MessageBoardModuleList.RemoveAt(FindMessageBoardModuleIndex(elementId));
						UnregisterMessageBoardModuleNames(elementId);
					}
				}
				// Each element with a higher z-order moves down by one, which keeps the order
				// without gaps: removing z-order 3 from 1 to 5 turns 4 and 5 into 3 and 4. The
				// deleted element itself is not changed, since its z-order is not greater than its
				// own.
				for (int i = 0; i < ElementList.Count; i++)
				{
					if (ElementList[i].ElementZOrder > element.ElementZOrder)
					{
						ElementList[i].ElementZOrder = ElementList[i].ElementZOrder - 1;
					}
				}
				// This runs after the z-order pass, and index still points at the deleted element
				// because nothing has been removed from ElementList yet.
				ElementList.RemoveAt(index);
				// The selection returns to the first row, because the old index may now point to a
				// different element or past the end.
				cmbElement.SelectedIndex = 0;
				// Marks the page data as changed after a completed deletion.
				mblnPageDataChanged = true;
			}
			else
			{
				// Nothing is selected in the combo box, so there is nothing to delete.
				MessageBox.Show("편집할 대상을 선택해 주십시오.", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
		}
	}
}
