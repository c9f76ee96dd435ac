// Stand-in for DevExpress.Mvvm (Native, UI.Native): only the members that 001_BottomBar calls.
using System;
using System.Linq.Expressions;
using System.Windows;

namespace DevExpress.Mvvm.Native {
	public static class ObjectExtensions {
		public static TR Return<TI, TR>(this TI input, Func<TI, TR> evaluator, Func<TR> fallback) where TI : class {
			return input != null ? evaluator(input) : fallback();
		}
	}
}
namespace DevExpress.Mvvm.UI.Native {
	public class DependencyPropertyRegistrator<T> where T : DependencyObject {
		public static DependencyPropertyRegistrator<T> New() {
			return new DependencyPropertyRegistrator<T>();
		}
		public DependencyPropertyRegistrator<T> OverrideDefaultStyleKey() {
			StyleKeyAccess.Property.OverrideMetadata(typeof(T), new FrameworkPropertyMetadata(typeof(T)));
			return this;
		}
		public DependencyPropertyRegistrator<T> Register<TP>(Expression<Func<T, TP>> property, out DependencyProperty dp, TP defaultValue, FrameworkPropertyMetadataOptions options) {
			dp = DependencyProperty.Register(NameOf(property), typeof(TP), typeof(T), new FrameworkPropertyMetadata(defaultValue, options));
			return this;
		}
		public DependencyPropertyRegistrator<T> Register<TP>(Expression<Func<T, TP>> property, out DependencyProperty dp, TP defaultValue) {
			return Register(property, out dp, defaultValue, FrameworkPropertyMetadataOptions.None);
		}
		public DependencyPropertyRegistrator<T> Register<TP>(Expression<Func<T, TP>> property, out DependencyProperty dp, TP defaultValue, Action<T, DependencyPropertyChangedEventArgs> changed) {
			dp = DependencyProperty.Register(NameOf(property), typeof(TP), typeof(T), new FrameworkPropertyMetadata(defaultValue, (d, e) => changed((T)d, e)));
			return this;
		}
		public DependencyPropertyRegistrator<T> RegisterReadOnly<TP>(Expression<Func<T, TP>> property, out DependencyPropertyKey key, out DependencyProperty dp, TP defaultValue, Action<T, DependencyPropertyChangedEventArgs> changed) {
			key = DependencyProperty.RegisterReadOnly(NameOf(property), typeof(TP), typeof(T), new FrameworkPropertyMetadata(defaultValue, (d, e) => changed((T)d, e)));
			dp = key.DependencyProperty;
			return this;
		}
		static string NameOf<TP>(Expression<Func<T, TP>> property) {
			return ((MemberExpression)property.Body).Member.Name;
		}
		class StyleKeyAccess : FrameworkElement {
			public static DependencyProperty Property { get { return DefaultStyleKeyProperty; } }
		}
	}
}
