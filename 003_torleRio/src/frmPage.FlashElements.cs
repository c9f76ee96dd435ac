/*
 * Creates one canvas item for each entry in FlashList, walking the list from last to first. Each
 * entry becomes a Border that takes its background, border and shadow settings from the entry,
 * with a ChromiumWebBrowser inside it. The Border sits in a ContentControl that is sized, placed
 * and, if needed, rotated on cvPage. The three controls are registered on cvPage by a prefix plus
 * FlashID, so duplicate FlashIDs make RegisterName throw. An ElementData record is then added to
 * ElementList for each item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using BrowserContextMenus;
using torleRio.DataClass;

namespace torleRio
{
	public partial class frmPage : Window
    {
        #region Flash Items

        private void BuildPageElements()
        {
            // ElementZOrder takes ElementList.Count when each record is added, so the backward
            // loop gives later entries lower orders; with three entries and an empty ElementList,
            // index 2 gets 0, index 1 gets 1 and index 0 gets 2.
            for (var I = FlashList.Count - 1; I >= 0; I--)
            {
                var sFlashName = "";
                var sFile = "";

                #region 控件属性

                var oElement = new Border();
                oElement.Name = "flash_" + FlashList[I].FlashID;

                #endregion

                #region 背景

                // The background checks are separate ifs; a BackMode matching none of them leaves
                // the Border background unset.
                if (FlashList[I].BackMode == ElementBackModes.SingleColor)
                {
                    var scBackground = new System.Windows.Media.SolidColorBrush(FlashList[I].BackColor);
                    oElement.Background = scBackground;
                }
                if (FlashList[I].BackMode == ElementBackModes.GradientColor)
                {
                    // The gradient runs between the entry's two colors at a 30 degree angle.
                    var lgBackground = new System.Windows.Media.LinearGradientBrush(FlashList[I].GradientColor1, FlashList[I].GradientColor2, 30);
                    oElement.Background = lgBackground;
                }

                #endregion

                #region 背景图片属性

                if (FlashList[I].BackMode == ElementBackModes.Picture)
                {
                    sFile = App.ResourceFolder + GetLocalizedText(65918) + FlashList[I].PictureFileName;
                    // A missing picture file falls back to a white background instead of failing.
                    if (System.IO.File.Exists(sFile))
                    {
                        var bmImage = new System.Windows.Media.Imaging.BitmapImage();
                        bmImage.BeginInit();
                        // OnLoad reads the whole file at EndInit, and IgnoreImageCache skips WPF's
                        // image cache, so a replaced file on disk is read again.
                        bmImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                        bmImage.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreImageCache;
                        bmImage.UriSource = new Uri(sFile, UriKind.Absolute);
                        bmImage.EndInit();
                        oElement.Background = new System.Windows.Media.ImageBrush(bmImage);
                    }
                    else
                        oElement.Background = System.Windows.Media.Brushes.White;
                }

                #endregion

                #region 形状

                oElement.BorderBrush = new System.Windows.Media.SolidColorBrush(FlashList[I].BorderColor);
                oElement.BorderThickness = new Thickness(FlashList[I].BorderThickness);
                oElement.CornerRadius = new CornerRadius(FlashList[I].CornerRadius);
                oElement.Padding = new Thickness(FlashList[I].BorderPadding);

                #endregion

                #region 阴影特效

                if (FlashList[I].BorderShadowEnabled)
                {
                    var domEffect = new DropShadowEffect();
                    domEffect.BlurRadius = FlashList[I].BorderShadowBlurRadius;
                    domEffect.ShadowDepth = FlashList[I].BorderShadowDepth;
                    domEffect.Direction = FlashList[I].BorderShadowDirection;
                    domEffect.Color = FlashList[I].BorderShadowColor;
                    domEffect.Opacity = FlashList[I].BorderShadowOpacity;
                    oElement.Effect = domEffect;
                }
                // Turning off hit testing on the Border also turns it off for the browser inside
                // it, so the item takes no mouse input.
                oElement.IsHitTestVisible = false;

                #endregion

                #region 网页

                var oWeb = new CefSharp.Wpf.ChromiumWebBrowser();
                oWeb.Name = "flashweb_" + FlashList[I].FlashID;
                oWeb.MenuHandler = new ContextMenuHandler();

                // If the file does not exist, Address is left unset, but the empty browser is
                // still created, registered and listed.
                sFile = App.ResourceFolder + @"\flash\" + FlashList[I].FlashFileName;
                if (System.IO.File.Exists(sFile))
                    oWeb.Address = WriteHtmlTempFile(sFile);

                // The browser's Clip is recomputed by BorderClipConverter from the browser's size
                // and a value bound on the Border, so it follows layout changes.
                var mbElement = new System.Windows.Data.MultiBinding();
                mbElement.Converter = new BorderClipConverter();
                mbElement.Bindings.Add(new System.Windows.Data.Binding("ActualWidth") { Source = oWeb });
                mbElement.Bindings.Add(new System.Windows.Data.Binding("ActualHeight") { Source = oWeb });
                mbElement.Bindings.Add(new System.Windows.Data.Binding(GetLocalizedText(858)) { Source = oElement });
                mbElement.NotifyOnSourceUpdated = true;
                oWeb.SetBinding(UIElement.ClipProperty, mbElement);
                oWeb.FrameLoadEnd += OnFrameLoadEnd;

                oElement.Child = oWeb;

                #endregion

                #region 项目页面布局

                var oShell = new ContentControl();
                oShell.SnapsToDevicePixels = true;
                // The centre origin makes the rotation below turn the item around its own middle.
                oShell.RenderTransformOrigin = new Point(0.5, 0.5);
                oShell.Content = oElement;
                oShell.Name = "flashlink_" + FlashList[I].FlashID;
                // Stored sizes are divided by the DPI factors; a FlashWidth of 300 with a factor
                // of 1.5 gives a width of 200.
                oShell.Width = FlashList[I].FlashWidth / App.DpiWidthFactor;
                oShell.Height = FlashList[I].FlashHeight / App.DpiHeightFactor;

                #endregion

                #region 旋转

                // A RotateTransform is added only for a non-zero angle, so unrotated items keep
                // the default transform.
                if (FlashList[I].Angle != 0)
                {
                    var rtAngle = new System.Windows.Media.RotateTransform();
                    oShell.RenderTransform = rtAngle;
                    rtAngle.Angle = FlashList[I].Angle;
                }

                #endregion

                #region 载入控件

                // Names are registered after the shell is added to cvPage. Each item is reachable
                // later through its flashlink_, flash_ or flashweb_ name.
                cvPage.Children.Add(oShell);
                cvPage.RegisterName(oShell.Name, oShell);
                cvPage.RegisterName(oElement.Name, oElement);
                cvPage.RegisterName(oWeb.Name, oWeb);

                // Canvas coordinates use the same DPI scaling as the size.
                Canvas.SetLeft(oShell, FlashList[I].FlashLeft / App.DpiWidthFactor);
                Canvas.SetTop(oShell, FlashList[I].FlashTop / App.DpiHeightFactor);
                Panel.SetZIndex(oShell, 0);

                #endregion

                #region 元素列表

                sFlashName = FlashList[I].FlashName;
                // The list entry records the item's type, ID and display name, and starts
                // unselected.
                ElementList.Add(new ElementData
                {
                    ElementType = ElementTypes.Flash,
                    ElementZOrder = ElementList.Count,
                    ElementID = FlashList[I].FlashID,
                    ElementItemString = sFlashName,
                    IsSelected = false
                });

                #endregion
            }
        }

        #endregion
    }
}
