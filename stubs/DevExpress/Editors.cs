// Stand-in for DevExpress.Xpf.Editors: plain editors on WPF's TextBox, PasswordBox, ComboBox and CheckBox;
// only the members that this product's code and XAML use.
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Utils.Localization;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors.Settings")]

namespace DevExpress.Xpf.Editors {
	// The values the code names; (GlyphKind)9 is written where other copies write GlyphKind.Cancel.
	public enum GlyphKind { Regular, Apply, Redo, Edit, Refresh, Minus, Cancel = 9 }
	public enum MaskType { RegEx, DateTime }
	public enum EditorStringId {
		None, DatePickerTabletEraContent, Today, Cancel, Done, ClockOK, ClockClearButtonContent, ClockCancelButtonContent,
		Enabled, Disabled, UnRead, Read, Flagged, Completed, TriStateOn, TriStateOff, TriStateMixed,
		TimePickerCancelContent, TimePickerClearContent, TimePickerOkContent, TimePickerAmContent, TimePickerPmContent,
		TimePickerHourContent, TimePickerMinuteContent, TimePickerMillisecondContent, TimePickerFullHourContent,
		TimePickerFormatContent, InplaceEditorCancel
	}
	public class EditorLocalizer : XtraLocalizer<EditorStringId> { }

	public class HyperlinkEditRequestNavigationEventArgs : RoutedEventArgs { }
	public delegate void HyperlinkEditRequestNavigationEventHandler(object sender, HyperlinkEditRequestNavigationEventArgs e);

	// An extra button of an editor; Click is raised with the WPF button inside the editor as sender.
	public class ButtonInfo {
		public GlyphKind GlyphKind { get; set; }
		public event RoutedEventHandler Click;
		internal void RaiseClick(object sender, RoutedEventArgs e) {
			if (Click != null) Click(sender, e);
		}
	}

	// Every editor holds one value, EditValue, shown by a WPF control placed inside it (with buttons on its right).
	public class BaseEdit : Control {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BaseEdit)d).OnEditValueChanged()));
		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(BaseEdit),
			new PropertyMetadata(false, (d, e) => ((BaseEdit)d).OnIsReadOnlyChanged()));
		readonly DockPanel panel = new DockPanel();
		UIElement core;

		public BaseEdit() {
			IsTabStop = false;
			AddVisualChild(panel);
			AddLogicalChild(panel);
		}
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public bool IsReadOnly {
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}
		// Raised on every change of EditValue (the property grid writes it back to its object).
		internal event EventHandler EditValueChanged;

		// The editor that holds the given element (e.g. the sender of a ButtonInfo.Click), or null.
		public static BaseEdit GetOwnerEdit(DependencyObject d) {
			while (d != null && !(d is BaseEdit))
				d = d is Visual ? VisualTreeHelper.GetParent(d) ?? LogicalTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
			return (BaseEdit)d;
		}
		internal virtual void OnEditValueChanged() {
			RaiseEditValueChanged();
		}
		internal void RaiseEditValueChanged() {
			if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
		}
		internal virtual void OnIsReadOnlyChanged() { }
		// The control that shows the value; it fills what the buttons leave.
		internal void SetCore(UIElement element) {
			core = element;
			panel.Children.Add(element);
		}
		internal void AddBeside(UIElement element) {
			DockPanel.SetDock(element, Dock.Right);
			panel.Children.Insert(0, element);
		}
		internal ButtonBase AddButton(ButtonBase button, object content) {
			button.Content = content;
			button.Focusable = false;
			button.MinWidth = 20;
			AddBeside(button);
			return button;
		}
		internal void AddButton(ButtonInfo info) {
			string glyph = info.GlyphKind == GlyphKind.Apply ? "\u2713" : info.GlyphKind == GlyphKind.Redo ? "\u21bb"
				: info.GlyphKind == GlyphKind.Edit ? "\u270e" : info.GlyphKind == GlyphKind.Refresh ? "\u27f3"
				: info.GlyphKind == GlyphKind.Minus ? "\u2212" : info.GlyphKind == GlyphKind.Cancel ? "\u2715" : "\u2026";
			AddButton(new Button(), glyph).Click += info.RaiseClick;
		}
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);
			if (e.NewFocus == this && core != null)
				core.Focus();
		}
		protected override int VisualChildrenCount {
			get { return 1; }
		}
		protected override Visual GetVisualChild(int index) {
			return panel;
		}
		protected override IEnumerator LogicalChildren {
			get { return new object[] { panel }.GetEnumerator(); }
		}
		protected override Size MeasureOverride(Size constraint) {
			panel.Measure(constraint);
			return panel.DesiredSize;
		}
		protected override Size ArrangeOverride(Size arrangeBounds) {
			panel.Arrange(new Rect(arrangeBounds));
			return arrangeBounds;
		}
	}

	// Text editors: Text follows what is typed; EditValue takes it on Enter, on leaving the editor, or at once when code sets Text.
	public class TextEditBase : BaseEdit {
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextEditBase),
			new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextEditBase)d).OnTextChanged()));
		bool fromCore;
		bool fromValue;

		public string Text {
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
		public virtual void Clear() {
			EditValue = null;
		}
		internal virtual void ShowText(string text) { }
		internal virtual object TextToValue(string text) {
			return text;
		}
		internal virtual string ValueToText(object value) {
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
		// Called by the inner control as the user types.
		internal void TextFromCore(string text) {
			fromCore = true;
			Text = text;
			fromCore = false;
		}
		internal void Commit() {
			if (Text != ValueToText(EditValue))
				EditValue = TextToValue(Text);
			ShowValue();
		}
		void ShowValue() {
			fromValue = true;
			Text = ValueToText(EditValue);
			fromValue = false;
		}
		internal virtual void OnTextChanged() {
			if (fromCore)
				return;
			ShowText(Text);
			if (!fromValue)
				Commit();
		}
		internal override void OnEditValueChanged() {
			ShowValue();
			base.OnEditValueChanged();
		}
	}

	public class TextEdit : TextEditBase {
		internal readonly TextBox Box = new TextBox();
		bool showing;

		public TextEdit() {
			Box.TextChanged += (s, e) => { if (!showing) TextFromCore(Box.Text); };
			Box.LostKeyboardFocus += (s, e) => Commit();
			Box.KeyDown += (s, e) => { if (e.Key == Key.Enter) Commit(); };
			SetCore(Box);
		}
		internal override void ShowText(string text) {
			showing = true;
			Box.Text = text;
			showing = false;
		}
		internal override void OnIsReadOnlyChanged() {
			Box.IsReadOnly = IsReadOnly;
		}
	}

	// A text editor with a default button ("...") that raises DefaultButtonClick with the editor as sender.
	public class ButtonEdit : TextEdit {
		public static readonly DependencyProperty AllowDefaultButtonProperty = DependencyProperty.Register("AllowDefaultButton", typeof(bool), typeof(ButtonEdit),
			new PropertyMetadata(true, (d, e) => ((ButtonEdit)d).defaultButton.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));
		public static readonly DependencyProperty IsTextEditableProperty = DependencyProperty.Register("IsTextEditable", typeof(bool), typeof(ButtonEdit),
			new PropertyMetadata(true, (d, e) => ((ButtonEdit)d).OnIsReadOnlyChanged()));
		readonly ButtonBase defaultButton;

		public ButtonEdit() {
			defaultButton = AddButton(new Button(), "\u2026");
			defaultButton.Click += (s, e) => { if (DefaultButtonClick != null) DefaultButtonClick(this, e); };
		}
		public bool AllowDefaultButton {
			get { return (bool)GetValue(AllowDefaultButtonProperty); }
			set { SetValue(AllowDefaultButtonProperty, value); }
		}
		public bool IsTextEditable {
			get { return (bool)GetValue(IsTextEditableProperty); }
			set { SetValue(IsTextEditableProperty, value); }
		}
		public event RoutedEventHandler DefaultButtonClick;
		internal override void OnIsReadOnlyChanged() {
			Box.IsReadOnly = IsReadOnly || !IsTextEditable;
			defaultButton.IsEnabled = !IsReadOnly;
		}
	}

	// A number editor: up/down buttons step by Increment between MinValue and MaxValue. EditValue keeps the
	// number type it was given (a boxed double stays a double); Value reads and writes the same number as decimal.
	public class SpinEdit : TextEdit {
		public SpinEdit() {
			Increment = 1m;
			IsFloatValue = true;
			AddButton(new RepeatButton(), "\u25bc").Click += (s, e) => Spin(-Increment);
			AddButton(new RepeatButton(), "\u25b2").Click += (s, e) => Spin(Increment);
		}
		public decimal? MinValue { get; set; }
		public decimal? MaxValue { get; set; }
		public decimal Increment { get; set; }
		internal bool IsFloatValue { get; set; }
		public decimal Value {
			get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); }
			set { EditValue = ToEditValue(value); }
		}
		void Spin(decimal step) {
			if (!IsReadOnly)
				Value = Value + step;
		}
		object ToEditValue(decimal value) {
			if (!IsFloatValue)
				value = Math.Round(value);
			if (MinValue.HasValue && value < MinValue.Value)
				value = MinValue.Value;
			if (MaxValue.HasValue && value > MaxValue.Value)
				value = MaxValue.Value;
			if (EditValue is IConvertible && !(EditValue is string))
				return Convert.ChangeType(value, EditValue.GetType(), CultureInfo.CurrentCulture);
			return value;
		}
		internal override object TextToValue(string text) {
			decimal value;
			if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
				return EditValue;
			return ToEditValue(value);
		}
	}

	// A colour editor: the colour as #AARRGGBB text beside a swatch.
	public class PopupColorEdit : TextEdit {
		readonly Border swatch = new Border { Width = 16, BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1) };

		public PopupColorEdit() {
			AddBeside(swatch);
		}
		public Color Color {
			get {
				object value = EditValue is string ? TextToValue((string)EditValue) : EditValue;
				return value is Color ? (Color)value : Colors.Transparent;
			}
			set { EditValue = value; }
		}
		internal override object TextToValue(string text) {
			try {
				return (Color)ColorConverter.ConvertFromString(text);
			} catch (FormatException) {
				return EditValue;
			}
		}
		internal override void OnEditValueChanged() {
			swatch.Background = new SolidColorBrush(Color);
			base.OnEditValueChanged();
		}
	}

	public class PasswordBoxEdit : TextEditBase {
		readonly PasswordBox box = new PasswordBox();
		bool showing;

		public PasswordBoxEdit() {
			box.PasswordChanged += (s, e) => { if (!showing) TextFromCore(box.Password); };
			box.LostKeyboardFocus += (s, e) => Commit();
			SetCore(box);
		}
		internal override void ShowText(string text) {
			showing = true;
			box.Password = text;
			showing = false;
		}
		internal override void OnIsReadOnlyChanged() {
			box.IsEnabled = !IsReadOnly;
		}
	}

	// A look-up editor: a WPF ComboBox. EditValue is the selected item, or its ValueMember where one is given.
	public class LookUpEditBase : TextEditBase {
		internal readonly ComboBox Combo = new ComboBox();
		bool selecting;

		public LookUpEditBase() {
			Combo.SelectionChanged += (s, e) => OnSelectionChanged();
			SetCore(Combo);
		}
		public object ItemsSource {
			get { return Combo.ItemsSource; }
			set { Combo.ItemsSource = value as IEnumerable; }
		}
		public string DisplayMember {
			get { return Combo.DisplayMemberPath; }
			set { Combo.DisplayMemberPath = value; }
		}
		internal string ValueMember {
			get { return Combo.SelectedValuePath; }
			set { Combo.SelectedValuePath = value; }
		}
		internal bool IsTextEditable {
			get { return Combo.IsEditable; }
			set { Combo.IsEditable = value; }
		}
		public int SelectedIndex {
			get { return Combo.SelectedIndex; }
			set { Combo.SelectedIndex = value; }
		}
		public object SelectedItem {
			get { return Combo.SelectedItem; }
		}
		public event RoutedEventHandler SelectedIndexChanged;
		public void RefreshData() {
			Combo.Items.Refresh();
		}
		void OnSelectionChanged() {
			if (!selecting) {
				selecting = true;
				EditValue = string.IsNullOrEmpty(ValueMember) ? Combo.SelectedItem : Combo.SelectedValue;
				selecting = false;
			}
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, new RoutedEventArgs());
		}
		internal override void OnEditValueChanged() {
			if (!selecting) {
				selecting = true;
				if (string.IsNullOrEmpty(ValueMember))
					Combo.SelectedItem = EditValue;
				else
					Combo.SelectedValue = EditValue;
				selecting = false;
			}
			RaiseEditValueChanged();
		}
		// Text plays no part here: the value is the selection.
		internal override void OnTextChanged() { }
		internal override void OnIsReadOnlyChanged() {
			Combo.IsEnabled = !IsReadOnly;
		}
	}
	public class ComboBoxEdit : LookUpEditBase { }

	public class CheckEdit : BaseEdit {
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckEdit),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((CheckEdit)d).OnIsCheckedChanged()));
		readonly CheckBox box = new CheckBox { VerticalAlignment = VerticalAlignment.Center };
		bool fromValue;

		public CheckEdit() {
			box.Checked += (s, e) => IsChecked = box.IsChecked;
			box.Unchecked += (s, e) => IsChecked = box.IsChecked;
			box.Indeterminate += (s, e) => IsChecked = box.IsChecked;
			SetCore(box);
		}
		public bool? IsChecked {
			get { return (bool?)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		public object Content {
			get { return box.Content; }
			set { box.Content = value; }
		}
		void OnIsCheckedChanged() {
			box.IsChecked = IsChecked;
			if (!fromValue)
				EditValue = IsChecked;
		}
		internal override void OnEditValueChanged() {
			fromValue = true;
			IsChecked = EditValue as bool?;
			fromValue = false;
			base.OnEditValueChanged();
		}
		internal override void OnIsReadOnlyChanged() {
			box.IsEnabled = !IsReadOnly;
		}
	}
}
namespace DevExpress.Xpf.Editors.Validation {
	// Imported only; a namespace exists in C# only where something is declared in it.
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Editors.ExpressionEditor.Native {
	static class NamespacePlaceholder { }
}
