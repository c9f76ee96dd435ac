/*
 * A hamburger-menu bottom-bar navigation button that shows a glyph instead of ordinary content.
 * The static constructor registers its dependency properties. ActualGlyphColor is derived: it
 * takes GlyphColor if set, otherwise the Foreground brush's color, and passes it through
 * BlendHelper2.CalcPalette. Between OnLoaded and OnUnloaded the button also listens to Foreground
 * changes and palette changes and recomputes that color. Outside that window only GlyphColor
 * changes trigger a recompute.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Xpf.WindowsUI.Base;
using DevExpress.Xpf.WindowsUI.Internal;

namespace DevExpress.Xpf.WindowsUI {
	/// <summary>
	/// A child element written directly inside this button in XAML is assigned to Glyph, not
	/// Content.
	/// </summary>
	[ContentProperty("Glyph")]
	public class HamburgerMenuBottomBarNavigationButton : HamburgerMenuNavigationButtonBase<HamburgerMenu>, IGlyphElement, IHamburgerMenuBottomBarItem {
		public static readonly DependencyProperty PlacementProperty;
		public static readonly DependencyProperty GlyphProperty;
		public static readonly DependencyProperty GlyphTemplateProperty;
		public static readonly DependencyProperty GlyphWidthProperty;
		public static readonly DependencyProperty GlyphHeightProperty;
		public static readonly DependencyProperty GlyphStretchProperty;
		public static readonly DependencyProperty AllowGlyphThemingProperty;
		public static readonly DependencyProperty GlyphColorProperty;
		public static readonly DependencyProperty ActualGlyphColorProperty;
		static readonly DependencyPropertyKey ActualGlyphColorPropertyKey;
		static HamburgerMenuBottomBarNavigationButton() {
			// Placement changes re-arrange the parent, and glyph or template changes re-measure
			// it, because the parent's layout depends on these values.
			var dProp = DependencyPropertyRegistrator<HamburgerMenuBottomBarNavigationButton>.New()
			.OverrideDefaultStyleKey()
			.Register(x => x.Placement, out PlacementProperty, HamburgerMenuBottomBarItemPlacement.Left,
				FrameworkPropertyMetadataOptions.AffectsParentArrange);
			dProp = dProp.Register(x => x.Glyph, out GlyphProperty, null as ImageSource,
				FrameworkPropertyMetadataOptions.AffectsParentMeasure);
			dProp = dProp.Register(x => x.GlyphTemplate, out GlyphTemplateProperty, null as DataTemplate,
				FrameworkPropertyMetadataOptions.AffectsParentMeasure);
			// Default glyph box is 24 by 24, scaled uniformly.
			dProp = dProp.Register(x => x.GlyphWidth, out GlyphWidthProperty, 24d);
			dProp = dProp.Register(x => x.GlyphHeight, out GlyphHeightProperty, 24d);
			dProp = dProp.Register(x => x.GlyphStretch, out GlyphStretchProperty, Stretch.Uniform);
			// Setting or clearing GlyphColor recomputes ActualGlyphColor immediately, whether or
			// not the button is loaded.
			dProp = dProp.Register(x => x.GlyphColor, out GlyphColorProperty, null as Color?, (d, e) => d.UpdateActualGlyphColor());
			// The key stays private, so callers outside the class hierarchy can read
			// ActualGlyphColor but not set it.
			dProp = dProp.RegisterReadOnly(x => x.ActualGlyphColor, out ActualGlyphColorPropertyKey,
				out ActualGlyphColorProperty, Colors.Transparent, (d, e) => d.UpdateActualGlyphColor());
			dProp.Register(x => x.AllowGlyphTheming, out AllowGlyphThemingProperty, false);
		}
		public HamburgerMenuBottomBarItemPlacement Placement {
			get { return (HamburgerMenuBottomBarItemPlacement)GetValue(PlacementProperty); }
			set { SetValue(PlacementProperty, value); }
		}
		public ImageSource Glyph {
			get { return (ImageSource)GetValue(GlyphProperty); }
			set { SetValue(GlyphProperty, value); }
		}
		public DataTemplate GlyphTemplate {
			get { return (DataTemplate)GetValue(GlyphTemplateProperty); }
			set { SetValue(GlyphTemplateProperty, value); }
		}
		public double GlyphWidth {
			get { return (double)GetValue(GlyphWidthProperty); }
			set { SetValue(GlyphWidthProperty, value); }
		}
		public double GlyphHeight {
			get { return (double)GetValue(GlyphHeightProperty); }
			set { SetValue(GlyphHeightProperty, value); }
		}
		public Stretch GlyphStretch {
			get { return (Stretch)GetValue(GlyphStretchProperty); }
			set { SetValue(GlyphStretchProperty, value); }
		}
		public bool AllowGlyphTheming {
			get { return (bool)GetValue(AllowGlyphThemingProperty); }
			set { SetValue(AllowGlyphThemingProperty, value); }
		}
		public Color? GlyphColor {
			get { return (Color?)GetValue(GlyphColorProperty); }
			set { SetValue(GlyphColorProperty, value); }
		}
		public Color ActualGlyphColor {
			get { return (Color)GetValue(ActualGlyphColorProperty); }
			protected set { SetValue(ActualGlyphColorPropertyKey, value); }
		}
		protected override void OnLoaded() {
			base.OnLoaded();
			// Foreground belongs to Control, so a property descriptor is used to observe it on
			// this instance.
			DependencyPropertyDescriptor.FromProperty(Control.ForegroundProperty, typeof(Control)).AddValueChanged(this, OnGlyphColorChanged);
			// The palette event is static, and the descriptor registration is also held
			// externally. Both must be removed in OnUnloaded, or this button stays referenced
			// after it leaves the tree.
			DevExpress.Xpf.Core.BlendHelper2.PaletteChanged += OnGlyphColorChanged;
			// Changes made while the button was unloaded were not observed, so the color is
			// recomputed on every load.
			UpdateActualGlyphColor();
		}
		protected override void OnUnloaded() {
			base.OnUnloaded();
			DependencyPropertyDescriptor.FromProperty(Control.ForegroundProperty, typeof(Control)).RemoveValueChanged(this, OnGlyphColorChanged);
			DevExpress.Xpf.Core.BlendHelper2.PaletteChanged -= OnGlyphColorChanged;
		}
		protected virtual void UpdateActualGlyphColor() {
			// For example, with GlyphColor null and a gradient Foreground, the cast yields null
			// and the base color falls back to Transparent. The same happens with no Foreground
			// brush at all.
			var color  = GlyphColor.HasValue ? GlyphColor.Value : (Foreground as SolidColorBrush).Return(x => x.Color, () => Colors.Transparent);
			ActualGlyphColor = DevExpress.Xpf.Core.BlendHelper2.CalcPalette(color);
		}
		/// <summary>
		/// Handles both the Foreground descriptor notification and the palette event; the arguments
		/// are ignored.
		/// </summary>
		void OnGlyphColorChanged(object sender, object args) {
			UpdateActualGlyphColor();
		}
		/// <summary>
		/// Content, ContentTemplate and ContentTemplateSelector are hidden from the editor and
		/// property grid because the glyph properties drive what is shown. They still pass straight
		/// through to the base members.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new object Content {
			get { return base.Content; }
			set { base.Content = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new DataTemplate ContentTemplate {
			get { return base.ContentTemplate; }
			set { base.ContentTemplate = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new System.Windows.Controls.DataTemplateSelector ContentTemplateSelector {
			get { return base.ContentTemplateSelector; }
			set { base.ContentTemplateSelector = value; }
		}
	}
}
