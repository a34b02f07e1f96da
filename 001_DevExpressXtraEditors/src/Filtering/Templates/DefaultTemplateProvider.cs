/*
 * Maps each filter editor type to a factory that builds the matching template control from the
 * column's data type. GetTemplate finds the editor type and calls its factory with the data type.
 * A null or unregistered editor type gives an empty XtraUserControl instead of an error.
 * RegisterTemplate adds an entry or replaces an existing one, wrapping the parameterless factory
 * so that it ignores the data type. All access goes through the shared Instance, so a registration
 * affects every later lookup.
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
    public sealed class DefaultTemplateProvider : ITemplateProvider
    {
        public static readonly ITemplateProvider Instance = new DefaultTemplateProvider();

        /// <summary>
        /// Tree goes through DateTimeRangeTemplatesResolver.Default, so date columns get the date
        /// tree unless legacy mode is forced, and other types get the resolver's DefaultTemplate.
        /// SearchList builds the Lookup DefaultTemplate; the Excel provider maps these two keys
        /// differently.
        /// </summary>
        readonly Dictionary<object, Func<Type, Control>> templatesMap = new Dictionary<object, Func<Type, Control>>
        {
            { RangeUIEditorType.Default, _ => new DevExpress.XtraEditors.Filtering.Templates.Range.DefaultTemplate() },
            { RangeUIEditorType.Range, _ => new DevExpress.XtraEditors.Filtering.Templates.Range.RangeTemplate() },
            { RangeUIEditorType.Editbox, _ => new TextTemplate() },
            { RangeUIEditorType.Spin, _ => new SpinTemplate() },
            { DateTimeRangeUIEditorType.Tree, DateTimeRangeTemplatesResolver.Default },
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
            { LookupUIEditorType.SearchList, _ => new DevExpress.XtraEditors.Filtering.Templates.Lookup.DefaultTemplate() },
            { LookupUIEditorType.Token, _ => new TokenTemplate() },
            { BooleanUIEditorType.Dropdown, _ => new DevExpress.XtraEditors.Filtering.Templates.Choice.DropDownTemplate() }
        };

        /// <summary>
        /// The private constructor leaves Instance as the only object of this class, so every
        /// caller shares one map.
        /// </summary>
        DefaultTemplateProvider()
        {
        }

        Control ITemplateProvider.GetTemplate(object editorType, Type dataType)
        {
            // Example: an editor type of Spin returns a new SpinTemplate each call, while null or
            // an unknown value returns a blank XtraUserControl.
            return editorType != null && templatesMap.TryGetValue(editorType, out Func<Type, Control> factoryMethod) ? factoryMethod(dataType) : new XtraUserControl();
        }

        void ITemplateProvider.RegisterTemplate(object editorType, Func<Control> factoryMethod)
        {
            // Assigning through the indexer overwrites a key that already exists instead of
            // throwing, so a later registration replaces a built-in template. A null key throws
            // from the dictionary.
            templatesMap[editorType] = _ => factoryMethod();
        }
    }
}
