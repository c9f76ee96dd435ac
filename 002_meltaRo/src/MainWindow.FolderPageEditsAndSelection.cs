/*
 * Handles edits and selection in the folder/page tree (treePage) of the main window. It deletes a
 * folder together with its child pages, or deletes a single page. It renames a node and carries
 * the new name to the open page or folder, the element list, the property panel caption and any
 * buttons linked to the page. It stores project passwords and rebuilds the editor when the tree
 * selection changes. These methods share FolderPageList, ElementList, currentPage, currentFolder,
 * currentProject and the changed flags, and a set of helpers removes element names from cvPage's
 * name scope.
 */
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using PageModels;
using FolderCounting;

using meltaRo.DataClass;

namespace meltaRo
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Needs a selected node and a Yes to a confirmation whose text depends on whether the node
		/// is a folder or a page; otherwise it returns without changing anything.
		/// </summary>
		private void DeleteFolderPage(object sender, ItemClickEventArgs e)
		{
			string strMsg;
			string strParentId;
			int intId;
			int i;
			FolderPageData dataFolderPage;
			FolderPageTypes pageType;
			
			if (treePage.SelectedItem == null)
			{
				MessageBox.Show(GetString(113488), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			
			dataFolderPage = treePage.SelectedItem as FolderPageData;
			pageType = GetFolderPageType(dataFolderPage);
			intId = GetFolderPageID(dataFolderPage);
			if (GetFolderPageType(dataFolderPage) == FolderPageTypes.Folder)
			{
				strMsg = GetString(113524);
			}
			else
			{
				strMsg = GetString(113600);
			}
			if (MessageBox.Show(strMsg, App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
			{
				return;
			}
			
			if (pageType == FolderPageTypes.Folder)
			{
				// A child's parent id is a string prefix followed by the folder id, so for folder
				// 7 the children are the entries whose parent id equals that prefix plus "7".
				strParentId = string.Concat(GetString(84566), intId.ToString());
				// Walks backwards because RemoveAt shifts later entries down; a forward loop would
				// skip the entry after each removal.
				for (i = FolderPageList.Count - 1; i >= 0; i--)
				{
					if ((string)GetFolderParentId(FolderPageList[i]) == strParentId)
					{
						// For each child the page and its elements are deleted first, then its
						// flash and PDF modules, then its list entry; the folder record itself is
						// deleted only after every child is gone.
						DeletePageAndElements(new PageRecord(), GetFolderPageID(FolderPageList[i]));
						DeletePageFlashesAndPdfModules(GetFolderPageID(FolderPageList[i]));
						FolderPageList.RemoveAt(i);
					}
				}
				DeleteFolder(new Folder2(), intId);
			}
			else
			{
				DeletePageAndElements(new PageRecord(), intId);
				DeletePageFlashesAndPdfModules(intId);
			}
			// Both branches end by removing the selected node itself from FolderPageList and
			// refreshing the grid.
			FolderPageList.Remove(dataFolderPage);
			RefreshGrid(treePage);
		}
		
		/// <summary>
		/// Renames the selected node; if the name is unchanged it returns early and the project is
		/// not marked as changed.
		/// </summary>
		public void DoSetFolderPageName(string strName)
		{
			FolderPageData dataRow;
			string strPageText;
			string strFolderText;
			int i;
			
			dataRow = treePage.SelectedItem as FolderPageData;
			if ((string)GetFolderPageName(dataRow) == strName)
			{
				return;
			}
			SetFolderPageName(dataRow, strName);
			
			// Runs only when the renamed node is the page that is open; the type check stops a
			// folder whose id equals the current page id from matching.
			if (GetFolderPageID(dataRow) == GetPageId(currentPage) && GetFolderPageType(dataRow) == FolderPageTypes.Page)
			{
				SetPageName(currentPage, strName);
				// The element text is the page name looked up by its number plus a suffix string,
				// not strName used directly.
				strPageText = string.Concat(GetPageNameByNumber(GetPageId(currentPage)), GetString(113628));
				// Only the first Page element with this page id is updated, because of the break.
				for (i = 0; i < ElementList.Count; i++)
				{
					if (GetElementDataType(ElementList[i]) == ElementTypes.Page && GetElementDataId(ElementList[i]) == GetPageId(currentPage))
					{
						SetElementItemText(ElementList[i], strPageText);
						break;
					}
				}
				// The element selected in cmbElement is updated as well whenever it is a Page
				// element; the lookup is then refreshed and the property caption is rebuilt from
				// the new text.
				if (GetElementDataType(ElementList[cmbElement.SelectedIndex]) == ElementTypes.Page)
				{
					SetElementItemText(ElementList[cmbElement.SelectedIndex], strPageText);
					RefreshLookUpData(cmbElement);
					panProperty.Caption = string.Concat(GetString(113642), GetElementText(cmbElement.SelectedIndex));
				}
				// Every button that links to this page takes the new page name.
				SetButtonNameById(GetPageId(currentPage), (string)GetPageName(currentPage));
			}
			
			if (GetFolderPageID(dataRow) == GetFolderId(currentFolder) && GetFolderPageType(dataRow) == FolderPageTypes.Folder)
			{
				SetFolderDataName(currentFolder, strName);
				strFolderText = string.Concat(GetFolderDataName(currentFolder), GetString(113656));
				for (i = 0; i < ElementList.Count; i++)
				{
					if (GetElementDataType(ElementList[i]) == ElementTypes.Folder && GetElementDataId(ElementList[i]) == GetFolderId(currentFolder))
					{
						SetElementItemText(ElementList[i], strFolderText);
						break;
					}
				}
				if (GetElementDataType(ElementList[cmbElement.SelectedIndex]) == ElementTypes.Folder)
				{
					SetElementItemText(ElementList[cmbElement.SelectedIndex], strFolderText);
					RefreshLookUpData(cmbElement);
					panProperty.Caption = string.Concat(GetString(113642), GetElementText(cmbElement.SelectedIndex));
				}
			}
			
			// Set whenever the name actually changed, even if the renamed node is not open.
			mblnProjectDataChanged = true;
		}
		
		/// <summary>
		/// Updates all buttons whose link-to-page id matches, not just the first one.
		/// </summary>
		private void SetButtonNameById(int intPageId, string strName)
		{
			for (int i = 0; i <= ButtonList.Count - 1; i++)
			{
				if (GetButtonLinkToPageId(ButtonList[i]) == intPageId)
				{
					SetLinkToPageName(ButtonList[i], strName);
				}
			}
		}
		
		/// <summary>
		/// Setting a password marks the project as changed; DoEnterPassword below stores the
		/// entered password without doing so.
		/// </summary>
		public void DoSetPassword(string strPassword)
		{
			SetProjectDataPassword(currentProject, strPassword);
			mblnProjectDataChanged = true;
		}
		
		public void DoEnterPassword(string strPassword)
		{
			SetProjectPasswordEntered(currentProject, strPassword);
		}
		
		private void treePage_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
		{
			FolderPageData dataRow;
			ElementData dataElement;
			string strMsg;
			
			// Before switching, unsaved edits to the previously selected page are handled: Yes
			// saves them, and No clears the page-changed flag, which discards them.
			dataRow = e.OldItem as FolderPageData;
			if (dataRow != null && GetFolderPageType(dataRow) == FolderPageTypes.Page && mblnPageDataChanged == true)
			{
				if (MessageBox.Show(string.Concat(GetString(113672), GetFolderPageName(dataRow), GetString(113690)), App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
				{
					mblnPageDataChanged = false;
				}
				else
				{
					SaveChanges();
				}
			}
			
			ClearPage();
			// With no new selection it returns after ClearPage and before the tree is disabled, so
			// the tree stays enabled.
			if (treePage.SelectedItem == null)
			{
				return;
			}
			
			treePage.IsEnabled = false;
			
			dataRow = treePage.SelectedItem as FolderPageData;
			if (GetFolderPageType(dataRow) == FolderPageTypes.Page)
			{
				// selectedIndex receives the page id, not a position in a list.
				selectedIndex = GetFolderPageID(dataRow);
				panPage.Caption = GetFolderPageName(dataRow);
				ApplyPageBackground(selectedIndex);
				SetIsPageOpened(oMyDataBinding, true);
			}
			else
			{
				SetIsPageOpened(oMyDataBinding, false);
			}
			
			// For a folder, currentFolder takes the node's id and name, and one Folder element
			// with z-order 0 is added, marked selected and chosen at combo index 0 before the page
			// properties are built.
			if (GetFolderPageType(dataRow) == FolderPageTypes.Folder)
			{
				SetFolderId(currentFolder, GetFolderPageID(dataRow));
				SetFolderDataName(currentFolder, GetFolderPageName(dataRow));
				strMsg = string.Concat(GetFolderDataName(currentFolder), GetString(113656));
				dataElement = new ElementData();
				SetElementDataType(dataElement, ElementTypes.Folder);
				SetElementZOrder(dataElement, 0);
				SetElementDataId(dataElement, GetFolderId(currentFolder));
				SetElementItemText(dataElement, strMsg);
				SetElementSelected(dataElement, true);
				ElementList.Add(dataElement);
				cmbElement.SelectedIndex = 0;
				panProperty.Caption = string.Concat(GetString(113642), GetElementText(cmbElement.SelectedIndex));
				BuildPageProperties();
			}
			
			// For the project node the element id is 0, and the property grid is populated instead
			// of the page properties.
			if (GetFolderPageType(dataRow) == FolderPageTypes.Project)
			{
				strMsg = GetString(75950);
				dataElement = new ElementData();
				SetElementDataType(dataElement, ElementTypes.Project);
				SetElementZOrder(dataElement, 0);
				SetElementDataId(dataElement, 0);
				SetElementItemText(dataElement, strMsg);
				SetElementSelected(dataElement, true);
				ElementList.Add(dataElement);
				cmbElement.SelectedIndex = 0;
				panProperty.Caption = GetString(113706);
				PopulatePropertyGrid();
			}
			
			treePage.IsEnabled = true;
		}
		
        /// <summary>
        /// For element id 5, each name removed is its prefix string followed by "5"; the helpers
        /// below follow the same pattern for their own element types, with two or three names each.
        /// </summary>
        private void UnregisterButtonNames(int intId)
		{
			cvPage.UnregisterName(string.Concat(GetString(85370), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85342), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85394), intId.ToString()));
		}
		
		private void UnregisterPictureNames(int intId)
		{
			cvPage.UnregisterName(string.Concat(GetString(85452), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85482), intId.ToString()));
		}
		
		private void UnregisterTextBlockNames(int intId)
		{
			cvPage.UnregisterName(string.Concat(GetString(85658), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85624), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85750), intId.ToString()));
		}
		
		private void UnregisterVideoNames(int intId)
		{
			cvPage.UnregisterName(string.Concat(GetString(85542), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85568), intId.ToString()));
		}
		
		private void UnregisterWebNames(int intId)
		{
			cvPage.UnregisterName(string.Concat(GetString(85838), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85816), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85862), intId.ToString()));
		}
		
		private void UnregisterPdfNames(int intId)
		{
			cvPage.UnregisterName(string.Concat(GetString(85936), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85914), intId.ToString()));
			cvPage.UnregisterName(string.Concat(GetString(85994), intId.ToString()));
		}
        
        private void UnregisterFlashNames(int intId)
        {
	        cvPage.UnregisterName(string.Concat(GetString(86074), intId.ToString()));
	        cvPage.UnregisterName(string.Concat(GetString(86048), intId.ToString()));
	        cvPage.UnregisterName(string.Concat(GetString(86102), intId.ToString()));
        }
	}
}
