/*
 * Turns the newest entry of ButtonList or PictureList into a selectable element on the cvPage
 * canvas. Each method reads only the last list entry and builds a styled Border from it; for a
 * button the Border also holds a centred TextBlock. The Border is wrapped in a DesignerItem,
 * placed at the stored position, and its named parts are registered on cvPage. Each method then
 * appends an ElementData entry whose z-order matches the item's ZIndex and sets
 * IsElementSelectionSuppressed. So the caller must add the data entry to its list before calling.
 */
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
            // Only the last entry is built. If ButtonList is empty, i is -1 and the first
            // ButtonList[i] access fails.
            int i = ButtonList.Count - 1;

            Border pageItem = new Border();
            pageItem.Name = "borderButton" + ButtonList[i].ButtonID;
            // A BackMode other than these three cases leaves Background at its default, so the
            // border shows no fill.
            if (ButtonList[i].BackMode == ElementBackModes.SolidColor) {
                pageItem.Background = new SolidColorBrush(ButtonList[i].BackColor);
            }
            else if (ButtonList[i].BackMode == ElementBackModes.GradientColor) {
                // The third argument is the gradient angle in degrees, so the blend runs at 30
                // degrees rather than straight across.
                pageItem.Background = new LinearGradientBrush(ButtonList[i].GradientColor1, ButtonList[i].GradientColor2, 30);
            }
            else if (ButtonList[i].BackMode == ElementBackModes.Picture) {
                // Picture files are looked up in the "picture" subfolder of App.ResourceFolder by
                // the stored file name.
                string picturePath = System.IO.Path.Combine(App.ResourceFolder, "picture", ButtonList[i].PictureFileName);
                if (File.Exists(picturePath)) {
                    BitmapImage bi3 = new BitmapImage();
                    bi3.BeginInit();
                    // OnLoad reads the whole file during EndInit, so the file is not held open
                    // afterwards. IgnoreImageCache makes WPF read the file again even if the same
                    // path was loaded before, so a replaced file shows its new content.
                    bi3.CacheOption = BitmapCacheOption.OnLoad;
                    bi3.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bi3.UriSource = new Uri(picturePath, UriKind.Absolute);
                    bi3.EndInit();
                    pageItem.Background = new ImageBrush(bi3);
                }
                else {
                    // A missing file is not an error; the button simply gets a see-through
                    // background.
                    pageItem.Background = Brushes.Transparent;
                }
            }
            pageItem.BorderBrush = new SolidColorBrush(ButtonList[i].BorderColor);
            pageItem.BorderThickness = new Thickness(ButtonList[i].BorderThickness);
            pageItem.CornerRadius = new CornerRadius(ButtonList[i].CornerRadius);

            //添加item折射阴影
            if (ButtonList[i].BorderShadowEnabled) {
                System.Windows.Media.Effects.DropShadowEffect itemShadow3 = new System.Windows.Media.Effects.DropShadowEffect();
                itemShadow3.BlurRadius = ButtonList[i].BorderShadowBlurRadius;
                itemShadow3.Color = ButtonList[i].BorderShadowColor;
                itemShadow3.Direction = ButtonList[i].BorderShadowDirection;
                itemShadow3.Opacity = ButtonList[i].BorderShadowOpacity;
                itemShadow3.ShadowDepth = ButtonList[i].BorderShadowDepth;

                pageItem.Effect = itemShadow3;
            }
            // The border and its text ignore hit testing, so mouse input reaches the DesignerItem
            // that hosts them.
            pageItem.IsHitTestVisible = false;

            TextBlock pageItemDesc = new TextBlock();
            pageItemDesc.Text = ButtonList[i].Text;
            pageItemDesc.Foreground = new SolidColorBrush(ButtonList[i].TextColor);
            pageItemDesc.FontSize = ButtonList[i].FontSize;
            pageItemDesc.FontFamily = new FontFamily(ButtonList[i].FontName);
            pageItemDesc.FontWeight = ButtonList[i].FontBold ? FontWeights.Bold : FontWeights.Normal;
            pageItemDesc.FontStyle = ButtonList[i].FontItalic ? FontStyles.Italic : FontStyles.Normal;
            pageItemDesc.Name = "textButton" + ButtonList[i].ButtonID;
            pageItemDesc.IsHitTestVisible = false;
            pageItemDesc.HorizontalAlignment = HorizontalAlignment.Center;
            pageItemDesc.VerticalAlignment = VerticalAlignment.Center;

            if (ButtonList[i].TextShadowEnabled) {
                System.Windows.Media.Effects.DropShadowEffect descShadow = new System.Windows.Media.Effects.DropShadowEffect();
                descShadow.BlurRadius = ButtonList[i].TextShadowBlurRadius;
                descShadow.Color = ButtonList[i].TextShadowColor;
                descShadow.Direction = ButtonList[i].TextShadowDirection;
                descShadow.Opacity = ButtonList[i].TextShadowOpacity;
                descShadow.ShadowDepth = ButtonList[i].TextShadowDepth;

                pageItemDesc.Effect = descShadow;
            }
            pageItem.Child = pageItemDesc;

            // ElementType and ElementID on the DesignerItem tie the visual back to its ButtonList
            // entry and its ElementData row.
            DesignerItem item = new DesignerItem();
            item.Content = pageItem;
            item.Name = "designerItemButton" + ButtonList[i].ButtonID;
            item.ElementType = ElementTypes.Button;
            item.ElementID = ButtonList[i].ButtonID;
            item.Width = ButtonList[i].ButtonWidth;
            item.Height = ButtonList[i].ButtonHeight;
            // A RotateTransform is attached only for a non-zero angle. RotateAngle keeps the same
            // value on the DesignerItem itself.
            if (ButtonList[i].Angle != 0) {
                RotateTransform rotate = new RotateTransform();
                item.RenderTransform = rotate;
                rotate.Angle = ButtonList[i].Angle;
                item.RotateAngle = ButtonList[i].Angle;
            }

            // RegisterName throws if the name is already registered in this scope, so each
            // ButtonID must be unique among buttons. The "designerItemButton", "borderButton" and
            // "textButton" prefixes keep the three parts of one button from colliding.
            cvPage.Children.Add(item);
            cvPage.RegisterName(item.Name, item);
            cvPage.RegisterName(pageItem.Name, pageItem);
            cvPage.RegisterName(pageItemDesc.Name, pageItemDesc);
            Canvas.SetLeft(item, ButtonList[i].ButtonLeft);
            Canvas.SetTop(item, ButtonList[i].ButtonTop);
            // ZIndex is taken before the ElementData is added, so it equals the new ElementZOrder.
            // For example, with 3 existing elements both values are 3 and the list grows to 4.
            Panel.SetZIndex(item, ElementList.Count);

            // This label is stored as ElementItemString in the element list entry.
            string itemText = ButtonList[i].ButtonName + " - Button";

            ElementList.Add(new ElementData() {
                ElementType = ElementTypes.Button,
                ElementZOrder = ElementList.Count,
                ElementID = ButtonList[i].ButtonID,
                ElementItemString = itemText,
                IsSelected = false
            });

            // The flag is set after every build, whatever background mode or file state was met.
            IsElementSelectionSuppressed = true;
        }

        private void BuildPictureElements()
        {
            // As with buttons, an empty PictureList gives -1 and the first indexing fails.
            int i = PictureList.Count - 1;

            Border pageItem = new Border();
            pageItem.Name = "borderPicture" + PictureList[i].PictureID;
            // The file is resolved the same way as a button picture, under the "picture" subfolder
            // of App.ResourceFolder.
            string picturePath = System.IO.Path.Combine(App.ResourceFolder, "picture", PictureList[i].PictureFileName);
            if (File.Exists(picturePath)) {
                BitmapImage bi3 = new BitmapImage();
                bi3.BeginInit();
                bi3.CacheOption = BitmapCacheOption.OnLoad;
                bi3.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bi3.UriSource = new Uri(picturePath, UriKind.Absolute);
                bi3.EndInit();
                // The bitmap's pixel size is written back into the list entry as the original
                // size. If the file is missing, OriginalWidth and OriginalHeight keep whatever
                // values they had before.
                PictureList[i].OriginalWidth = bi3.PixelWidth;
                PictureList[i].OriginalHeight = bi3.PixelHeight;
                pageItem.Background = new ImageBrush(bi3);
            }
            else {
                pageItem.Background = Brushes.Transparent;
            }
            pageItem.BorderBrush = new SolidColorBrush(PictureList[i].BorderColor);
            pageItem.BorderThickness = new Thickness(PictureList[i].BorderThickness);
            // These border values and the shadow below follow the same rules as for buttons.
            pageItem.CornerRadius = new CornerRadius(PictureList[i].CornerRadius);

            //添加item折射阴影
            if (PictureList[i].BorderShadowEnabled)
            {
                System.Windows.Media.Effects.DropShadowEffect itemShadow3 = new System.Windows.Media.Effects.DropShadowEffect();
                itemShadow3.BlurRadius = PictureList[i].BorderShadowBlurRadius;
                itemShadow3.Color = PictureList[i].BorderShadowColor;
                itemShadow3.Direction = PictureList[i].BorderShadowDirection;
                itemShadow3.Opacity = PictureList[i].BorderShadowOpacity;
                itemShadow3.ShadowDepth = PictureList[i].BorderShadowDepth;

                pageItem.Effect = itemShadow3;
            }
            // The border ignores hit testing so that the DesignerItem receives the mouse input.
            pageItem.IsHitTestVisible = false;

            DesignerItem item = new DesignerItem();
            item.Content = pageItem;
            // The on-canvas size comes from the stored PictureWidth and PictureHeight, not from
            // the bitmap's pixel size. This means the image brush stretches to fit.
            item.Width = PictureList[i].PictureWidth;
            item.Height = PictureList[i].PictureHeight;
            item.ElementType = ElementTypes.Picture;
            item.ElementID = PictureList[i].PictureID;
            item.Name = "designerItemPicture" + PictureList[i].PictureID;
            if (PictureList[i].Angle != 0) {
                RotateTransform rotate = new RotateTransform();
                item.RenderTransform = rotate;
                rotate.Angle = PictureList[i].Angle;
                item.RotateAngle = PictureList[i].Angle;
            }

            cvPage.Children.Add(item);
            cvPage.RegisterName(item.Name, item);
            // A picture has no text part, so only two names are registered here.
            cvPage.RegisterName(pageItem.Name, pageItem);
            Canvas.SetLeft(item, PictureList[i].PictureLeft);
            Canvas.SetTop(item, PictureList[i].PictureTop);
            // As for buttons, the ZIndex is the element count taken before the new ElementData is
            // appended.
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
