/*
 * Overrides one DevExpress property grid message with Russian text; every other id falls out of
 * the switch to the base localizer.
 */
using DevExpress.Xpf.PropertyGrid;

namespace meltaRo
{
    public class CustomDXPropertyGridLocalizer : PropertyGridControlLocalizer
    {
        public override string GetLocalizedString(PropertyGridControlStringID id) {
            switch (id) {
                case PropertyGridControlStringID.EditorPropertyValueIsDefault:
                    return "Значение является значением по умолчанию";
            }
            return base.GetLocalizedString(id);
        }

    }

}
