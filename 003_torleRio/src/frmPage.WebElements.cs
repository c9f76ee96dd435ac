/*
 * Builds the on-page visual for the newest web entry: a ContentControl wrapping a styled Border
 * that hosts a ChromiumWebBrowser. It reads the last WebList item, records a matching ElementData
 * in ElementList, applies background, border, shadow, size, position and rotation, and adds the
 * result to cvPage. The three controls are registered on cvPage by WebID-based names so they can
 * be looked up later.
 */
using BrowserContextMenus;
using CefSharp;
using CefSharp.Wpf;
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
            // Only the last WebList entry is built, so this runs after the new entry has been
            // appended; the code assumes the list is not empty.
            int intIndex = WebList.Count - 1;
            string strPath;

            //背景
            Border bd = new Border();
            // The "bd", "web" and "cc" prefixes plus WebID form the names registered on cvPage at
            // the end; a repeated WebID makes RegisterName throw because the name is already
            // taken.
            bd.Name = "bd" + WebList[intIndex].WebID.ToString();
            //网页
            ChromiumWebBrowser web = new ChromiumWebBrowser();
            web.Name = "web" + WebList[intIndex].WebID.ToString();
            //背景图
            ContentControl BackPicture = new ContentControl();
            BackPicture.Name = "cc" + WebList[intIndex].WebID.ToString();

            //描述
            string strDes = WebList[intIndex].WebName;
            ElementList.Add(new ElementData
            {
                ElementType = ElementTypes.Web,
                ElementZOrder = ElementList.Count,
                ElementID = WebList[intIndex].WebID,
                ElementItemString = strDes,
                IsSelected = false
            });

            //合成背景的Border里面再填充背景
            if (WebList[intIndex].BackMode == ElementBackModes.SingleColor)
            {
                bd.Background = new SolidColorBrush(WebList[intIndex].BackColor);
            }
            // The mode checks are independent; a mode other than these three leaves Background
            // unset, which renders as transparent.
            if (WebList[intIndex].BackMode == ElementBackModes.GradientColor)
            {
                // The 30 is the gradient angle in degrees.
                bd.Background = new LinearGradientBrush(WebList[intIndex].GradientColor1, WebList[intIndex].GradientColor2, 30);
            }
            if (WebList[intIndex].BackMode == ElementBackModes.Picture)
            {
                // The parts are joined with no separator, so ResourceFolder and the localized
                // segment must supply their own path separators.
                strPath = App.ResourceFolder + GetLocalizedText(65918) + WebList[intIndex].PictureFileName;

                if (File.Exists(strPath))
                {
                    BitmapImage MyBitmapImage = new BitmapImage();
                    MyBitmapImage.BeginInit();
                    MyBitmapImage.UriSource = new Uri(strPath, UriKind.Absolute);
                    // OnLoad reads the whole file during EndInit so it isn't held open, and
                    // IgnoreImageCache forces a fresh read if the file at the same path has been
                    // replaced.
                    MyBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    MyBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    MyBitmapImage.EndInit();

                    bd.Background = new ImageBrush(MyBitmapImage);
                }
                else
                {
                    // A missing picture file falls back to a white background instead of failing.
                    bd.Background = Brushes.White;
                }
            }

            bd.BorderBrush = new SolidColorBrush(WebList[intIndex].BorderColor);
            bd.BorderThickness = new Thickness(WebList[intIndex].BorderThickness);
            bd.CornerRadius = new CornerRadius(WebList[intIndex].CornerRadius);
            bd.Padding = new Thickness(WebList[intIndex].BorderPadding);

            if (WebList[intIndex].BorderShadowEnabled)
            {
                DropShadowEffect se = new DropShadowEffect();
                se.Color = WebList[intIndex].BorderShadowColor;
                se.Direction = WebList[intIndex].BorderShadowDirection;
                se.ShadowDepth = WebList[intIndex].BorderShadowDepth;
                se.Opacity = WebList[intIndex].BorderShadowOpacity;
                se.BlurRadius = WebList[intIndex].BorderShadowBlurRadius;

                bd.Effect = se;
            }

            web.Address = WebList[intIndex].URL;
            web.MenuHandler = new ContextMenuHandler();
            web.PreviewMouseRightButtonUp += new MouseButtonEventHandler(OnPageMouseButton);

            // The clip follows the browser's actual size and the border's corner radius, so page
            // content is trimmed to the rounded corners; the converter gets width, height and
            // radius in that order.
            MultiBinding mb = new MultiBinding();
            mb.Converter = new BorderClipConverter();
            mb.Bindings.Add(new Binding("ActualWidth") { Source = web });
            mb.Bindings.Add(new Binding("ActualHeight") { Source = web });
            mb.Bindings.Add(new Binding("CornerRadius") { Source = bd });
            mb.NotifyOnSourceUpdated = true;
            web.SetBinding(UIElement.ClipProperty, mb);

            bd.Child = web;

            BackPicture.SnapsToDevicePixels = true;
            BackPicture.RenderTransformOrigin = new Point(0.5, 0.5);
            BackPicture.Content = bd;

            // Stored sizes are divided by the DPI factors, for example a width of 1200 with a
            // factor of 1.5 becomes 800 units.
            BackPicture.Width = WebList[intIndex].WebWidth / App.DpiWidthFactor;
            BackPicture.Height = WebList[intIndex].WebHeight / App.DpiHeightFactor;

            // With the origin set to 0.5, 0.5, any rotation turns the element around its center.
            if (WebList[intIndex].Angle != 0)
            {
                RotateTransform r = new RotateTransform();
                r.Angle = WebList[intIndex].Angle;

                BackPicture.RenderTransform = r;
            }

            cvPage.Children.Add(BackPicture);
            cvPage.RegisterName(BackPicture.Name, BackPicture);
            cvPage.RegisterName(bd.Name, bd);
            cvPage.RegisterName(web.Name, web);

            Canvas.SetLeft(BackPicture, WebList[intIndex].WebLeft / App.DpiWidthFactor);
            Canvas.SetTop(BackPicture, WebList[intIndex].WebTop / App.DpiHeightFactor);
            // Every page element gets z-index 0, so stacking follows the order of addition to the
            // canvas.
            Panel.SetZIndex(BackPicture, 0);
        }
        #endregion
    }
}
