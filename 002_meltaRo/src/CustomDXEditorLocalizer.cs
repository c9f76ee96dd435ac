/*
 * Supplies Russian text for DevExpress WPF editor strings by overriding the editor localizer's
 * lookup, covering date, time, clock, tri-state and mail-flag captions. Each handled id maps to a
 * fixed literal, and every other id is answered by the base localizer.
 */
using DevExpress.Xpf.Editors;

namespace meltaRo
{
    /// <summary>
    /// Only the ids listed in the switch change; adding a translation means adding a case, and
    /// removing one sends that id back to the base text.
    /// </summary>
    public class CustomDXEditorLocalizer : EditorLocalizer  {
        /// <summary>
        /// Resolves one id per call. The same literal can serve several ids: the clock, time-picker
        /// and in-place editor cancel buttons all return the same word.
        /// </summary>
        public override string GetLocalizedString(EditorStringId id) {
            switch (id) {
                case EditorStringId.None: 
                    return "Нет";
                case EditorStringId.DatePickerTabletEraContent:
                    return "Эра";
                case EditorStringId.Today:
                    return "Сегодня";
                case EditorStringId.Cancel:
                    return "Отмена";
                case EditorStringId.Done:
                    return "Готово";
                case EditorStringId.ClockOK:
                    return "ОК";
                case EditorStringId.ClockClearButtonContent:
                    return "Очистить";
                case EditorStringId.ClockCancelButtonContent:
                    return "Отмена";
                case EditorStringId.Enabled:
                    return "Включено";
                case EditorStringId.Disabled:
                    return "Выключено";
                case EditorStringId.UnRead:
                    return "Не читанно";
                case EditorStringId.Read:
                    return "Прочитано";
                case EditorStringId.Flagged:
                    return "С флагом";
                case EditorStringId.Completed:
                    return "Выполнено";
                case EditorStringId.TriStateOn:
                    return "ВКЛ";
                case EditorStringId.TriStateOff:
                    return "ВЫКЛ";
                case EditorStringId.TriStateMixed:
                    return "СМЕШАННЫЙ";
                case EditorStringId.TimePickerCancelContent:
                    return "Отмена";
                case EditorStringId.TimePickerClearContent:
                    return "Очистить";
                case EditorStringId.TimePickerOkContent:
                    return "ОК";
                // The AM and PM designators are returned as they are, not translated.
                case EditorStringId.TimePickerAmContent:
                    return "AM";
                case EditorStringId.TimePickerPmContent:
                    return "PM";
                case EditorStringId.TimePickerHourContent:
                    return "Часы";
                case EditorStringId.TimePickerMinuteContent:
                    return "Минуты";
                case EditorStringId.TimePickerMillisecondContent:
                    return "Milliseconds";
                case EditorStringId.TimePickerFullHourContent:
                    return "Full Hours";
                case EditorStringId.TimePickerFormatContent:
                    return "Формат времени";
                case EditorStringId.InplaceEditorCancel:
                    return "Отмена";
                // Any id without a case gets the base localizer's text, so unhandled ids keep
                // their stock wording.
                default:
                    return base.GetLocalizedString(id);
            }
        }     
    }

}
