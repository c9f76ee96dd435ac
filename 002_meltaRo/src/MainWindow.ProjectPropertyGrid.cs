/*
 * Builds the rows of the project property grid in code and then points the grid at the current
 * project. PopulatePropertyGrid clears PropertyElement, adds one PropertyDefinition per project
 * property, and gives some rows an editor and bindings. It ends by setting SelectedObject and the
 * selected row, after all rows exist. The button rows call OnSelectProjectHomePageClick and
 * OnSelectProjectIdlePageClick to change their values. Several rows take their read-only state
 * from bindings to a property of one element named through GetString.
 */
using DevExpress.Xpf.PropertyGrid;
using System;
using System.Windows;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
	public partial class MainWindow : Window
	{
		#region 동적 UI 업데이트

		/// <summary>
		/// The JIT is told never to inline this method, so it keeps its own stack frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PopulatePropertyGrid()
		{
			// These locals are reused by each block below. A block that calls SetBinding without
			// first assigning Binding uses the one the last block created.
			PropertyDefinition PropertyDefinition = null;
			DevExpress.Xpf.Editors.Settings.ButtonEditSettings ButtonEditSettings;
			DevExpress.Xpf.Editors.Settings.SpinEditSettings SpinEditSettings;
			DevExpress.Xpf.Editors.Settings.TextEditSettings TextEditSettings;
			// Starts as null. The first block that binds to it assigns it first.
			System.Windows.Data.Binding Binding = null;

			PropertyElement.PropertyDefinitions.Clear();
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(115134);
				PropertyDefinition.Header = GetString(115162);
				PropertyDefinition.Description = GetString(115172);
				{
					// The text can't be typed (IsTextEditable is false), so this value changes
					// only through OnSelectProjectHomePageClick, which runs on the default button.
					ButtonEditSettings = new DevExpress.Xpf.Editors.Settings.ButtonEditSettings();
					ButtonEditSettings.IsTextEditable = false;
					ButtonEditSettings.DefaultButtonClick += OnSelectProjectHomePageClick;
					PropertyDefinition.EditSettings = ButtonEditSettings;
				}
				// This is the only row added without a SetPropertyOption call; every later row
				// passes true to it.
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79454);
				PropertyDefinition.Header = GetString(115200);
				PropertyDefinition.Description = GetString(115212);
				// The row takes the grid's default editor because no EditSettings is set.
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79478);
				PropertyDefinition.Header = GetString(115250);
				PropertyDefinition.Description = GetString(115266);
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79292);
				PropertyDefinition.Header = GetString(115356);
				PropertyDefinition.Description = GetString(115368);
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79192);
				PropertyDefinition.Header = GetString(115396);
				PropertyDefinition.Description = GetString(115402);
				{
					SpinEditSettings = new DevExpress.Xpf.Editors.Settings.SpinEditSettings();
					// The lower bound of 1 applies only to this row and the next spin row. The
					// other spin rows leave MinValue unset.
					SpinEditSettings.MinValue = 1;
					// Input is limited to five characters. All spin rows share the same mask
					// string, and with MaskUseAsDisplayFormat the mask also formats the displayed
					// value.
					SpinEditSettings.MaxLength = 5;
					SpinEditSettings.Mask = GetString(115430);
					SpinEditSettings.MaskUseAsDisplayFormat = true;
					{
						Binding = new System.Windows.Data.Binding();
						Binding.Path = new System.Windows.PropertyPath(GetString(115444));
						Binding.ElementName = GetString(115498);
						// IsReadOnly follows the bound property directly: the row is read-only
						// while that value is true.
						PropertyDefinition.SetBinding(PropertyDefinitionBase.IsReadOnlyProperty, Binding);
					}
					PropertyDefinition.EditSettings = SpinEditSettings;
				}
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79218);
				PropertyDefinition.Header = GetString(115532);
				PropertyDefinition.Description = GetString(115538);
				{
					SpinEditSettings = new DevExpress.Xpf.Editors.Settings.SpinEditSettings();
					SpinEditSettings.MinValue = 1;
					SpinEditSettings.MaxLength = 5;
					SpinEditSettings.Mask = GetString(115430);
					SpinEditSettings.MaskUseAsDisplayFormat = true;
					// This reuses the Binding created above with no converter, so this row becomes
					// read-only together with the previous one.
					PropertyDefinition.SetBinding(PropertyDefinitionBase.IsReadOnlyProperty, Binding);
					PropertyDefinition.EditSettings = SpinEditSettings;
				}
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79246);
				PropertyDefinition.Header = GetString(115566);
				PropertyDefinition.Description = GetString(115572);
				{
					SpinEditSettings = new DevExpress.Xpf.Editors.Settings.SpinEditSettings();
					// MinValue is not set here, so unlike the two rows above, this editor has no
					// lower bound of 1.
					SpinEditSettings.MaxLength = 5;
					SpinEditSettings.Mask = GetString(115430);
					SpinEditSettings.MaskUseAsDisplayFormat = true;
					// This still uses the same converter-free Binding from the first spin row.
					PropertyDefinition.SetBinding(PropertyDefinitionBase.IsReadOnlyProperty, Binding);
					PropertyDefinition.EditSettings = SpinEditSettings;
				}
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79270);
				PropertyDefinition.Header = GetString(115606);
				PropertyDefinition.Description = GetString(115612);
				{
					SpinEditSettings = new DevExpress.Xpf.Editors.Settings.SpinEditSettings();
					SpinEditSettings.MaxLength = 5;
					SpinEditSettings.Mask = GetString(115430);
					SpinEditSettings.MaskUseAsDisplayFormat = true;
					// This also uses that first spin binding, so the four spin rows become
					// read-only together.
					PropertyDefinition.SetBinding(PropertyDefinitionBase.IsReadOnlyProperty, Binding);
					PropertyDefinition.EditSettings = SpinEditSettings;
				}
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79316);
				PropertyDefinition.Header = GetString(115646);
				PropertyDefinition.Description = GetString(115662);
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79344);
				PropertyDefinition.Header = GetString(115688);
				PropertyDefinition.Description = GetString(115700);
				{
					TextEditSettings = new DevExpress.Xpf.Editors.Settings.TextEditSettings();
					// With MaskType DateTime, the mask string is read as a date-time pattern
					// instead of a numeric one.
					TextEditSettings.MaskType = DevExpress.Xpf.Editors.MaskType.DateTime;
					TextEditSettings.Mask = GetString(115734);
					TextEditSettings.MaskUseAsDisplayFormat = true;
					{
						Binding = new System.Windows.Data.Binding();
						Binding.Path = new System.Windows.PropertyPath(GetString(115754));
						Binding.ElementName = GetString(115498);
						// The value is inverted, so the row is read-only while the bound property
						// is false and editable while it is true.
						Binding.Converter = new DevExpress.Xpf.Core.BoolInverseConverter();
						PropertyDefinition.SetBinding(PropertyDefinitionBase.IsReadOnlyProperty, Binding);
					}
					PropertyDefinition.EditSettings = TextEditSettings;
				}
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79372);
				PropertyDefinition.Header = GetString(115812);
				PropertyDefinition.Description = GetString(115828);
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(115864);
				PropertyDefinition.Header = GetString(115892);
				PropertyDefinition.Description = GetString(115904);
				{
					ButtonEditSettings = new DevExpress.Xpf.Editors.Settings.ButtonEditSettings();
					ButtonEditSettings.IsTextEditable = false;
					// As with the home page row, the text can't be typed and the value changes
					// only through OnSelectProjectIdlePageClick.
					ButtonEditSettings.DefaultButtonClick += OnSelectProjectIdlePageClick;
					{
						Binding = new System.Windows.Data.Binding();
						Binding.Path = new System.Windows.PropertyPath(GetString(115926));
						Binding.ElementName = GetString(115498);
						// The default button is shown only while the bound property is true.
						ButtonEditSettings.SetBinding(DevExpress.Xpf.Editors.Settings.ButtonEditSettings.AllowDefaultButtonProperty, Binding);
					}
					{
						Binding = new System.Windows.Data.Binding();
						Binding.Path = new System.Windows.PropertyPath(GetString(115926));
						Binding.ElementName = GetString(115498);
						Binding.Converter = new DevExpress.Xpf.Core.BoolInverseConverter();
						// Same property as the button binding, but inverted: when the flag is
						// false, the button is hidden and the row is read-only. When it is true,
						// both are enabled.
						PropertyDefinition.SetBinding(PropertyDefinitionBase.IsReadOnlyProperty, Binding);
					}
					PropertyDefinition.EditSettings = ButtonEditSettings;
				}
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			{
				PropertyDefinition = new PropertyDefinition();
				PropertyDefinition.Path = GetString(79404);
				PropertyDefinition.Header = GetString(115988);
				PropertyDefinition.Description = GetString(116000);
				{
					SpinEditSettings = new DevExpress.Xpf.Editors.Settings.SpinEditSettings();
					SpinEditSettings.MaxLength = 5;
					SpinEditSettings.Mask = GetString(115430);
					SpinEditSettings.MaskUseAsDisplayFormat = true;
					// Binding still holds the inverted binding created for the idle-page row, so
					// this spin row becomes read-only whenever that row does.
					PropertyDefinition.SetBinding(PropertyDefinitionBase.IsReadOnlyProperty, Binding);
					PropertyDefinition.EditSettings = SpinEditSettings;
				}
				SetPropertyOption(PropertyDefinition, true);
				PropertyElement.PropertyDefinitions.Add(PropertyDefinition);
			}
			// The object is assigned after all definitions are added, so the grid shows only the
			// rows defined above for currentProject.
			PropertyElement.SelectedObject = currentProject;
			// Selects the row whose path matches the first definition's path, so that row starts
			// out selected.
			PropertyElement.SelectedPropertyPath = GetString(115134);
		}

		#endregion
	}
}
