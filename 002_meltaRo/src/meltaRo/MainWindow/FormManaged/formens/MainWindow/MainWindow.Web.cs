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
            int i = WebList.Count - 1;

            Border br = new Border();
            br.Name = "web_br_" + WebList[i].Index;

            switch (WebList[i].BgMode)
            {
                case ElementBackModes.SingleColor:
                    br.Background = new SolidColorBrush(WebList[i].BgColor1);

                    break;
                case ElementBackModes.GradientColor:
                    br.Background = (Brush)new LinearGradientBrush(WebList[i].BgColor1, WebList[i].BgColor2, 30);

                    break;
                case ElementBackModes.Picture:
                    string file = App.ResourceFolder + "web\\" + WebList[i].FolderName;

                    if (File.Exists(file))
                    {
                        BitmapImage bitmp = new BitmapImage();
                        bitmp.BeginInit();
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

            br.BorderBrush = new SolidColorBrush(WebList[i].EdgeColor1);
            br.BorderThickness = new Thickness(WebList[i].BlockBorderStrokeThickness);
            br.CornerRadius = new CornerRadius(WebList[i].CornerRadius);
            br.Padding = new Thickness(WebList[i].Padding);

            if (WebList[i].ShadowEnabled)
            {
                DropShadowEffect drop = new DropShadowEffect();
                drop.Color = WebList[i].ShadowColor;
                drop.Direction = WebList[i].ShadowDir;
                drop.Opacity = WebList[i].ShadowOpac;
                drop.BlurRadius = WebList[i].ShadowRadius;
                drop.ShadowDepth = WebList[i].ShadowDist;

                br.Effect = drop;
            }

            br.IsHitTestVisible = false;

            ChromiumWebBrowser web_b = new ChromiumWebBrowser();
            web_b.Name = "web_b_" + WebList[i].Index;
            web_b.Address = WebList[i].URL;

            MultiBinding binding = new MultiBinding();
            binding.Converter = new BorderClipConverter();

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
            web_b.IsHitTestVisible = false;

            br.Child = web_b;

            DesignerItem web = new DesignerItem();
            web.Content = br;
            web.Name = "web_" + WebList[i].Index;
            web.ElementType = ElementTypes.Web;
            web.index = WebList[i].Index;
            web.Width = WebList[i].WebWidth;
            web.Height = WebList[i].WebHeight;

            if (WebList[i].Angle != 0)
            {
                RotateTransform rotate = new RotateTransform();
                web.RenderTransform = rotate;
                rotate.Angle = WebList[i].Angle;
                web.angle = WebList[i].Angle;
            }

            cvPage.Children.Add(web);

            cvPage.RegisterName(web.Name, web);
            cvPage.RegisterName(br.Name, br);
            cvPage.RegisterName(web_b.Name, web_b);

            Canvas.SetLeft(web, WebList[i].OffsetX);
            Canvas.SetTop(web, WebList[i].OffsetY);

            web.zIndex = ElementList.Count;

            string name = WebList[i]._Name + "_web";

            ElementList.Add(new DataClass.ElementData()
            {
                ElementType = ElementTypes.Web,
                ElementZOrder = ElementList.Count,
                web_index = WebList[i].Index,
                name = name,
                generateCS = false
            });

            IsElementSelectionSuppressed = true;
        }
    }
}
