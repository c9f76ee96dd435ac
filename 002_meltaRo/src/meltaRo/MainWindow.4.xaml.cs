using DevExpress.Xpf.Core;
using meltaRo.DataClass;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace meltaRo {
    public partial class MainWindow : Window {
        private void BuildButtonElements()
        {
            int i = ButtonList.Count - 1;

            Border pageItem = new Border();
            pageItem.Name = "pageItem" + ButtonList[i].ButtonID;
            if (ButtonList[i].BackGroundMode == ElementBackModes.SolidColor) {
                pageItem.Background = new SolidColorBrush(ButtonList[i].BackGroundGradientColor);
            }
            else if (ButtonList[i].BackGroundMode == ElementBackModes.GradientColor) {
                pageItem.Background = new LinearGradientBrush(ButtonList[i].BackGroundColor1, ButtonList[i].BackGroundColor2, 30);
            }
            else if (ButtonList[i].BackGroundMode == ElementBackModes.Picture) {
                string picturePath = System.IO.Path.Combine(App.ResourceFolder, "data", "bg", ButtonList[i].PicturePath);
                if (File.Exists(picturePath)) {
                    BitmapImage bi3 = new BitmapImage();
                    bi3.BeginInit();
                    bi3.CacheOption = BitmapCacheOption.OnLoad;
                    bi3.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bi3.UriSource = new Uri(picturePath, UriKind.Absolute);
                    bi3.EndInit();
                    pageItem.Background = new ImageBrush(bi3);
                }
                else {
                    pageItem.Background = Brushes.Transparent;
                }
            }
            pageItem.BorderBrush = new SolidColorBrush(ButtonList[i].BorderColor);
            pageItem.BorderThickness = new Thickness((double)ButtonList[i].BorderThickness);
            pageItem.CornerRadius = new CornerRadius(ButtonList[i].BorderRadius);

            //添加item折射阴影
            if (ButtonList[i].IsShadow) {
                System.Windows.Media.Effects.DropShadowEffect itemShadow3 = new System.Windows.Media.Effects.DropShadowEffect();
                itemShadow3.BlurRadius = ButtonList[i].ShadowBlurSize;
                itemShadow3.Color = ButtonList[i].ShadowColor;
                itemShadow3.Direction = ButtonList[i].ShadowDirection;
                itemShadow3.Opacity = ButtonList[i].ShadowOpacity;
                itemShadow3.ShadowDepth = ButtonList[i].ShadowDepth;

                pageItem.Effect = itemShadow3;
            }
            pageItem.IsHitTestVisible = false;

            TextBlock pageItemDesc = new TextBlock();
            pageItemDesc.Text = ButtonList[i].Description;
            pageItemDesc.Foreground = new SolidColorBrush(ButtonList[i].FontColor);
            pageItemDesc.FontSize = ButtonList[i].FontSize;
            pageItemDesc.FontFamily = new FontFamily(ButtonList[i].FontFamily);
            pageItemDesc.Name = "pageItemDesc" + ButtonList[i].ButtonID;
            pageItemDesc.IsHitTestVisible = false;
            pageItemDesc.HorizontalAlignment = HorizontalAlignment.Center;
            pageItemDesc.VerticalAlignment = VerticalAlignment.Center;

            if (ButtonList[i].IsFontShadow) {
                System.Windows.Media.Effects.DropShadowEffect descShadow = new System.Windows.Media.Effects.DropShadowEffect();
                descShadow.BlurRadius = ButtonList[i].FontShadowBlurSize;
                descShadow.Color = ButtonList[i].FontShadowColor;
                descShadow.Direction = ButtonList[i].FontShadowDirection;
                descShadow.Opacity = ButtonList[i].FontShadowOpacity;
                descShadow.ShadowDepth = ButtonList[i].FontShadowDepth;

                pageItemDesc.Effect = descShadow;
            }
            pageItem.Child = pageItemDesc;

            DesignerItem item = new DesignerItem();
            item.Content = pageItem;
            item.Name = "PE" + ButtonList[i].ButtonID;
            item.Tag = ElementTypes.Button;
            item.ElementID = ButtonList[i].ButtonID;
            item.Width = ButtonList[i].ButtonWidth;
            item.Height = ButtonList[i].ButtonHeight;
            if (ButtonList[i].Angle != 0) {
                RotateTransform rotate = new RotateTransform();
                item.RenderTransform = rotate;
                rotate.Angle = ButtonList[i].Angle;
                item.RotateAngle = ButtonList[i].Angle;
            }

            cvPage.Children.Add(item);
            cvPage.RegisterName(item.Name, item);
            cvPage.RegisterName(pageItem.Name, pageItem);
            cvPage.RegisterName(pageItemDesc.Name, pageItemDesc);
            Canvas.SetLeft(item, ButtonList[i].ButtonLeft);
            Canvas.SetTop(item, ButtonList[i].ButtonTop);
            Panel.SetZIndex(item, ElementList.Count);

            string itemText = ButtonList[i].ButtonName + " - Button";

            ElementList.Add(new ElementData() {
                ElementType = ElementTypes.Button,
                ElementZOrder = ElementList.Count,
                ElementID = ButtonList[i].ButtonID,
                ElementItemString = itemText,
                IsSelected = false
            });

            IsElementSelectionSuppressed = true;
        }

        private void BuildPictureElements()
        {
            int i = PictureList.Count - 1;

            Border pageItem = new Border();
            pageItem.Name = "pageItem" + PictureList[i].PictureID;
            string picturePath = System.IO.Path.Combine(App.ResourceFolder, "data", "bg", PictureList[i].PictureFileName);
            if (File.Exists(picturePath)) {
                BitmapImage bi3 = new BitmapImage();
                bi3.BeginInit();
                bi3.CacheOption = BitmapCacheOption.OnLoad;
                bi3.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bi3.UriSource = new Uri(picturePath, UriKind.Absolute);
                bi3.EndInit();
                PictureList[i].PictureWidth = bi3.PixelWidth;
                PictureList[i].PictureHeight = bi3.PixelHeight;
                pageItem.Background = new ImageBrush(bi3);
            }
            else {
                pageItem.Background = Brushes.Transparent;
            }
            pageItem.BorderBrush = new SolidColorBrush(PictureList[i].BorderColor);
            pageItem.BorderThickness = new Thickness((double)PictureList[i].BorderThickness);
            pageItem.CornerRadius = new CornerRadius(PictureList[i].BorderRadius);

            //添加item折射阴影
            if (PictureList[i].IsShadow)
            {
                System.Windows.Media.Effects.DropShadowEffect itemShadow3 = new System.Windows.Media.Effects.DropShadowEffect();
                itemShadow3.BlurRadius = PictureList[i].ShadowBlurSize;
                itemShadow3.Color = PictureList[i].ShadowColor;
                itemShadow3.Direction = PictureList[i].ShadowDirection;
                itemShadow3.Opacity = PictureList[i].ShadowOpacity;
                itemShadow3.ShadowDepth = PictureList[i].ShadowDepth;

                pageItem.Effect = itemShadow3;
            }
            pageItem.IsHitTestVisible = false;

            DesignerItem item = new DesignerItem();
            item.Content = pageItem;
            item.Width = PictureList[i].PictureWidth;
            item.Height = PictureList[i].PictureHeight;
            item.Tag = ElementTypes.Picture;
            item.ElementID = PictureList[i].PictureID;
            item.Name = "PE" + PictureList[i].PictureID;
            if (PictureList[i].Angle != 0) {
                RotateTransform rotate = new RotateTransform();
                item.RenderTransform = rotate;
                rotate.Angle = PictureList[i].Angle;
                item.RotateAngle = PictureList[i].Angle;
            }

            cvPage.Children.Add(item);
            cvPage.RegisterName(item.Name, item);
            cvPage.RegisterName(pageItem.Name, pageItem);
            Canvas.SetLeft(item, PictureList[i].PictureLeft);
            Canvas.SetTop(item, PictureList[i].PictureTop);
            Panel.SetZIndex(item, ElementList.Count);

            string itemText = PictureList[i].PictureName + " - Picture";

            ElementList.Add(new ElementData() {
                ElementType = ElementTypes.Picture,
                ElementZOrder = ElementList.Count,
                ElementID = PictureList[i].PictureID,
                ElementItemString = itemText,
                IsSelected = false
            });

            IsElementSelectionSuppressed = true;
        }
    }
}
