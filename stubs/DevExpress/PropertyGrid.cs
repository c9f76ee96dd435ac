// Stand-in for DevExpress.Xpf.PropertyGrid: a plain property grid. It lists one row per PropertyDefinition
// (Header, and the editor its EditSettings name, showing SelectedObject's property at Path); an edit raises
// CellValueChanging (Cancel = true puts the old value back), is written to the object, then raises CellValueChanged.
// Only the members that this product's code uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/propertygrid", "DevExpress.Xpf.PropertyGrid")]

namespace DevExpress.Xpf.PropertyGrid {
	public enum PropertyGridControlStringID { EditorPropertyValueIsDefault }
	public class PropertyGridControlLocalizer : XtraLocalizer<PropertyGridControlStringID> { }

	public class PropertyDefinitionBase : FrameworkContentElement {
		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(PropertyDefinitionBase));

		public bool IsReadOnly {
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}
		// An edited value is written to the object as it changes; the stand-in's grid always does so.
		public bool PostOnEditValueChanged { get; set; }
	}

	public class PropertyDefinition : PropertyDefinitionBase {
		BaseEditSettings editSettings;

		public string Path { get; set; }
		public object Header { get; set; }
		public object Description { get; set; }
		// The settings join the logical tree, so that their ElementName bindings find the window's elements.
		public BaseEditSettings EditSettings {
			get { return editSettings; }
			set {
				if (editSettings != null && editSettings.Parent == this)
					RemoveLogicalChild(editSettings);
				editSettings = value;
				if (value != null && value.Parent == null)
					AddLogicalChild(value);
			}
		}
	}

	public class RowInfo {
		internal RowInfo(string path) {
			Path = path;
		}
		public string Path { get; }
	}

	public class CellValueChangedEventArgs : RoutedEventArgs {
		internal CellValueChangedEventArgs(RowInfo row, object oldValue, object newValue) {
			Row = row;
			OldValue = oldValue;
			NewValue = newValue;
		}
		public RowInfo Row { get; }
		public object OldValue { get; }
		public object NewValue { get; }
	}
	public class CellValueChangingEventArgs : CancelRoutedEventArgs {
		internal CellValueChangingEventArgs(RowInfo row, object oldValue, object newValue) {
			Row = row;
			OldValue = oldValue;
			NewValue = newValue;
		}
		public RowInfo Row { get; }
		public object OldValue { get; }
		public object NewValue { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
	public delegate void CellValueChangingEventHandler(object sender, CellValueChangingEventArgs e);

	public class PropertyGridControl : ContentControl {
		// A dependency property, so that bindings on "SelectedObject.X" (ElementName) follow the selected object.
		public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register("SelectedObject", typeof(object), typeof(PropertyGridControl),
			new PropertyMetadata(null, (d, e) => ((PropertyGridControl)d).OnSelectedObjectChanged(e.NewValue)));
		readonly System.Windows.Controls.Grid rows = new System.Windows.Controls.Grid();
		readonly List<Row> shown = new List<Row>();
		object selectedObject;
		string selectedPropertyPath;
		bool showing;

		public PropertyGridControl() {
			PropertyDefinitions = new DefinitionCollection(this);
			rows.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			rows.ColumnDefinitions.Add(new ColumnDefinition());
			Content = new ScrollViewer { Content = rows, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
		}
		public Collection<PropertyDefinitionBase> PropertyDefinitions { get; }
		public object SelectedObject {
			get { return GetValue(SelectedObjectProperty); }
			set { SetValue(SelectedObjectProperty, value); }
		}
		void OnSelectedObjectChanged(object value) {
			INotifyPropertyChanged notifying = selectedObject as INotifyPropertyChanged;
			if (notifying != null)
				notifying.PropertyChanged -= OnObjectPropertyChanged;
			selectedObject = value;
			notifying = value as INotifyPropertyChanged;
			if (notifying != null)
				notifying.PropertyChanged += OnObjectPropertyChanged;
			Rebuild();
		}
		// The selected row's header is shown in bold.
		public string SelectedPropertyPath {
			get { return selectedPropertyPath; }
			set {
				selectedPropertyPath = value;
				foreach (Row row in shown)
					row.Header.FontWeight = row.Definition.Path == value ? FontWeights.Bold : FontWeights.Normal;
			}
		}
		public event CellValueChangedEventHandler CellValueChanged;
		public event CellValueChangingEventHandler CellValueChanging;

		void Rebuild() {
			rows.Children.Clear();
			rows.RowDefinitions.Clear();
			shown.Clear();
			if (selectedObject == null)
				return;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(selectedObject);
			foreach (PropertyDefinitionBase item in PropertyDefinitions) {
				PropertyDefinition definition = item as PropertyDefinition;
				PropertyDescriptor property = definition == null || definition.Path == null ? null : properties[definition.Path];
				if (property == null)
					continue;
				Row row = new Row { Definition = definition, Property = property };
				// Without settings a row gets the editor of its property's type: a check box for a bool, else a text box.
				row.Editor = definition.EditSettings != null ? definition.EditSettings.CreateEditor()
					: property.PropertyType == typeof(bool) ? (BaseEdit)new CheckEdit() : new TextEdit();
				row.Header = new TextBlock { Text = Convert.ToString(definition.Header ?? definition.Path), ToolTip = definition.Description,
					Margin = new Thickness(4, 2, 8, 2), VerticalAlignment = VerticalAlignment.Center };
				if (definition.EditSettings == null || !definition.EditSettings.IsReadOnly)
					row.Editor.SetBinding(BaseEdit.IsReadOnlyProperty, new Binding("IsReadOnly") { Source = definition });
				row.Editor.Margin = new Thickness(0, 1, 2, 1);
				rows.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				System.Windows.Controls.Grid.SetRow(row.Header, shown.Count);
				System.Windows.Controls.Grid.SetRow(row.Editor, shown.Count);
				System.Windows.Controls.Grid.SetColumn(row.Editor, 1);
				rows.Children.Add(row.Header);
				rows.Children.Add(row.Editor);
				shown.Add(row);
				Show(row);
				row.Editor.EditValueChanged += (s, e) => OnEdited(row);
			}
			SelectedPropertyPath = selectedPropertyPath;
		}
		void Show(Row row) {
			showing = true;
			row.Editor.EditValue = row.Property.GetValue(selectedObject);
			showing = false;
		}
		void OnObjectPropertyChanged(object sender, PropertyChangedEventArgs e) {
			foreach (Row row in shown)
				if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == row.Definition.Path)
					Show(row);
		}
		void OnEdited(Row row) {
			// Rows of an earlier SelectedObject (an editor that loses focus as it goes) change nothing.
			if (showing || !shown.Contains(row))
				return;
			object target = selectedObject;
			RowInfo info = new RowInfo(row.Definition.Path);
			object oldValue = row.Property.GetValue(target);
			object newValue = row.Editor.EditValue;
			CellValueChangingEventArgs changing = new CellValueChangingEventArgs(info, oldValue, newValue);
			if (CellValueChanging != null)
				CellValueChanging(this, changing);
			object value = null;
			if (!changing.Cancel) {
				// A value the property's type cannot take is refused like a cancelled edit.
				try {
					value = ToPropertyType(newValue, row.Property.PropertyType);
				} catch (Exception) {
					changing.Cancel = true;
				}
			}
			if (!changing.Cancel)
				row.Property.SetValue(target, value);
			if (target != selectedObject)
				return;
			Show(row);
			if (!changing.Cancel && CellValueChanged != null)
				CellValueChanged(this, new CellValueChangedEventArgs(info, oldValue, row.Property.GetValue(target)));
		}
		static object ToPropertyType(object value, Type type) {
			if (value == null || type.IsInstanceOfType(value))
				return value;
			Type plain = Nullable.GetUnderlyingType(type) ?? type;
			if (value is string && ((string)value).Length == 0 && plain != type)
				return null;
			if (plain == typeof(string))
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			if (plain.IsEnum)
				return value is string ? Enum.Parse(plain, (string)value) : Enum.ToObject(plain, value);
			TypeConverter converter = TypeDescriptor.GetConverter(plain);
			if (value is string && converter.CanConvertFrom(typeof(string)))
				return converter.ConvertFromString(null, CultureInfo.CurrentCulture, (string)value);
			return Convert.ChangeType(value, plain, CultureInfo.CurrentCulture);
		}

		class Row {
			public PropertyDefinition Definition;
			public PropertyDescriptor Property;
			public BaseEdit Editor;
			public TextBlock Header;
		}

		// The definitions are the grid's logical children; adding or removing one shows the rows again.
		class DefinitionCollection : Collection<PropertyDefinitionBase> {
			readonly PropertyGridControl owner;

			public DefinitionCollection(PropertyGridControl owner) {
				this.owner = owner;
			}
			protected override void InsertItem(int index, PropertyDefinitionBase item) {
				base.InsertItem(index, item);
				if (item.Parent == null)
					owner.AddLogicalChild(item);
				owner.Rebuild();
			}
			protected override void SetItem(int index, PropertyDefinitionBase item) {
				RemoveAt(index);
				Insert(index, item);
			}
			protected override void RemoveItem(int index) {
				owner.Forget(this[index]);
				base.RemoveItem(index);
				owner.Rebuild();
			}
			protected override void ClearItems() {
				foreach (PropertyDefinitionBase item in this)
					owner.Forget(item);
				base.ClearItems();
				owner.Rebuild();
			}
		}
		void Forget(PropertyDefinitionBase item) {
			if (item.Parent == this)
				RemoveLogicalChild(item);
		}
	}
}
namespace DevExpress.Xpf.PropertyGrid.Internal {
	// Imported only; a namespace exists in C# only where something is declared in it.
	static class NamespacePlaceholder { }
}
