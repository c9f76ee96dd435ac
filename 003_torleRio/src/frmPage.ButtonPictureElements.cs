/*
 * Builds a page's visible elements from ButtonList and PictureList, placing each item on the
 * canvas cvPage as a ContentControl that wraps a styled Border. Both methods follow the same path:
 * pick a background, apply corner, border and optional shadow settings, scale size and position by
 * App's DPI factors, attach a mouse handler, register names, and append an ElementData record to
 * the shared ElementList. ElementZOrder continues from the current ElementList.Count, so the order
 * in which the two methods are called decides the numbering across buttons and pictures.
 */
namespace torleRio
{
    using torleRio.DataClass;
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Interaction logic for frmPage.xaml
    /// </summary>
    public partial class frmPage : Window
    {
        /// <summary>
        /// Walks ButtonList from last to first and turns each entry into a clickable text element.
        /// With three buttons and an empty ElementList, entry 2 gets ElementZOrder 0, entry 1 gets
        /// 1 and entry 0 gets 2. It is also added to cvPage first, so among children with equal
        /// ZIndex it is drawn underneath.
        /// </summary>
        private void BuildButtonElements()
        {
            for (int i = ButtonList.Count - 1; i >= 0; i--)
            {
                Border bdTemp = new Border();
                // Each generated name is a prefix from GetLocalizedText plus the button ID.
                // RegisterName below throws when a name is already registered, so button IDs must
                // be unique on the page.
                bdTemp.Name = GetLocalizedText(66334) + ButtonList[i].ButtonID.ToString();

                TextBlock txtBlockTemp = new TextBlock();

                ContentControl elementContent = new ContentControl();

                string elementName = ButtonList[i].ButtonName;

                // BackMode values other than these three leave the border's Background unset.
                if (ButtonList[i].BackMode == ElementBackModes.Picture)
                {
                    // Inicia a imagem que ficara de fundo
                    string _backgroundImagePath = App.ResourceFolder + GetLocalizedText(65918) + ButtonList[i].PictureFileName;

                    // A missing file falls back to white. There is no try/catch here, unlike the
                    // picture path, so a file that exists but fails to load lets the exception
                    // escape.
                    if (File.Exists(_backgroundImagePath))
                    {
                        BitmapImage _bitMapImage = new BitmapImage();
                        _bitMapImage.BeginInit();
                        // OnLoad reads the whole file during EndInit, so the file is not held open
                        // afterwards. IgnoreImageCache forces a fresh read even when the same URI
                        // was loaded before.
                        _bitMapImage.CacheOption = BitmapCacheOption.OnLoad;
                        _bitMapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        // UriKind.Absolute requires App.ResourceFolder to produce a full path; a
                        // relative result makes the Uri constructor throw.
                        _bitMapImage.UriSource = new Uri(_backgroundImagePath, UriKind.Absolute);
                        _bitMapImage.EndInit();

                        bdTemp.Background = new ImageBrush(_bitMapImage);
                    }
                    else
                    {
                        bdTemp.Background = Brushes.White;
                    }
                }
                else if (ButtonList[i].BackMode == ElementBackModes.SingleColor)
                {
                    bdTemp.Background = new SolidColorBrush(ButtonList[i].BackColor);
                }
                else if (ButtonList[i].BackMode == ElementBackModes.GradientColor)
                {
                    // The gradient runs from GradientColor1 to GradientColor2 at a 30 degree
                    // angle.
                    bdTemp.Background = new LinearGradientBrush(ButtonList[i].GradientColor1, ButtonList[i].GradientColor2, 30);
                }

                bdTemp.CornerRadius = new CornerRadius(ButtonList[i].CornerRadius);
                bdTemp.BorderThickness = new Thickness(ButtonList[i].BorderThickness);
                bdTemp.BorderBrush = new SolidColorBrush(ButtonList[i].BorderColor);

                if (ButtonList[i].BorderShadowEnabled)
                {
                    DropShadowEffect shadow = new DropShadowEffect();

                    shadow.BlurRadius = ButtonList[i].BorderShadowBlurRadius;
                    shadow.ShadowDepth = ButtonList[i].BorderShadowDepth;
                    shadow.Direction = ButtonList[i].BorderShadowDirection;
                    shadow.Color = ButtonList[i].BorderShadowColor;
                    shadow.Opacity = ButtonList[i].BorderShadowOpacity;

                    bdTemp.Effect = shadow;
                }

                bdTemp.Child = txtBlockTemp;

                txtBlockTemp.Text = ButtonList[i].Text;
                txtBlockTemp.Name = GetLocalizedText(66362) + ButtonList[i].ButtonID.ToString();
                txtBlockTemp.VerticalAlignment = VerticalAlignment.Center;
                txtBlockTemp.HorizontalAlignment = HorizontalAlignment.Center;
                // Font size and geometry are divided by the DPI factors. With DpiWidthFactor 1.25,
                // a stored FontSize of 20 becomes 16 and a ButtonWidth of 200 becomes 160.
                txtBlockTemp.FontSize = ButtonList[i].FontSize / App.DpiWidthFactor;
                txtBlockTemp.FontFamily = new System.Windows.Media.FontFamily(ButtonList[i].FontName);
                txtBlockTemp.FontWeight = ButtonList[i].FontBold ? FontWeights.Bold : FontWeights.Normal;
                txtBlockTemp.FontStyle = ButtonList[i].FontItalic ? FontStyles.Italic : FontStyles.Normal;
                txtBlockTemp.Foreground = new SolidColorBrush(ButtonList[i].TextColor);

                if (ButtonList[i].TextShadowEnabled)
                {
                    DropShadowEffect textShadow = new DropShadowEffect();

                    textShadow.BlurRadius = ButtonList[i].TextShadowBlurRadius;
                    textShadow.ShadowDepth = ButtonList[i].TextShadowDepth;
                    textShadow.Direction = ButtonList[i].TextShadowDirection;
                    textShadow.Color = ButtonList[i].TextShadowColor;
                    textShadow.Opacity = ButtonList[i].TextShadowOpacity;

                    txtBlockTemp.Effect = textShadow;
                }

                // A rotation is only attached when the angle is non-zero. The 0.5,0.5 origin set
                // below makes it turn around the element's centre.
                if (ButtonList[i].Angle != 0)
                {
                    RotateTransform transform = new RotateTransform();
                    elementContent.RenderTransform = transform;
                    transform.Angle = ButtonList[i].Angle;
                }

                elementContent.SnapsToDevicePixels = true;
                elementContent.RenderTransformOrigin = new Point(0.5, 0.5);
                elementContent.Width = ButtonList[i].ButtonWidth / App.DpiWidthFactor;
                elementContent.Height = ButtonList[i].ButtonHeight / App.DpiHeightFactor;
                elementContent.Name = GetLocalizedText(65940) + ButtonList[i].ButtonID.ToString();
                // Tag carries the button ID, which lets the shared handler tell which item was
                // clicked.
                elementContent.Tag = ButtonList[i].ButtonID;

                elementContent.MouseLeftButtonDown += HandlePageMouseDown;
                // Owner must be the MainWindow. Any other owner fails the cast, and a missing one
                // fails on access.
                if (!((MainWindow)Owner).mProject.HideCursor)
                {
                    elementContent.Cursor = Cursors.Hand;
                }

                // Inicia o botão adicionado
                elementContent.Content = bdTemp;

                // Registering the ContentControl, Border and TextBlock in cvPage's namescope lets
                // them be looked up later by their generated names.
                cvPage.Children.Add(elementContent);
                cvPage.RegisterName(elementContent.Name, elementContent);
                cvPage.RegisterName(bdTemp.Name, bdTemp);
                cvPage.RegisterName(txtBlockTemp.Name, txtBlockTemp);

                // Inclui todos os elementos na Tela de Execução
                Canvas.SetLeft(elementContent, ButtonList[i].ButtonLeft / App.DpiWidthFactor);
                Canvas.SetTop(elementContent, ButtonList[i].ButtonTop / App.DpiHeightFactor);
                // Every element gets ZIndex 0, so stacking between them follows the order of
                // cvPage.Children.
                Panel.SetZIndex(elementContent, 0);

                // Adiciona cada componente novo à lista de elementos
                ElementList.Add(new ElementData
                {
                    ElementType = ElementTypes.Button,
                    ElementZOrder = ElementList.Count,
                    ElementID = ButtonList[i].ButtonID,
                    ElementItemString = elementName,
                    IsSelected = false
                });
            }
        }

        /// <summary>
        /// Walks PictureList from last to first, building image elements the same way as buttons
        /// but without a text block. Only the picture's file sets the background, and its
        /// clickability depends on EnlargeEnabled. IDs must be unique, because duplicates collide
        /// in RegisterName.
        /// </summary>
        private void BuildPictureElements()
        {
            for (int i = PictureList.Count - 1; i >= 0; i--)
            {
                Border bdTemp = new Border();
                bdTemp.Name = GetLocalizedText(66386) + PictureList[i].PictureID.ToString();

                ContentControl elementContent = new ContentControl();

                string elementName = PictureList[i].PictureName;

                // Pictures always use a file background; there is no BackMode choice here.
                string _backgroundImagePath = App.ResourceFolder + GetLocalizedText(65918) + PictureList[i].PictureFileName;

                // Inicia a imagem que ficara de fundo
                if (File.Exists(_backgroundImagePath))
                {
                    // A file that exists but cannot be decoded falls back to a white background,
                    // and the error is shown in a message box. Building continues with the
                    // remaining pictures.
                    try
                    {
                        BitmapImage _bitMapImage = new BitmapImage();
                        _bitMapImage.BeginInit();
                        _bitMapImage.CacheOption = BitmapCacheOption.OnLoad;
                        _bitMapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        _bitMapImage.UriSource = new Uri(_backgroundImagePath, UriKind.Absolute);
                        _bitMapImage.EndInit();

                        bdTemp.Background = new ImageBrush(_bitMapImage);
                    }
                    catch (Exception ex)
                    {
                        bdTemp.Background = Brushes.White;
                        MessageBox.Show("Erro: " + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
                else
                {
                    bdTemp.Background = Brushes.White;
                }
                bdTemp.CornerRadius = new CornerRadius(PictureList[i].CornerRadius);
                bdTemp.BorderThickness = new Thickness(PictureList[i].BorderThickness);
                bdTemp.BorderBrush = new SolidColorBrush(PictureList[i].BorderColor);

                if (PictureList[i].BorderShadowEnabled)
                {
                    DropShadowEffect shadow = new DropShadowEffect();

                    shadow.BlurRadius = PictureList[i].BorderShadowBlurRadius;
                    shadow.ShadowDepth = PictureList[i].BorderShadowDepth;
                    shadow.Direction = PictureList[i].BorderShadowDirection;
                    shadow.Color = PictureList[i].BorderShadowColor;
                    shadow.Opacity = PictureList[i].BorderShadowOpacity;

                    bdTemp.Effect = shadow;
                }

                // Takes the border out of hit testing when enlarging is off, so mouse hits over
                // the image are not reported on the border.
                if (!PictureList[i].EnlargeEnabled)
                {
                    bdTemp.IsHitTestVisible = false;
                }

                // Enlargeable pictures always carry a RotateTransform on the ContentControl, even
                // at angle 0. The other pictures only get one when they are rotated.
                if (PictureList[i].Angle != 0 || PictureList[i].EnlargeEnabled)
                {
                    RotateTransform transform = new RotateTransform();
                    elementContent.RenderTransform = transform;
                    transform.Angle = PictureList[i].Angle;
                }

                elementContent.SnapsToDevicePixels = true;
                elementContent.RenderTransformOrigin = new Point(0.5, 0.5);

                elementContent.Width = PictureList[i].PictureWidth / App.DpiWidthFactor;
                elementContent.Height = PictureList[i].PictureHeight / App.DpiHeightFactor;

                elementContent.Name = GetLocalizedText(65984) + PictureList[i].PictureID.ToString();
                // Tag holds the picture ID for PictureMouseDown.
                elementContent.Tag = PictureList[i].PictureID;

                elementContent.MouseLeftButtonDown += PictureMouseDown;
                // The hand cursor appears only when the project shows the cursor and the picture
                // can be enlarged.
                if (!((MainWindow)Owner).mProject.HideCursor && PictureList[i].EnlargeEnabled)
                {
                    elementContent.Cursor = Cursors.Hand;
                }

                // Inicia o botão adicionado
                elementContent.Content = bdTemp;

                // Only the ContentControl and Border are registered here, since pictures have no
                // TextBlock.
                cvPage.Children.Add(elementContent);
                cvPage.RegisterName(elementContent.Name, elementContent);
                cvPage.RegisterName(bdTemp.Name, bdTemp);

                // Inclui todos os elementos na Tela de Execução
                Canvas.SetLeft(elementContent, PictureList[i].PictureLeft / App.DpiWidthFactor);
                Canvas.SetTop(elementContent, PictureList[i].PictureTop / App.DpiHeightFactor);
                // Same ZIndex as buttons, so draw order comes from the order in which items were
                // added to cvPage.
                Panel.SetZIndex(elementContent, 0);

                // Adiciona cada componente novo à lista de elementos
                ElementList.Add(new ElementData
                {
                    ElementType = ElementTypes.Picture,
                    ElementZOrder = ElementList.Count,
                    ElementID = PictureList[i].PictureID,
                    ElementItemString = elementName,
                    IsSelected = false
                });
            }
        }
    }
}
