/*
 * Applies one drop-shadow setting to a single placed element: it saves the values in that
 * element's record and updates the matching control on screen. The element type chooses which
 * per-type list and index lookup are used. strDst chooses which part of the element is affected.
 * Each string that GetString returns is used twice: strDst is compared to it, and it forms the
 * start of the control's registered name. Enabling reuses or creates a DropShadowEffect and copies
 * the five parameters onto it, while disabling clears the control's Effect. Every path ends by
 * raising the page-changed flag.
 */
using System.Data.SQLite;
using System.Resources;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;
using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.Core;
using System.Runtime.CompilerServices;
using System.Management;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stops the JIT from inlining this method. The parameters carry a full shadow description:
        /// blur radius, depth and opacity are plain doubles passed straight to DropShadowEffect.
        /// Direction is in WPF degrees, so 0 points right and the angle counts counterclockwise;
        /// for example, 315 with depth 5 puts the shadow five units down and to the right. No
        /// parameter is clamped or checked here. Opacity goes through unchanged, and WPF treats it
        /// on a 0 to 1 scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoSetShadow(ElementTypes et, int intElementID, string strDst,
       bool blnShadowEnabled, double dblShadowBlurRadius, double dblShadowDepth,
       double dblShadowDirection, double dblShadowOpacity, Color colShadowColor)
        {
            // These locals are declared once and shared by every case: intIndex and strName are
            // reassigned in each branch, and objDropShadowEffect is reused for whichever control
            // the branch finds.
            int intIndex;
            string strName;
            Border objBorder;
            TextBlock objTextBlock;
            RichTextBox objRichTextBox;
            DropShadowEffect objDropShadowEffect;

            // Only the nine listed element types do anything; any other value skips the switch and
            // still reaches the page-changed flag below.
            switch (et)
            {
                case ElementTypes.Button:
                    // Turns the element ID into a position in ButtonList. The result is used
                    // directly as an index with no check.
                    intIndex = FindButtonIndex(intElementID);
                    // A button has two possible targets, and each is tested separately against
                    // strDst. Because the two tests are independent ifs, a strDst that matches
                    // neither string leaves the button unchanged.
                    if (strDst == GetString(85342))
                    {
                        // The record is written before the control is looked up. The saved
                        // settings therefore change even if FindName later finds no control. They
                        // also change when the shadow is being turned off, so the blur, depth,
                        // direction, opacity and colour values are kept in the record.
                        ButtonList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        ButtonList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        ButtonList[intIndex].BorderShadowDepth = dblShadowDepth;
                        ButtonList[intIndex].BorderShadowDirection = dblShadowDirection;
                        ButtonList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        ButtonList[intIndex].BorderShadowColor = colShadowColor;
                        // The control name is the target string followed by the decimal ID. For
                        // example, ID 12 gives that string followed by "12". The same string also
                        // served as the strDst match, so it must equal the prefix the controls
                        // were registered under.
                        strName = GetString(85342) + intElementID.ToString();
                        // FindName searches this window's name scope. The cast with as returns
                        // null if nothing is registered under that name or if the object found is
                        // not a Border, and the null check below then skips the visual update.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                // Reusing an existing DropShadowEffect changes the shadow in
                                // place, so no new effect object is created each time. If Effect
                                // holds some other effect type, or nothing, the cast returns null
                                // and a new DropShadowEffect replaces it.
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                // All five properties are set on every call, whether the effect
                                // was just created or reused. This way an old effect never keeps
                                // values from an earlier call.
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Turning the shadow off sets Effect to null. This removes any
                                // effect on the Border, not only a shadow set by this method.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    // The second button target works on a TextBlock instead of a Border. Apart
                    // from that, it follows the same pattern: update the record first, then the
                    // control.
                    if (strDst == GetString(85370))
                    {
                        // These are the Text* fields of the button record, kept apart from the
                        // Border* fields so the two shadows can differ.
                        ButtonList[intIndex].TextShadowEnabled = blnShadowEnabled;
                        ButtonList[intIndex].TextShadowBlurRadius = dblShadowBlurRadius;
                        ButtonList[intIndex].TextShadowDepth = dblShadowDepth;
                        ButtonList[intIndex].TextShadowDirection = dblShadowDirection;
                        ButtonList[intIndex].TextShadowOpacity = dblShadowOpacity;
                        ButtonList[intIndex].TextShadowColor = colShadowColor;
                        strName = GetString(85370) + intElementID.ToString();
                        // The lookup expects a TextBlock under this name. Any other control type
                        // under the same name is treated as not found.
                        objTextBlock = this.FindName(strName) as TextBlock;
                        if (objTextBlock != null)
                        {
                            if (blnShadowEnabled)
                            {
                                // The same reuse-or-create rule applies to the TextBlock's own
                                // Effect.
                                objDropShadowEffect = objTextBlock.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objTextBlock.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Clears the text shadow only; the button's Border keeps whatever
                                // effect it has.
                                objTextBlock.Effect = null;
                            }
                        }
                    }
                    // Each case ends with break, so exactly one element type is handled per call.
                    break;

                case ElementTypes.Picture:
                    // Pictures have only one target, their Border, so strDst values meant for text
                    // shadows have no effect here.
                    intIndex = FindPictureIndex(intElementID);
                    // If strDst does not equal this picture string, nothing in PictureList or on
                    // screen changes.
                    if (strDst == GetString(85452))
                    {
                        PictureList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        PictureList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        PictureList[intIndex].BorderShadowDepth = dblShadowDepth;
                        PictureList[intIndex].BorderShadowDirection = dblShadowDirection;
                        PictureList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        PictureList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(85452) + intElementID.ToString();
                        // The Border for picture ID n is registered as the picture string followed
                        // by n.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Removes any effect from the picture's Border when the shadow is
                                // disabled.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    break;

                case ElementTypes.TextBlock:
                    // Text-block elements keep their records in TextBlockList, looked up by ID
                    // just like the other lists.
                    intIndex = FindTextBlockIndex(intElementID);
                    // Like buttons, text-block elements accept two targets, a Border shadow and a
                    // text shadow, each with its own stored fields.
                    if (strDst == GetString(85624))
                    {
                        TextBlockList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        TextBlockList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        TextBlockList[intIndex].BorderShadowDepth = dblShadowDepth;
                        TextBlockList[intIndex].BorderShadowDirection = dblShadowDirection;
                        TextBlockList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        TextBlockList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(85624) + intElementID.ToString();
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                objBorder.Effect = null;
                            }
                        }
                    }
                    // The text target of a text-block element is a RichTextBox, not a TextBlock.
                    // The lookup below casts to that type.
                    if (strDst == GetString(85658))
                    {
                        // These writes go to the Text* fields of the TextBlockList record, so the
                        // Border* fields set just above stay as they are.
                        TextBlockList[intIndex].TextShadowEnabled = blnShadowEnabled;
                        TextBlockList[intIndex].TextShadowBlurRadius = dblShadowBlurRadius;
                        TextBlockList[intIndex].TextShadowDepth = dblShadowDepth;
                        TextBlockList[intIndex].TextShadowDirection = dblShadowDirection;
                        TextBlockList[intIndex].TextShadowOpacity = dblShadowOpacity;
                        TextBlockList[intIndex].TextShadowColor = colShadowColor;
                        strName = GetString(85658) + intElementID.ToString();
                        // If the control under this name is not a RichTextBox, the cast yields
                        // null and only the record is updated.
                        objRichTextBox = this.FindName(strName) as RichTextBox;
                        if (objRichTextBox != null)
                        {
                            if (blnShadowEnabled)
                            {
                                // The shadow is applied to the whole RichTextBox as one visual, so
                                // it covers the box's entire rendered content.
                                objDropShadowEffect = objRichTextBox.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objRichTextBox.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Turning off the text shadow clears the RichTextBox Effect and
                                // leaves the Border's effect alone.
                                objRichTextBox.Effect = null;
                            }
                        }
                    }
                    break;

                case ElementTypes.Video:
                    // Video elements are looked up in VideoList, and like pictures they accept
                    // only a Border target.
                    intIndex = FindVideoIndex(intElementID);
                    if (strDst == GetString(85542))
                    {
                        VideoList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        VideoList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        VideoList[intIndex].BorderShadowDepth = dblShadowDepth;
                        VideoList[intIndex].BorderShadowDirection = dblShadowDirection;
                        VideoList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        VideoList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(85542) + intElementID.ToString();
                        // The video's Border name is its target string plus the ID, found in the
                        // same name scope as the other elements.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Removes the Border effect of the video element when the shadow
                                // is off.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    break;

                case ElementTypes.Web:
                    // Web elements follow the same single-target Border pattern, stored in
                    // WebList.
                    intIndex = FindWebIndex(intElementID);
                    if (strDst == GetString(85816))
                    {
                        WebList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        WebList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        WebList[intIndex].BorderShadowDepth = dblShadowDepth;
                        WebList[intIndex].BorderShadowDirection = dblShadowDirection;
                        WebList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        WebList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(85816) + intElementID.ToString();
                        // A null result here skips the visual update, but the WebList values
                        // written above are kept.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Clears the Border effect of the web element.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    break;

                case ElementTypes.Pdf:
                    // PDF elements keep their shadow settings in PdfList; only the Border around
                    // the element is touched here.
                    intIndex = FindPdfIndex(intElementID);
                    if (strDst == GetString(85914))
                    {
                        PdfList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        PdfList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        PdfList[intIndex].BorderShadowDepth = dblShadowDepth;
                        PdfList[intIndex].BorderShadowDirection = dblShadowDirection;
                        PdfList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        PdfList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(85914) + intElementID.ToString();
                        // The Border registered under the PDF string plus the ID is the one that
                        // gets the effect.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Clears the Border effect of the PDF element.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    break;

                case ElementTypes.Flash:
                    // Flash elements use FlashList and take only a Border target.
                    intIndex = FindFlashIndex(intElementID);
                    if (strDst == GetString(86048))
                    {
                        FlashList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        FlashList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        FlashList[intIndex].BorderShadowDepth = dblShadowDepth;
                        FlashList[intIndex].BorderShadowDirection = dblShadowDirection;
                        FlashList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        FlashList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(86048) + intElementID.ToString();
                        // Looks up the Flash element's Border by name; nothing visual changes if
                        // the lookup fails.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Clears the Border effect of the Flash element.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    break;

                case ElementTypes.Gif:
                    // GIF elements use GifList with the same single Border target.
                    intIndex = FindGifIndex(intElementID);
                    if (strDst == GetString(86368))
                    {
                        GifList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        GifList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        GifList[intIndex].BorderShadowDepth = dblShadowDepth;
                        GifList[intIndex].BorderShadowDirection = dblShadowDirection;
                        GifList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        GifList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(86368) + intElementID.ToString();
                        // Looks up the GIF element's Border in this window's name scope using the
                        // GIF string and the ID.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Clears the Border effect of the GIF element.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    break;

                case ElementTypes.MessageBoard:
                    // Message-board elements are the last handled type; their records are in
                    // MessageBoardList.
                    intIndex = FindMessageBoardIndex(intElementID);
                    if (strDst == GetString(86164))
                    {
                        MessageBoardList[intIndex].BorderShadowEnabled = blnShadowEnabled;
                        MessageBoardList[intIndex].BorderShadowBlurRadius = dblShadowBlurRadius;
                        MessageBoardList[intIndex].BorderShadowDepth = dblShadowDepth;
                        MessageBoardList[intIndex].BorderShadowDirection = dblShadowDirection;
                        MessageBoardList[intIndex].BorderShadowOpacity = dblShadowOpacity;
                        MessageBoardList[intIndex].BorderShadowColor = colShadowColor;
                        strName = GetString(86164) + intElementID.ToString();
                        // Looks up the message board's Border by the message-board string plus the
                        // ID.
                        objBorder = this.FindName(strName) as Border;
                        if (objBorder != null)
                        {
                            if (blnShadowEnabled)
                            {
                                objDropShadowEffect = objBorder.Effect as DropShadowEffect;
                                if (objDropShadowEffect == null)
                                {
                                    objDropShadowEffect = new DropShadowEffect();
                                    objBorder.Effect = objDropShadowEffect;
                                }
                                objDropShadowEffect.BlurRadius = dblShadowBlurRadius;
                                objDropShadowEffect.ShadowDepth = dblShadowDepth;
                                objDropShadowEffect.Direction = dblShadowDirection;
                                objDropShadowEffect.Color = colShadowColor;
                                objDropShadowEffect.Opacity = dblShadowOpacity;
                            }
                            else
                            {
                                // Clears the Border effect of the message board.
                                objBorder.Effect = null;
                            }
                        }
                    }
                    break;
            }

            // The flag is set on every call, even when strDst matched nothing or the element type
            // was not handled. Any call to this method marks the page as changed.
            mblnPageDataChanged = true;
        }
    }
}
