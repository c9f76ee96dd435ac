/*
 * Builds the canvas visual for the last entry in FlashList, so that list must not be empty when
 * this runs. A Border is styled from the entry's background, border and shadow settings. It wraps
 * a Chromium browser that loads the entry's file from the resource folder's flash subfolder. The
 * Border goes inside a DesignerItem that is sized, placed and optionally rotated from the entry,
 * then added to cvPage with its names registered. Last, a matching entry is appended to
 * ElementList.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

using CefSharp;
using CefSharp.Wpf;

namespace meltaRo {
  public partial class MainWindow : Window, System.Windows.Markup.IComponentConnector {

    private void RenderFlashElements(){
      // Only the final entry is rendered; with three entries, i is 2.
      int i = FlashList.Count - 1;
      string url = "";

      Border brd = new Border();
      // The FlashID suffix keeps the three names registered on cvPage unique per entry, because
      // registering the same name twice in one name scope throws.
      brd.Name = "borderFlash" + Convert.ToString(FlashList[i].FlashID);

      // 背景
      if(FlashList[i].BackMode == ElementBackModes.SolidColor)
        brd.Background = new SolidColorBrush(FlashList[i].BackColor);
      else if(FlashList[i].BackMode == ElementBackModes.GradientColor)
        brd.Background = new LinearGradientBrush(FlashList[i].GradientColor1, FlashList[i].GradientColor2, 30.0);
      else if(FlashList[i].BackMode == ElementBackModes.Picture){
        // A missing picture file leaves the background transparent instead of failing.
        string imagePath = Path.Combine(App.ResourceFolder, "picture", FlashList[i].PictureFileName);

        if(File.Exists(imagePath)){
          BitmapImage bi = new BitmapImage();

          bi.BeginInit();
          // OnLoad reads the whole file during EndInit, so the file is not held open afterwards.
          // IgnoreImageCache makes an edited file at the same path load fresh.
          bi.CacheOption = BitmapCacheOption.OnLoad;
          bi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
          bi.UriSource = new Uri(imagePath, UriKind.Absolute);
          bi.EndInit();

          brd.Background = new ImageBrush(bi);
        } else
          brd.Background = Brushes.Transparent;
      }

      // 外界面板
      brd.BorderBrush = new SolidColorBrush(FlashList[i].BorderColor);
      brd.BorderThickness = new Thickness(FlashList[i].BorderThickness);
      brd.CornerRadius = new CornerRadius(FlashList[i].CornerRadius);
      brd.Padding = new Thickness(FlashList[i].BorderPadding);

      if(FlashList[i].BorderShadowEnabled){
        DropShadowEffect effect = new DropShadowEffect();

        effect.Color = FlashList[i].BorderShadowColor;
        effect.Direction = FlashList[i].BorderShadowDirection;
        effect.ShadowDepth = FlashList[i].BorderShadowDepth;
        effect.Opacity = FlashList[i].BorderShadowOpacity;
        effect.BlurRadius = FlashList[i].BorderShadowBlurRadius;
        brd.Effect = effect;
      }

      // Neither the Border nor the browser takes hit testing, so mouse input goes to the enclosing
      // DesignerItem.
      brd.IsHitTestVisible = false;

      ChromiumWebBrowser chromi = new ChromiumWebBrowser();
      chromi.Name = "browserFlash" + Convert.ToString(FlashList[i].FlashID);

      url = Path.Combine(App.ResourceFolder, "flash", FlashList[i].FlashFileName);

      // If the file is missing, no Address is set and the browser stays blank.
      if(File.Exists(url))
        chromi.Address = ToBrowserUrl(url);

      // The converter's result becomes the browser's Clip, built from the browser's actual size
      // and the Border's corner radius. It is recalculated whenever any of these changes.
      MultiBinding binding = new MultiBinding();

      binding.Converter = new torleRio.BorderClipConverter();

      binding.Bindings.Add(new Binding("ActualWidth"){
        Source = chromi
      });

      binding.Bindings.Add(new Binding("ActualHeight"){
        Source = chromi
      });

      binding.Bindings.Add(new Binding("CornerRadius"){
        Source = brd
      });

      binding.NotifyOnSourceUpdated = true;
      chromi.SetBinding(UIElement.ClipProperty, binding);

      chromi.FrameLoadEnd += OnFrameLoadEnd;
      chromi.IsHitTestVisible = false;

      brd.Child = chromi;

      DesignerItem item = new DesignerItem();

      item.Content = brd;
      item.Name = "designerItemFlash" + Convert.ToString(FlashList[i].FlashID);
      item.ElementType = ElementTypes.Flash;
      item.ElementID = FlashList[i].FlashID;

      item.Width = FlashList[i].FlashWidth;
      item.Height = FlashList[i].FlashHeight;

      if(FlashList[i].Angle != 0){
        System.Windows.Media.RotateTransform rt = new System.Windows.Media.RotateTransform();

        item.RenderTransform = rt;
        rt.Angle = FlashList[i].Angle;
        item.RotateAngle = FlashList[i].Angle;
      }

      cvPage.Children.Add(item);
      cvPage.RegisterName(item.Name, item);
      cvPage.RegisterName(brd.Name, brd);
      cvPage.RegisterName(chromi.Name, chromi);

      Canvas.SetLeft(item, FlashList[i].FlashLeft);
      Canvas.SetTop(item, FlashList[i].FlashTop);

      // The z-index is the element count before this element is added, which equals the
      // ElementZOrder below; with four existing elements, both are 4.
      Panel.SetZIndex(item, ElementList.Count);

      string itemText = FlashList[i].FlashName + " (Flash)";

      this.ElementList.Add(new DataClass.ElementData{
            ElementType = ElementTypes.Flash,
            ElementZOrder = ElementList.Count,
            ElementID = FlashList[i].FlashID,
            ElementItemString = itemText,
            IsSelected = false
          });

      IsElementSelectionSuppressed = true;

    }// private void RenderFlashElements() {

  }
}
