// Stand-in for DevExpress.Xpf.Editors.Settings: the settings a property grid row or grid column gives its editor;
// each kind makes the matching editor of DevExpress.Xpf.Editors. Only the members that this product's code and XAML use.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Editors.Settings {
	public class BaseEditSettings : FrameworkContentElement {
		public bool IsReadOnly { get; set; }
		internal virtual BaseEdit CreateEditor() {
			return new TextEdit();
		}
	}

	public class TextEditSettings : BaseEditSettings {
		public int MaxLength { get; set; }
		// Kept for the reader: the stand-in shows and takes the plain text.
		public string DisplayFormat { get; set; }
		public string Mask { get; set; }
		public MaskType MaskType { get; set; }
		public bool MaskUseAsDisplayFormat { get; set; }
		internal override BaseEdit CreateEditor() {
			return Apply(new TextEdit());
		}
		internal TextEdit Apply(TextEdit editor) {
			editor.Box.MaxLength = MaxLength;
			editor.IsReadOnly = IsReadOnly;
			return editor;
		}
	}

	public class ButtonEditSettings : TextEditSettings {
		public static readonly DependencyProperty AllowDefaultButtonProperty = DependencyProperty.Register("AllowDefaultButton", typeof(bool), typeof(ButtonEditSettings),
			new PropertyMetadata(true));

		public ButtonEditSettings() {
			IsTextEditable = true;
			Buttons = new Collection<ButtonInfo>();
		}
		public bool IsTextEditable { get; set; }
		public Collection<ButtonInfo> Buttons { get; }
		public event RoutedEventHandler DefaultButtonClick;
		internal override BaseEdit CreateEditor() {
			ButtonEdit editor = new ButtonEdit();
			editor.IsTextEditable = IsTextEditable;
			editor.SetBinding(ButtonEdit.AllowDefaultButtonProperty, new System.Windows.Data.Binding("AllowDefaultButton") { Source = this });
			editor.DefaultButtonClick += (s, e) => { if (DefaultButtonClick != null) DefaultButtonClick(s, e); };
			return AddButtons(Apply(editor));
		}
		internal BaseEdit AddButtons(BaseEdit editor) {
			foreach (ButtonInfo info in Buttons)
				editor.AddButton(info);
			return editor;
		}
	}

	public class SpinEditSettings : TextEditSettings {
		public SpinEditSettings() {
			Increment = 1m;
			IsFloatValue = true;
		}
		public decimal? MinValue { get; set; }
		public decimal? MaxValue { get; set; }
		public decimal Increment { get; set; }
		public bool IsFloatValue { get; set; }
		internal override BaseEdit CreateEditor() {
			SpinEdit editor = new SpinEdit();
			editor.MinValue = MinValue;
			editor.MaxValue = MaxValue;
			editor.Increment = Increment;
			editor.IsFloatValue = IsFloatValue;
			return Apply(editor);
		}
	}

	public class ComboBoxEditSettings : ButtonEditSettings {
		public ComboBoxEditSettings() {
			Items = new Collection<object>();
		}
		public object ItemsSource { get; set; }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public Collection<object> Items { get; }
		internal override BaseEdit CreateEditor() {
			ComboBoxEdit editor = new ComboBoxEdit();
			editor.IsTextEditable = IsTextEditable;
			editor.IsReadOnly = IsReadOnly;
			editor.DisplayMember = DisplayMember;
			editor.ValueMember = ValueMember;
			if (ItemsSource != null)
				editor.ItemsSource = ItemsSource;
			else
				editor.ItemsSource = Items;
			return AddButtons(editor);
		}
	}

	// The font families installed, by name.
	public class FontEditSettings : ComboBoxEditSettings {
		internal override BaseEdit CreateEditor() {
			LookUpEditBase editor = (LookUpEditBase)base.CreateEditor();
			editor.ItemsSource = Fonts.SystemFontFamilies.Select(f => f.Source).OrderBy(name => name).ToList();
			return editor;
		}
	}

	public class PopupColorEditSettings : TextEditSettings {
		internal override BaseEdit CreateEditor() {
			return Apply(new PopupColorEdit());
		}
	}

	public class PasswordBoxEditSettings : BaseEditSettings {
		internal override BaseEdit CreateEditor() {
			return new PasswordBoxEdit { IsReadOnly = IsReadOnly };
		}
	}

	public class CheckEditSettings : BaseEditSettings {
		internal override BaseEdit CreateEditor() {
			return new CheckEdit { IsReadOnly = IsReadOnly };
		}
	}

	// Settings of a grid column whose cells are links: a click raises RequestNavigation.
	public class HyperlinkEditSettings : BaseEditSettings {
		public bool AllowAutoNavigate { get; set; }
		public event HyperlinkEditRequestNavigationEventHandler RequestNavigation;
		internal void RaiseRequestNavigation(object sender) {
			if (RequestNavigation != null) RequestNavigation(sender, new HyperlinkEditRequestNavigationEventArgs());
		}
	}
}
