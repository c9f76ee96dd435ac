/*
 * Builds the canvas visual for the newest web entry. A Border takes its background, border and
 * shadow settings from that entry and wraps a Chromium browser that loads the entry's URL. The
 * border sits inside a DesignerItem that is placed, sized and rotated on cvPage. The browser's
 * clip is bound to its rendered size and the border's corner radius. The parts' names are
 * registered on cvPage, and a matching ElementData record is added to ElementList. WebList must
 * already hold the new entry, since only its last item is read.
 */
using CefSharp.Wpf;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace meltaRo
{
    public partial class MainWindow
    {
        private void CreateWebElements()
        {
            // Only the last WebList item is used; an empty list makes i equal -1, and the indexer
            // throws.
            int i = WebList.Count - 1;

            Border br = new Border();
            br.Name = "borderWeb" + WebList[i].WebID;

            // A BackMode outside these three cases leaves Background unset.
            switch (WebList[i].BackMode)
            {
                case ElementBackModes.SingleColor:
                    br.Background = new SolidColorBrush(WebList[i].BackColor);

                    break;
                case ElementBackModes.GradientColor:
                    // The final argument is the gradient angle in degrees.
                    br.Background = new LinearGradientBrush(WebList[i].GradientColor1, WebList[i].GradientColor2, 30);

                    break;
                case ElementBackModes.Picture:
                    string file = App.ResourceFolder + "\\picture\\" + WebList[i].PictureFileName;

                    // A missing picture file gives a transparent background instead of an error.
                    if (File.Exists(file))
                    {
                        BitmapImage bitmp = new BitmapImage();
                        bitmp.BeginInit();
                        // OnLoad decodes the whole file during EndInit, and IgnoreImageCache makes
                        // a reused path be read again rather than served from cache.
                        bitmp.CacheOption = BitmapCacheOption.OnLoad;
                        bitmp.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        bitmp.UriSource = new Uri(file, UriKind.Absolute);
                        bitmp.EndInit();

                        br.Background = new ImageBrush(bitmp);
                    }
                    else
                    {
                        br.Background = Brushes.Transparent;
                    }

                    break;
            }

            br.BorderBrush = new SolidColorBrush(WebList[i].BorderColor);
            br.BorderThickness = new Thickness(WebList[i].BorderThickness);
            br.CornerRadius = new CornerRadius(WebList[i].CornerRadius);
            br.Padding = new Thickness(WebList[i].BorderPadding);

            if (WebList[i].BorderShadowEnabled)
            {
                DropShadowEffect drop = new DropShadowEffect();
                drop.Color = WebList[i].BorderShadowColor;
                drop.Direction = WebList[i].BorderShadowDirection;
                drop.Opacity = WebList[i].BorderShadowOpacity;
                drop.BlurRadius = WebList[i].BorderShadowBlurRadius;
                drop.ShadowDepth = WebList[i].BorderShadowDepth;

                br.Effect = drop;
            }

            // With hit testing off, the border does not take mouse input.
            br.IsHitTestVisible = false;

            ChromiumWebBrowser web_b = new ChromiumWebBrowser();
            web_b.Name = "browserWeb" + WebList[i].WebID;
            web_b.Address = WebList[i].URL;

            // The converter receives three values in this order: width, height and the border's
            // CornerRadius.
            MultiBinding binding = new MultiBinding();
            binding.Converter = new torleRio.BorderClipConverter();

            System.Collections.ObjectModel.Collection<BindingBase> bindingCollection = binding.Bindings;
            Binding b1 = new Binding("RenderSize.Width");
            b1.Source = web_b;
            bindingCollection.Add(b1);

            System.Collections.ObjectModel.Collection<BindingBase> bindingCollection1 = binding.Bindings;
            Binding b3 = new Binding("RenderSize.Height");
            b3.Source = web_b;
            bindingCollection1.Add(b3);

            System.Collections.ObjectModel.Collection<BindingBase> bindingCollection2 = binding.Bindings;
            Binding b2 = new Binding("CornerRadius");
            b2.Source = br;
            bindingCollection2.Add(b2);

            binding.NotifyOnSourceUpdated = true;

            web_b.SetBinding(UIElement.ClipProperty, binding);
            // The browser also ignores hit tests, like its border.
            web_b.IsHitTestVisible = false;

            br.Child = web_b;

            DesignerItem web = new DesignerItem();
            web.Content = br;
            web.Name = "designerItemWeb" + WebList[i].WebID;
            web.ElementType = ElementTypes.Web;
            web.ElementID = WebList[i].WebID;
            web.Width = WebList[i].WebWidth;
            web.Height = WebList[i].WebHeight;

            // A zero angle adds no transform; RotateAngle keeps the DesignerItem's own angle in
            // step with the transform.
            if (WebList[i].Angle != 0)
            {
                RotateTransform rotate = new RotateTransform();
                web.RenderTransform = rotate;
                rotate.Angle = WebList[i].Angle;
                web.RotateAngle = WebList[i].Angle;
            }

            cvPage.Children.Add(web);

            // RegisterName throws if a name is already registered on cvPage, so each WebID must
            // give unique names.
            cvPage.RegisterName(web.Name, web);
            cvPage.RegisterName(br.Name, br);
            cvPage.RegisterName(web_b.Name, web_b);

            Canvas.SetLeft(web, WebList[i].WebLeft);
            Canvas.SetTop(web, WebList[i].WebTop);

            // The z-index is the element count before the add, the same as ElementZOrder below.
            // With 3 elements already present, the new one gets 3.
            Panel.SetZIndex(web, ElementList.Count);

            string name = WebList[i].WebName + "_web";

            ElementList.Add(new DataClass.ElementData()
            {
                ElementType = ElementTypes.Web,
                ElementZOrder = ElementList.Count,
                ElementID = WebList[i].WebID,
                ElementItemString = name,
                IsSelected = false
            });

            // The flag is set only after the element and its record exist.
            IsElementSelectionSuppressed = true;
        }
    }
}
