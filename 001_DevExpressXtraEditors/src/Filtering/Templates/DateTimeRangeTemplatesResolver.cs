/*
 * Chooses the control used to filter a date-time range. For DateTime, DateOnly and their nullable
 * forms it returns a DateTreeTemplate; for other types, or when the legacy template is forced, it
 * calls the factory supplied by the caller. ForceDefaultTemplateTemplate reads the global Excel
 * filter option: Legacy always forces the caller's template, AutoDetect forces it only when the
 * compatibility mode's numeric value is 3 or less, and any other setting does not force it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Filtering.Templates.DateTimeRange;

namespace DevExpress.XtraEditors.Filtering.Templates {

    public static class DateTimeRangeTemplatesResolver {
        public static bool ForceDefaultTemplateTemplate() {
            switch (DevExpress.Utils.Filtering.ExcelFilterOptions.Default.PreferredDateTimeValuesTreeFilterType) {
                case DevExpress.Utils.Filtering.ExcelFilterOptions.DateTimeValuesTreeFilterType.AutoDetect:
                    return (int)DevExpress.XtraEditors.WindowsFormsSettings.DefaultSettingsCompatibilityMode <= 3;
                case DevExpress.Utils.Filtering.ExcelFilterOptions.DateTimeValuesTreeFilterType.Legacy:
                    return true;
            }
            return false;
        }
        internal static Control Default(Type valueType) {
            return Resolve(valueType, _ => new DefaultTemplate() );
        }
        internal static Control Tree(Type valueType) {
            return Resolve(valueType, _ => new TreeTemplate());
        }
        internal static Control Picker(Type valueType) {
            return Resolve(valueType, _ => new PickerTemplate());
        }
        static Control Resolve(Type valueType, Func<Type, Control> defaultTemplate) {
            // This if has no braces, so it governs only the type check below. When forcing is on,
            // a DateTime column still gets the caller's template; for example, Tree under Legacy
            // yields a TreeTemplate.
            if(!ForceDefaultTemplateTemplate())
            if(IsDateTime(valueType) || IsDateOnly(valueType)) {
                return new DateTreeTemplate();
            }
            return defaultTemplate(valueType);
        }
        static bool IsDateTime(Type valueType) {
            return valueType == typeof(DateTime) || valueType == typeof(DateTime?);
        }
        static bool IsDateOnly(Type valueType) {
            return valueType == typeof(DateOnly) || valueType == typeof(DateOnly?);
        }
    }
}
