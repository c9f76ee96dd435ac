/*
 * Keeps the designer window's media and layout in step with stored data. When a video ends, its
 * player is rewound and every looping entry that shares its source and sits at the start is played
 * again. RTF files from the resource folder are loaded into FlowDocuments with a fixed line
 * height. Z-order values are read back through an ElementEditor into ElementList and then pushed
 * onto the named designer controls as Panel.ZIndex. Small helpers return the highest button,
 * picture and text block IDs.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Documents;
using System.IO;
using meltaRo.DataClass;
using ElementEditing;
using System.Runtime.CompilerServices;

namespace meltaRo
{
     public partial class MainWindow
     {
          // video ended
          [MethodImpl(MethodImplOptions.NoInlining)]
          private void PlayVideos(object sender, EventArgs e)
          {
               // Zero is both the rewind target and the marker used below to pick players that are
               // waiting at the start.
               TimeSpan startPosition = new TimeSpan(0, 0, 0);
               MediaPlayer endedPlayer = sender as MediaPlayer;
               // Stopping and rewinding first puts the ended player at zero, so if it is in
               // VideoList it passes the position check below and restarts.
               endedPlayer.Stop();
               endedPlayer.Position = startPosition;

               for (int index = 0; index < VideoList.Count; index++)
               {
                    MediaPlayer player = VideoList[index].VideoPlayer;
                    if (player == null)
                    {
                         continue;
                    }

                    // Players are matched by Source, not by identity, so any loop-enabled entry
                    // with the same media that is also at zero starts again.
                    if (endedPlayer.Source != player.Source)
                    {
                         continue;
                    }

                    if (!VideoList[index].LoopPlay)
                    {
                         continue;
                    }

                    // A player with the same source that is still partway through is skipped, so
                    // it is not pulled back to the start.
                    if (player.Position != startPosition)
                    {
                         continue;
                    }

                    player.Position = new TimeSpan(0, 0, 0);
                    player.Play();
               }
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          private FlowDocument LoadRtfDocument(string fileName, double lineHeight)
          {
               string sFile;
               FlowDocument doc;
               TextRange range;
               FileStream fs;

               // The name is joined under an "rtf" subfolder of App.ResourceFolder, e.g.
               // "intro.rtf" becomes ResourceFolder\rtf\intro.rtf.
               sFile = App.ResourceFolder + @"\rtf\" + fileName;
               doc = new FlowDocument();
               // The range covers the whole empty document, so loading into it fills the
               // document's content.
               range = new TextRange(doc.ContentStart, doc.ContentEnd);
               fs = null;
               try
               {
                    // FileShare.ReadWrite lets the file open even while another process holds it
                    // open for writing.
                    fs = File.Open(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    range.Load(fs, DataFormats.Rtf);
               }
               catch (Exception ex)
               {
                    // On any failure the user sees a warning, and the method still returns a
                    // document, empty if nothing was loaded.
                    _ = MessageBox.Show(ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
               }
               finally
               {
                    // The stream is null when File.Open itself failed, so it is only closed when
                    // it was actually opened.
                    if (fs != null)
                    {
                         fs.Close();
                         fs.Dispose();
                    }
               }
               // Line height is applied whether or not the load succeeded.
               doc.LineHeight = lineHeight;
               return doc;
          }

          // z-order
          [MethodImpl(MethodImplOptions.NoInlining)]
          private void RefreshElementBindings()
          {
               ElementEditor editor = new ElementEditor();
               // The editor is opened for the current selectedIndex, and each Read moves to the
               // next stored element record until it returns false.
               editor.Open(selectedIndex);
               while (editor.Read())
               {
                    // A record updates only the first element whose type and ID both match;
                    // records with no match change nothing.
                    for (int index = 0; index < ElementList.Count; index++)
                    {
                         if (ElementList[index].ElementType != editor.ElementType)
                         {
                              continue;
                         }

                         if (ElementList[index].ElementID != editor.ElementID)
                         {
                              continue;
                         }

                         ElementList[index].ElementZOrder = editor.ElementZOrder;
                         break;
                    }
               }
               // The editor is closed before rendering, once all stored z-orders have been copied
               // into ElementList.
               editor.Close();

               // Rendering starts at position 1, so the control for the element at position 0
               // keeps its current ZIndex.
               for (int index = 1; index < ElementList.Count; index++)
               {
                    RenderElement(index);
               }
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          private void RenderElement(int index)
          {
               ElementData element = ElementList[index];
               string prefix;
               // Each element type maps to a control-name prefix; any type not listed returns
               // without changing a control.
               switch (element.ElementType)
               {
                    case ElementTypes.Button:
                         prefix = "designerItemButton";
                         break;
                    case ElementTypes.Picture:
                         prefix = "designerItemPicture";
                         break;
                    case ElementTypes.TextBlock:
                         prefix = "designerItemTextBlock";
                         break;
                    case ElementTypes.Video:
                         prefix = "designerItemVideo";
                         break;
                    case ElementTypes.Web:
                         prefix = "designerItemWeb";
                         break;
                    case ElementTypes.Pdf:
                         prefix = "designerItemPdf";
                         break;
                    case ElementTypes.Flash:
                         prefix = "designerItemFlash";
                         break;
                    case ElementTypes.Gif:
                         prefix = "designerItemGif";
                         break;
                    case ElementTypes.MessageBoard:
                         prefix = "designerItemMessageBoard";
                         break;
                    case ElementTypes.PictureGalleryModule:
                         prefix = "designerItemPictureGalleryModule";
                         break;
                    case ElementTypes.VideoGalleryModule:
                         prefix = "designerItemVideoGalleryModule";
                         break;
                    case ElementTypes.WebModule:
                         prefix = "designerItemWebModule";
                         break;
                    case ElementTypes.PdfModule:
                         prefix = "designerItemPdfModule";
                         break;
                    case ElementTypes.MessageBoardModule:
                         prefix = "designerItemMessageBoardModule";
                         break;
                    default:
                         return;
               }

               // The control name is the prefix followed by the ID, e.g. a Button with ID 7 is
               // looked up as "designerItemButton7"; if no ContentControl has that name, nothing
               // is changed.
               ContentControl control = FindName(prefix + element.ElementID.ToString()) as ContentControl;
               if (control != null)
               {
                    Panel.SetZIndex(control, element.ElementZOrder);
               }
          }

          // int
          [MethodImpl(MethodImplOptions.NoInlining)]
          private int GetMaxButtonValue()
          {
               // Starting at 0 means an empty list, or one where no ID is above zero, returns 0;
               // IDs 3, 9, 5 return 9.
               int num = 0;
               for (int index = 0; index < ButtonList.Count; index++)
               {
                    if (ButtonList[index].ButtonID > num)
                    {
                         num = ButtonList[index].ButtonID;
                    }
               }
               return num;
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          private int GetMaxPictureValue()
          {
               int Lmt = 0;
               for (int index = 0; index < PictureList.Count; index++)
               {
                    // PictureID is turned to text and parsed as an int, so a value whose text is
                    // not an integer throws FormatException.
                    if (int.Parse(PictureList[index].PictureID.ToString()) > Lmt)
                    {
                         Lmt = int.Parse(PictureList[index].PictureID.ToString());
                    }
               }
               return Lmt;
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          private int GetMaxTextBlockValue()
          {
               // As with buttons, the result is the largest TextBlockID, or 0 when the list is
               // empty or no ID is positive.
               int num = 0;
               for (int index = 0; index < TextBlockList.Count; index++)
               {
                    if (TextBlockList[index].TextBlockID > num)
                    {
                         num = TextBlockList[index].TextBlockID;
                    }
               }
               return num;
          }
     }
}
