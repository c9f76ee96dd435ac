/*
 * Turns the navigation and control buttons of picture gallery, video gallery, web, PDF and message
 * board modules into plain link buttons. It also handles the element combo's selection and load
 * events and the menu clicks that save a page, open dialogs, pause or stop a video, or start the
 * new-version link. The handlers share state on the window: ButtonList, ElementList, the
 * cmbElement selection, and the IsElementSelectionSuppressed and ButtonDataChanged flags. The
 * combo handlers reset and set these flags, and the page click writes out every element kind for
 * one page ID.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using meltaRo.DataClass;

namespace meltaRo
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Scans every button and, when its ID matches one of the module's first, previous, next or
		/// last IDs and FindModuleIndex for that ID is below 2, makes it a Link with an empty
		/// ModuleName. Buttons that match no ID are left as they are, and moduleIndex must be a
		/// valid index into PictureGalleryModuleList.
		/// </summary>
		private void ApplyPictureGalleryButtonLinks(int moduleIndex)
		{
			for (int i = 0; i < this.ButtonList.Count; i++)
			{
				if ((this.ButtonList[i].ButtonID == this.PictureGalleryModuleList[moduleIndex].FirstButtonID || this.ButtonList[i].ButtonID == this.PictureGalleryModuleList[moduleIndex].PreviousButtonID || this.ButtonList[i].ButtonID == this.PictureGalleryModuleList[moduleIndex].NextButtonID || this.ButtonList[i].ButtonID == this.PictureGalleryModuleList[moduleIndex].LastButtonID) && this.FindModuleIndex(this.ButtonList[i].ButtonID) < 2)
				{
					this.ButtonList[i].ButtonType = ButtonTypes.Link;
					this.ButtonList[i].ModuleName = "";
				}
			}
		}

		/// <summary>
		/// Same pass as the picture gallery version, but matches IDs from
		/// VideoGalleryModuleList[moduleIndex].
		/// </summary>
		private void ApplyVideoGalleryButtonLinks(int moduleIndex)
		{
			for (int i = 0; i < this.ButtonList.Count; i++)
			{
				if ((this.ButtonList[i].ButtonID == this.VideoGalleryModuleList[moduleIndex].FirstButtonID || this.ButtonList[i].ButtonID == this.VideoGalleryModuleList[moduleIndex].PreviousButtonID || this.ButtonList[i].ButtonID == this.VideoGalleryModuleList[moduleIndex].NextButtonID || this.ButtonList[i].ButtonID == this.VideoGalleryModuleList[moduleIndex].LastButtonID) && this.FindModuleIndex(this.ButtonList[i].ButtonID) < 2)
				{
					this.ButtonList[i].ButtonType = ButtonTypes.Link;
					this.ButtonList[i].ModuleName = "";
				}
			}
		}

		/// <summary>
		/// Checks seven web module IDs: home, back, forward, refresh, both scroll buttons and
		/// keyboard. Each matching button that passes the FindModuleIndex test becomes a Link.
		/// </summary>
		private void ApplyWebModuleButtonLinks(int moduleIndex)
		{
			for (int i = 0; i < this.ButtonList.Count; i++)
			{
				if ((this.ButtonList[i].ButtonID == this.WebModuleList[moduleIndex].HomeButtonID || this.ButtonList[i].ButtonID == this.WebModuleList[moduleIndex].GoBackButtonID || this.ButtonList[i].ButtonID == this.WebModuleList[moduleIndex].GoForwardButtonID || this.ButtonList[i].ButtonID == this.WebModuleList[moduleIndex].RefreshButtonID || this.ButtonList[i].ButtonID == this.WebModuleList[moduleIndex].ScrollDownButtonID || this.ButtonList[i].ButtonID == this.WebModuleList[moduleIndex].ScrollUpButtonID || this.ButtonList[i].ButtonID == this.WebModuleList[moduleIndex].KeyboardButtonID) && this.FindModuleIndex(this.ButtonList[i].ButtonID) < 2)
				{
					this.ButtonList[i].ButtonType = ButtonTypes.Link;
					this.ButtonList[i].ModuleName = "";
				}
			}
		}

		/// <summary>
		/// Checks ten PDF module IDs: the four page navigation IDs, scroll up and down, zoom in and
		/// out, fit width and whole page.
		/// </summary>
		private void ApplyPdfModuleButtonLinks(int moduleIndex)
		{
			for (int i = 0; i < this.ButtonList.Count; i++)
			{
				if ((this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].FirstButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].PreviousButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].NextButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].LastButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].ScrollDownButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].ScrollUpButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].ZoomInButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].ZoomOutButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].FitWidthButtonID || this.ButtonList[i].ButtonID == this.PdfModuleList[moduleIndex].WholePageButtonID) && this.FindModuleIndex(this.ButtonList[i].ButtonID) < 2)
				{
					this.ButtonList[i].ButtonType = ButtonTypes.Link;
					this.ButtonList[i].ModuleName = "";
				}
			}
		}

		/// <summary>
		/// Checks five message board IDs: undo, redo, clear, save and color.
		/// </summary>
		private void ApplyMessageBoardButtonLinks(int moduleIndex)
		{
			for (int i = 0; i < this.ButtonList.Count; i++)
			{
				if ((this.ButtonList[i].ButtonID == this.MessageBoardModuleList[moduleIndex].UndoButtonID || this.ButtonList[i].ButtonID == this.MessageBoardModuleList[moduleIndex].RedoButtonID || this.ButtonList[i].ButtonID == this.MessageBoardModuleList[moduleIndex].ClearButtonID || this.ButtonList[i].ButtonID == this.MessageBoardModuleList[moduleIndex].SaveButtonID || this.ButtonList[i].ButtonID == this.MessageBoardModuleList[moduleIndex].ColorButtonID) && this.FindModuleIndex(this.ButtonList[i].ButtonID) < 2)
				{
					this.ButtonList[i].ButtonType = ButtonTypes.Link;
					this.ButtonList[i].ModuleName = "";
				}
			}
		}

		private void OnElementSelectionChanged(object sender, CancelEventArgs e)
		{
			// Both flags are set before the type check, so a cancelled selection still clears the
			// suppression flag and marks the button data as changed.
			this.IsElementSelectionSuppressed = false;
			this.ButtonDataChanged = true;
			ElementTypes elementType = this.ElementList[this.cmbElement.SelectedIndex].ElementType;
			// None and Folder entries cannot be selected, so the event is cancelled.
			if (elementType == ElementTypes.None || elementType == ElementTypes.Folder)
			{
				e.Cancel = true;
			}
			// Copy is turned off for all five module element types and turned on for every other
			// type, including the cancelled None and Folder cases.
			if (elementType == ElementTypes.PictureGalleryModule || elementType == ElementTypes.WebModule || elementType == ElementTypes.PdfModule || elementType == ElementTypes.VideoGalleryModule || elementType == ElementTypes.MessageBoardModule)
			{
				this.bEditElementCopy.IsEnabled = false;
			}
			else
			{
				this.bEditElementCopy.IsEnabled = true;
			}
		}

		private void OnElementComboLoaded(object sender, EventArgs e)
		{
			// Loading resets the change flag, so the initial fill does not count as an edit.
			this.ButtonDataChanged = false;
			if (this.IsElementSelectionSuppressed)
			{
				// While suppression is on, the combo jumps to the last entry in ElementList.
				this.cmbElement.SelectedIndex = this.ElementList.Count - 1;
			}
		}

		private void OnPageBarItemClick(object sender, ItemClickEventArgs e)
		{
			// The wait cursor stays until the last fill step resets it.
			Mouse.OverrideCursor = Cursors.Wait;
			this.RebuildPageTree();
			// Takes the ID of the last FolderPageList entry after the rebuild, so the list must
			// hold at least one page.
			int pageId = FolderPageList[FolderPageList.Count - 1].FolderPageID;
			this.SavePageData(pageId);
			this.SaveButtons(pageId);
			this.SavePictures(pageId);
			this.SaveTextBlocks(pageId);
			this.SaveVideos(pageId);
			this.SaveWebs(pageId);
			this.SavePdfs(pageId);
			this.SaveFlashes(pageId);
			// The Gif and module export calls take the same page ID as the Save calls before them.
			this.ExportGifs(pageId);
			this.ExportMessageBoards(pageId);
			this.ExportPictureGalleryModules(pageId);
			this.ExportVideoGalleryModules(pageId);
			this.ExportWebModules(pageId);
			this.ExportPdfModules(pageId);
			this.ExportMessageBoardModules(pageId);
			// The element items are refilled only after every save and export for the page has
			// run.
			this.FillElementItems(pageId);
			Mouse.OverrideCursor = null;
		}

		private void OnResourceCleanupClick(object sender, ItemClickEventArgs e)
		{
			frmResourceCleanup frmResourceCleanup = new frmResourceCleanup();
			frmResourceCleanup.Owner = this;
			// ShowDialog blocks until the dialog closes, and setting Owner keeps the dialog tied
			// to the main window.
			frmResourceCleanup.ShowDialog();
		}

		private void OnStartPageClick(object sender, ItemClickEventArgs e)
		{
			frmStartPage frmStartPage = new frmStartPage();
			frmStartPage.Owner = this;
			// Show opens the start page without blocking, unlike the modal dialogs in the other
			// handlers.
			frmStartPage.Show();
		}

		private void OnEditVideoClick(object sender, ItemClickEventArgs e)
		{
			int elementIndex = this.cmbElement.SelectedIndex;
			// Does nothing unless the selected element is a video.
			if (this.ElementList[elementIndex].ElementType != ElementTypes.Video)
			{
				return;
			}
			int videoIndex = this.FindVideoIndex(this.ElementList[elementIndex].ElementID);
			// A video with no player is skipped, so there is nothing to pause.
			if (this.VideoList[videoIndex].VideoPlayer != null)
			{
				this.VideoList[videoIndex].VideoPlayer.Pause();
			}
		}

		private void OnRemoveVideoClick(object sender, ItemClickEventArgs e)
		{
			int elementIndex = this.cmbElement.SelectedIndex;
			if (this.ElementList[elementIndex].ElementType != ElementTypes.Video)
			{
				return;
			}
			int videoIndex = this.FindVideoIndex(this.ElementList[elementIndex].ElementID);
			if (this.VideoList[videoIndex].VideoPlayer != null)
			{
				// Stops the player, where the edit handler only pauses it.
				this.VideoList[videoIndex].VideoPlayer.Stop();
			}
		}

		private void OnOptionsClick(object sender, ItemClickEventArgs e)
		{
			frmOptions frmOptions = new frmOptions();
			frmOptions.Owner = this;
			frmOptions.ShowDialog();
		}

		private void OnNewVersionClick(object sender, ItemClickEventArgs e)
		{
			string text = this.barButtonNewVersion.Tag as string;
			// The Tag text must have at least four characters, and those first four must equal the
			// localized latest-version text. For example, a three-character tag returns here. The
			// full string is then passed to Process.Start.
			if (text.Length < 4)
			{
				return;
			}
			if (text.Substring(0, 4) != Localizer.Get("msg.Latest_Version"))
			{
				return;
			}
			try
			{
				Process.Start(text);
			}
			catch (Exception ex)
			{
				// Any failure to start the process is shown as a warning instead of being thrown.
				MessageBox.Show(ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}
	}
}
