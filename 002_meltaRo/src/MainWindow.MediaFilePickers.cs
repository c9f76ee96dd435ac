/*
 * Event handlers that let the user choose media for the element selected in cmbElement: a video,
 * Flash or GIF file, a message board folder, or the file lists of picture and video galleries.
 * Each file picker loops on an open-file dialog and copies the chosen file into a type-specific
 * subfolder of App.ResourceFolder. When a file of that name is already there, the user is asked
 * whether to overwrite it: No shows the dialog again, Cancel aborts. Once the file is in place,
 * the handler writes its name into the sending TextEdit, updates the element's entry found by
 * ElementID, refreshes the preview and sets mblnPageDataChanged. The gallery editors instead open
 * a modal dialog on the module's file list and rewrite its count text.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Editors;
using Microsoft.Win32;
using meltaRo.DataClass;

namespace meltaRo
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Picks a video for the selected element, copies it into the resource video folder, then
		/// replays the copy and paints its frame into the element's Border.
		/// </summary>
		private void ChooseVideoFile(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dlg;
			int intVideoIndex;
			bool blnPlayerClosed;
			string strNewFilename;
			int intCnt;
			string strOldFilename;
			MessageBoxResult result;

			// Only a No answer to the overwrite prompt leads to another pass. A new name, a file
			// already in the resource folder, or Yes followed by a successful copy breaks out.
			// Cancel or a failed copy returns.
			while (true)
			{
				dlg = new OpenFileDialog();
				dlg.Title = "請選擇影片檔案";
				dlg.InitialDirectory = App.LatestVideoFolder;
				dlg.DefaultExt = ".mp4";
				dlg.Filter = "影片檔案|*.mp4;*.wmv;*.avi|所有檔案|*.*";
				if (dlg.ShowDialog() == false)
				{
					return;
				}

				App.LatestVideoFolder = System.IO.Path.GetDirectoryName(dlg.FileName);
				intVideoIndex = FindVideoIndex(ElementList[cmbElement.SelectedIndex].ElementID);
				strOldFilename = dlg.FileName;
				// Only the bare file name is kept, so a source file named a.mp4 in any folder
				// always lands at ResourceFolder\video\a.mp4.
				strNewFilename = App.ResourceFolder + "\\video\\" + dlg.SafeFileName;

				if (!System.IO.File.Exists(strNewFilename))
				{
					// The element's player is stopped and closed before the copy; it is reopened
					// on the new file after the loop.
					if (VideoList[intVideoIndex].VideoPlayer != null)
					{
						VideoList[intVideoIndex].VideoPlayer.Stop();
						VideoList[intVideoIndex].VideoPlayer.Close();
					}

					if (!CopyResourceFile(strOldFilename, strNewFilename, false))
						return;
					((TextEdit)sender).Text = dlg.SafeFileName;
					break;
				}

				// The chosen file already is the resource copy, so no copy or prompt is needed.
				if (IsSameFilePath(strOldFilename, strNewFilename))
				{
					((TextEdit)sender).Text = dlg.SafeFileName;
					break;
				}

				result = MessageBox.Show("檔案(" + dlg.SafeFileName + ")已存在，是否要覆蓋？", App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
				if (result == MessageBoxResult.Yes)
				{
					blnPlayerClosed = false;
					// Every entry with the same file name, compared case-insensitively, has its
					// player closed, not just the selected element's, because any of them may have
					// the target file open.
					for (intCnt = 0; intCnt <= (VideoList.Count - 1); intCnt++)
					{
						if (VideoList[intCnt].VideoFileName.ToLower() == dlg.SafeFileName.ToLower())
						{
							if (VideoList[intCnt].VideoPlayer != null)
							{
								VideoList[intCnt].VideoPlayer.Stop();
								VideoList[intCnt].VideoPlayer.Close();
								blnPlayerClosed = true;
							}
						}
					}

					// The wait only happens when a player was actually closed, giving it time to
					// release the file before it is overwritten.
					if (blnPlayerClosed)
					{
						WaitUntilFileUnlocked(strNewFilename, 5);
					}

					if (!CopyResourceFile(strOldFilename, strNewFilename, true))
						return;
					((TextEdit)sender).Text = dlg.SafeFileName;
				}

				if (result == MessageBoxResult.Cancel)
				{
					return;
				}

				// Reached only with Yes or No here: Yes leaves the loop, No repeats it.
				if (result != MessageBoxResult.No)
				{
					break;
				}
			}

			// If the target is missing despite the loop, a warning is shown and the player, Border
			// and thumbnails are left unchanged.
			if (!System.IO.File.Exists(strNewFilename))
			{
				MessageBox.Show("相同檔名的影片縮圖不允許(" + strNewFilename + ").", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return;
			}

			// The element gets a player on first use; an existing one is stopped and closed so it
			// can be reopened on the new file.
			if (VideoList[intVideoIndex].VideoPlayer == null)
			{
				VideoList[intVideoIndex].VideoPlayer = new MediaPlayer();
			}
			else
			{
				VideoList[intVideoIndex].VideoPlayer.Stop();
				VideoList[intVideoIndex].VideoPlayer.Close();
			}

			VideoList[intVideoIndex].VideoPlayer.Open(new System.Uri(strNewFilename));
			VideoList[intVideoIndex].VideoPlayer.Play();

			// The video is drawn at VideoWidth by VideoHeight, and the resulting Drawing becomes
			// an ImageBrush background.
			DrawingVisual drawingVisual = new DrawingVisual();
			using (DrawingContext drawingContext = drawingVisual.RenderOpen())
			{
				drawingContext.DrawVideo(VideoList[intVideoIndex].VideoPlayer, new Rect(0, 0, VideoList[intVideoIndex].VideoWidth, VideoList[intVideoIndex].VideoHeight));
			}

			// The Border's name is built from GetString(85542) followed by the element ID; if no
			// such element exists, the background step is skipped.
			Border brdVideo = FindName(GetString(85542) + ElementList[cmbElement.SelectedIndex].ElementID.ToString()) as Border;
			if (brdVideo != null)
			{
				brdVideo.Background = new System.Windows.Media.ImageBrush(new System.Windows.Media.DrawingImage(drawingVisual.Drawing));
			}

			// Rebuilds thumbnails for the chosen file name and sets the page-changed flag.
			RenderVideoThumbnails(dlg.SafeFileName);
			mblnPageDataChanged = true;
		}


		/// <summary>
		/// Same dialog, copy and overwrite loop as the video picker, but no players are closed.
		/// Afterwards the file name is stored on the element's FlashList entry and its content is
		/// loaded.
		/// </summary>
		private void ChooseFlashFile(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dlg;
			string strPath;
			string strNewFilename;
			int intFlashIndex;
			MessageBoxResult result;

			while (true)
			{
				dlg = new OpenFileDialog();
				dlg.Title = "請選擇 Flash 檔案";
				dlg.InitialDirectory = App.LatestFlashFolder;
				dlg.DefaultExt = ".swf";
				dlg.Filter = "Flash 檔案|*.swf";
				if (dlg.ShowDialog() == false)
				{
					return;
				}

				App.LatestFlashFolder = System.IO.Path.GetDirectoryName(dlg.FileName);
				strPath = dlg.FileName;
				strNewFilename = App.ResourceFolder + @"\flash\" + dlg.SafeFileName;

				if (!System.IO.File.Exists(strNewFilename))
				{
					if (!CopyResourceFile(strPath, strNewFilename, false))
						return;
					((TextEdit)sender).Text = dlg.SafeFileName;
					break;
				}

				if (IsSameFilePath(strPath, strNewFilename))
				{
					((TextEdit)sender).Text = dlg.SafeFileName;
					break;
				}

				result = MessageBox.Show("檔案(" + dlg.SafeFileName + ")已存在，是否要覆蓋？", App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
				if (result == MessageBoxResult.Yes)
				{
					if (!CopyResourceFile(strPath, strNewFilename, true))
						return;
					((TextEdit)sender).Text = dlg.SafeFileName;
				}

				if (result == MessageBoxResult.Cancel)
				{
					return;
				}

				if (result != MessageBoxResult.No)
				{
					break;
				}
			}

			// The list index is found by ElementID, so FlashList and ElementList need not share
			// positions.
			intFlashIndex = FindFlashIndex(ElementList[cmbElement.SelectedIndex].ElementID);
			FlashList[intFlashIndex].FlashFileName = dlg.SafeFileName;
			LoadFlashContent(dlg.SafeFileName);
			mblnPageDataChanged = true;
		}

		/// <summary>
		/// Same loop for GIF files; afterwards the name is stored on the element's GifList entry
		/// and its images are loaded.
		/// </summary>
		private void ChooseGifFile(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dlg;
			string strPath;
			string strNewFilename;
			int intGifIndex;
			MessageBoxResult result;

			while (true)
			{
				dlg = new OpenFileDialog();
				dlg.Title = "請選擇 GIF 檔案";
				dlg.InitialDirectory = App.LatestGifFolder;
				dlg.DefaultExt = ".gif";
				dlg.Filter = "GIF 檔案|*.gif";
				if (dlg.ShowDialog() == false)
				{
					return;
				}

				App.LatestGifFolder = System.IO.Path.GetDirectoryName(dlg.FileName);
				strPath = dlg.FileName;
				strNewFilename = App.ResourceFolder + @"\gif\" + dlg.SafeFileName;

				if (!System.IO.File.Exists(strNewFilename))
				{
					if (!CopyResourceFile(strPath, strNewFilename, false))
						return;
					((TextEdit)sender).Text = dlg.SafeFileName;
					break;
				}

				if (IsSameFilePath(strPath, strNewFilename))
				{
					((TextEdit)sender).Text = dlg.SafeFileName;
					break;
				}

				result = MessageBox.Show("檔案(" + dlg.SafeFileName + ")已存在，是否要覆蓋？", App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
				if (result == MessageBoxResult.Yes)
				{
					if (!CopyResourceFile(strPath, strNewFilename, true))
						return;
					((TextEdit)sender).Text = dlg.SafeFileName;
				}

				if (result == MessageBoxResult.Cancel)
				{
					return;
				}

				if (result != MessageBoxResult.No)
				{
					break;
				}
			}

			intGifIndex = FindGifIndex(ElementList[cmbElement.SelectedIndex].ElementID);
			GifList[intGifIndex].GifFileName = dlg.SafeFileName;
			LoadGifImages(dlg.SafeFileName);
			mblnPageDataChanged = true;
		}

		/// <summary>
		/// Nothing is copied here; the chosen folder path itself becomes the element's
		/// OutputFolder.
		/// </summary>
		private void ChooseMessageBoardFolder(object sender, RoutedEventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
			int intMessageBoardIndex;
			string strPath;

			dlg.Description = "請選擇跑馬燈訊息檔案資料路徑。";
			// Only Cancel aborts; any other dialog result goes on to use SelectedPath.
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
			{
				return;
			}

			strPath = dlg.SelectedPath;

			((TextEdit)sender).Text = strPath;
			intMessageBoardIndex = FindMessageBoardIndex(ElementList[cmbElement.SelectedIndex].ElementID);
			MessageBoardList[intMessageBoardIndex].OutputFolder = strPath;

			mblnPageDataChanged = true;
		}

		/// <summary>
		/// The module comes from the property grid's selected object. The dialog gets its index and
		/// file list, and after the modal dialog closes the count is read again, so three files
		/// give "3 個檔案".
		/// </summary>
		private void EditPictureGalleryFiles(object sender, RoutedEventArgs e)
		{
			int intIndex;
			frmPictureGalleryFiles frmDialog;

			var pictureGalleryModuleData = PropertyElement.SelectedObject as PictureGalleryModuleData;
			intIndex = FindPictureGalleryModuleIndex(pictureGalleryModuleData.PictureGalleryModuleID);
			frmDialog = new frmPictureGalleryFiles();
			frmDialog.mintPictureGalleryModuleIndex = intIndex;
			frmDialog.DoSetGalleryFiles(PictureGalleryModuleList[intIndex].GalleryFileList);
			frmDialog.Owner = this;
			frmDialog.ShowDialog();

			PictureGalleryModuleList[intIndex].GalleryFiles = PictureGalleryModuleList[intIndex].GalleryFileList.Count.ToString() + " 個檔案";
			((TextEdit)sender).Text = PictureGalleryModuleList[intIndex].GalleryFiles;
		}

		/// <summary>
		/// Same flow as the picture gallery, using VideoGalleryModuleList and the video gallery
		/// dialog.
		/// </summary>
		private void EditVideoGalleryFiles(object sender, RoutedEventArgs e)
		{
			int intIndex;
			frmVideoGalleryFiles frmDialog;

			var videoGalleryModuleData = PropertyElement.SelectedObject as VideoGalleryModuleData;
			intIndex = FindVideoGalleryModuleIndex(videoGalleryModuleData.VideoGalleryModuleID);
			frmDialog = new frmVideoGalleryFiles();
			frmDialog.mintVideoGalleryModuleIndex = intIndex;
			frmDialog.DoSetGalleryFiles(VideoGalleryModuleList[intIndex].GalleryFileList);
			frmDialog.Owner = this;
			frmDialog.ShowDialog();

			VideoGalleryModuleList[intIndex].GalleryFiles = VideoGalleryModuleList[intIndex].GalleryFileList.Count.ToString() + " 個檔案";
			((TextEdit)sender).Text = VideoGalleryModuleList[intIndex].GalleryFiles;
		}
	}
}
