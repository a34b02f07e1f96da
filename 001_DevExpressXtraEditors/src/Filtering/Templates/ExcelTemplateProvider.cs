/*
 * Maps each filter editor type to a factory that builds its template control for a given data
 * type. Unknown or null editor types fall back to an empty XtraUserControl. The map matches the
 * default provider's map except for two keys. Tree goes through
 * DateTimeRangeTemplatesResolver.Tree, so a non-date column, or any column under forced legacy
 * mode, gets a TreeTemplate. SearchList builds a SearchListTemplate. RegisterTemplate changes the
 * shared Instance's map for every later lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Filtering;
using DevExpress.XtraEditors.Filtering.Templates.Choice;
using DevExpress.XtraEditors.Filtering.Templates.DateTimeRange;
using DevExpress.XtraEditors.Filtering.Templates.Group;
using DevExpress.XtraEditors.Filtering.Templates.Lookup;
using DevExpress.XtraEditors.Filtering.Templates.Range;

namespace DevExpress.XtraEditors.Filtering.Templates
{
    public sealed class ExcelTemplateProvider : ITemplateProvider
    {
        public static readonly ITemplateProvider Instance = new ExcelTemplateProvider();

        /// <summary>
        /// Every factory takes the data type, but only the two resolver entries use it. The other
        /// entries ignore it and always build the same control.
        /// </summary>
        readonly IDictionary<object, Func<Type, Control>> templatesMap = new Dictionary<object, Func<Type, Control>>
        {
            { RangeUIEditorType.Default, _ => new DevExpress.XtraEditors.Filtering.Templates.Range.DefaultTemplate() },
            { RangeUIEditorType.Range, _ => new DevExpress.XtraEditors.Filtering.Templates.Range.RangeTemplate() },
            { RangeUIEditorType.Editbox, _ => new TextTemplate() },
            { RangeUIEditorType.Spin, _ => new SpinTemplate() },
            { DateTimeRangeUIEditorType.Tree, DateTimeRangeTemplatesResolver.Tree },
            { DateTimeRangeUIEditorType.Picker, DateTimeRangeTemplatesResolver.Picker },
            { DateTimeRangeUIEditorType.Selector, _ => new DateSelectorTemplate() },
            { DateTimeRangeUIEditorType.Range, _ => new DevExpress.XtraEditors.Filtering.Templates.DateTimeRange.RangeTemplate() },
            { DateTimeRangeUIEditorType.Calendar, _ => new CalendarTemplate() },
            { BooleanUIEditorType.Default, _ => new DevExpress.XtraEditors.Filtering.Templates.Choice.DefaultTemplate() },
            { BooleanUIEditorType.Check, _ => new CheckTemplate() },
            { BooleanUIEditorType.Toggle, _ => new ToggleTemplate() },
            { LookupUIEditorType.List, _ => new DevExpress.XtraEditors.Filtering.Templates.Lookup.ListTemplate() },
            { LookupUIEditorType.DropDown, _ => new DevExpress.XtraEditors.Filtering.Templates.Lookup.DropDownTemplate() },
            { BooleanUIEditorType.List, _ => new DevExpress.XtraEditors.Filtering.Templates.Choice.ListTemplate() },
            { GroupUIEditorType.List, _ => new DevExpress.XtraEditors.Filtering.Templates.Group.ListTemplate() },
            { LookupUIEditorType.SearchList, _ => new SearchListTemplate() },
            { LookupUIEditorType.Token, _ => new TokenTemplate() },
            { BooleanUIEditorType.Dropdown, _ => new DevExpress.XtraEditors.Filtering.Templates.Choice.DropDownTemplate() }
        };

        /// <summary>
        /// The private constructor makes Instance the only object of this class, so all
        /// registrations land in one map.
        /// </summary>
        ExcelTemplateProvider()
        {
        }

        Control ITemplateProvider.GetTemplate(object editorType, Type dataType)
        {
            // Example: editor type Calendar yields a new CalendarTemplate on each call; an
            // unmapped value yields a blank XtraUserControl.
            return editorType != null && templatesMap.TryGetValue(editorType, out Func<Type, Control> factoryMethod) ? factoryMethod(dataType) : new XtraUserControl();
        }

        void ITemplateProvider.RegisterTemplate(object editorType, Func<Control> factoryMethod)
        {
            // The indexer replaces an existing entry rather than throwing on a duplicate, and the
            // wrapper discards the data type before calling the supplied factory.
            templatesMap[editorType] = _ => factoryMethod();
        }

    }
}
