using BrowserContextMenus;
using CefSharp;
using CefSharp.Wpf;
using torleRio.BLL;
using torleRio.DataClass;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace torleRio
{
    /// <summary>
    /// frmPage.xaml 的交互逻辑
    /// </summary>
    public partial class frmPage : Window
    {
        #region ***加载元素***
        /// <summary>
        /// 加载网页
        /// </summary>
        private void BuildPageItems()
        {
            int intIndex = WebList.Count - 1;
            string strPath;

            //背景
            Border bd = new Border();
            bd.Name = "bd" + WebList[intIndex].ControlID.ToString();
            //网页
            ChromiumWebBrowser web = new ChromiumWebBrowser();
            web.Name = "web" + WebList[intIndex].ControlID.ToString();
            //背景图
            ContentControl BackPicture = new ContentControl();
            BackPicture.Name = "cc" + WebList[intIndex].ControlID.ToString();

            //描述
            string strDes = WebList[intIndex].Description;
            ElementList.Add(new ElementData
            {
                Type = ElementTypes.Web,
                PlayerID = ElementList.Count,
                ControlID = WebList[intIndex].ControlID,
                Description = strDes,
                IsReal = false
            });

            //合成背景的Border里面再填充背景
            if (WebList[intIndex].BackMode == ElementBackModes.Color)
            {
                bd.Background = new SolidColorBrush(WebList[intIndex].BackColor);
            }
            if (WebList[intIndex].BackMode == ElementBackModes.GradientColor)
            {
                bd.Background = new LinearGradientBrush(WebList[intIndex].GradientStart, WebList[intIndex].GradientEnd, 30);
            }
            if (WebList[intIndex].BackMode == ElementBackModes.Picture)
            {
                strPath = App.ResourceFolder + @"/webBack/" + WebList[intIndex].PictureFileName;

                if (File.Exists(strPath))
                {
                    BitmapImage MyBitmapImage = new BitmapImage();
                    MyBitmapImage.BeginInit();
                    MyBitmapImage.UriSource = new Uri(strPath, UriKind.Absolute);
                    MyBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    MyBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    MyBitmapImage.EndInit();

                    bd.Background = new ImageBrush(MyBitmapImage);
                }
                else
                {
                    bd.Background = Brushes.White;
                }
            }

            bd.BorderBrush = new SolidColorBrush(WebList[intIndex].BorderColor);
            bd.BorderThickness = new Thickness(WebList[intIndex].BorderWidth);
            bd.CornerRadius = new CornerRadius(WebList[intIndex].BorderRadius);
            bd.Padding = new Thickness(WebList[intIndex].BorderPadding);

            if (WebList[intIndex].ShadowEnabled)
            {
                DropShadowEffect se = new DropShadowEffect();
                se.Color = WebList[intIndex].ShadowColor;
                se.Direction = WebList[intIndex].ShadowDirection;
                se.ShadowDepth = WebList[intIndex].ShadowDepth;
                se.Opacity = WebList[intIndex].ShadowOpacity;
                se.BlurRadius = WebList[intIndex].ShadowBlurRadius;

                bd.Effect = se;
            }

            web.Address = WebList[intIndex].URL;
            web.MenuHandler = new ContextMenuHandler();
            web.PreviewMouseRightButtonUp += new MouseButtonEventHandler(OnPageMouseButton);

            MultiBinding mb = new MultiBinding();
            mb.Converter = new BorderClipConverter();
            mb.Bindings.Add(new Binding("ActualHeight") { Source = web });
            mb.Bindings.Add(new Binding("ActualWidth") { Source = web });
            mb.Bindings.Add(new Binding("CornerRadius") { Source = bd });
            mb.NotifyOnSourceUpdated = true;
            web.SetBinding(UIElement.ClipProperty, mb);

            bd.Child = web;

            BackPicture.SnapsToDevicePixels = true;
            BackPicture.RenderTransformOrigin = new Point(0.5, 0.5);
            BackPicture.Content = bd;

            BackPicture.Width = WebList[intIndex].ContentWidth / App.DpiWidthFactor;
            BackPicture.Height = WebList[intIndex].ContentHeight / App.DpiHeightFactor;

            if (WebList[intIndex].Rotate != 0)
            {
                RotateTransform r = new RotateTransform();
                r.Angle = WebList[intIndex].Rotate;

                BackPicture.RenderTransform = r;
            }

            cvPage.Children.Add(BackPicture);
            cvPage.RegisterName(BackPicture.Name, BackPicture);
            cvPage.RegisterName(bd.Name, bd);
            cvPage.RegisterName(web.Name, web);

            Canvas.SetLeft(BackPicture, WebList[intIndex].Left / App.DpiWidthFactor);
            Canvas.SetTop(BackPicture, WebList[intIndex].Top / App.DpiHeightFactor);
            Panel.SetZIndex(BackPicture, 0);
        }
        #endregion
    }
}
