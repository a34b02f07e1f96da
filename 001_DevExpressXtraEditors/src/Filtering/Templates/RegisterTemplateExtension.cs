/*
 * Adds typed registration helpers to ITemplateProvider, one pair for each editor-type kind, so
 * callers pass a specific editor type instead of a plain object. The first helper in each pair
 * stores a factory that calls TTemplate's parameterless constructor on every lookup. The second
 * passes the given factory through unchanged. In that second helper, TTemplate only constrains the
 * call and is never used to build anything.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.Filtering;

namespace DevExpress.XtraEditors.Filtering.Templates {
    /// <summary>
    /// The class has no access modifier, so it is internal and these helpers can be called only
    /// inside this assembly.
    /// </summary>
    static class RegisterTemplateExtension {
        /// <summary>
        /// The stored lambda creates a new TTemplate each time the provider resolves this editor
        /// type, so every lookup gets its own control.
        /// </summary>
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, RangeUIEditorType editorType) where TTemplate : XtraUserControl, new() {
            provider.RegisterTemplate(editorType, () => new TTemplate());
        }
        /// <summary>
        /// Nothing checks that the factory returns a TTemplate. Any Control it returns is what
        /// GetTemplate hands back.
        /// </summary>
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, RangeUIEditorType editorType, Func<Control> factoryMethod) where TTemplate : XtraUserControl {
            provider.RegisterTemplate(editorType, factoryMethod);
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, DateTimeRangeUIEditorType editorType) where TTemplate : XtraUserControl, new() {
            provider.RegisterTemplate(editorType, () => new TTemplate());
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, DateTimeRangeUIEditorType editorType, Func<Control> factoryMethod) where TTemplate : XtraUserControl {
            provider.RegisterTemplate(editorType, factoryMethod);
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, BooleanUIEditorType editorType) where TTemplate : XtraUserControl, new() {
            provider.RegisterTemplate(editorType, () => new TTemplate());
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, BooleanUIEditorType editorType, Func<Control> factoryMethod) where TTemplate : XtraUserControl {
            provider.RegisterTemplate(editorType, factoryMethod);
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, LookupUIEditorType editorType) where TTemplate : XtraUserControl, new() {
            provider.RegisterTemplate(editorType, () => new TTemplate());
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, LookupUIEditorType editorType, Func<Control> factoryMethod) where TTemplate : XtraUserControl {
            provider.RegisterTemplate(editorType, factoryMethod);
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, GroupUIEditorType editorType) where TTemplate : XtraUserControl, new() {
            provider.RegisterTemplate(editorType, () => new TTemplate());
        }
        public static void RegisterTemplate<TTemplate>(this ITemplateProvider provider, GroupUIEditorType editorType, Func<Control> factoryMethod) where TTemplate : XtraUserControl {
            provider.RegisterTemplate(editorType, factoryMethod);
        }
    }
}
