/*
 * Opens an expression editor through optional UI and data-access helper types that are found at
 * runtime by name and called through reflection, so the code still runs when they cannot be
 * resolved. Two lazily filled static Type fields drive the public capability flags and every
 * reflective lookup. Each RunExpressionEditor overload builds a context of columns, gets a view,
 * runs the shared UI helper and then disposes the view. When the UI helper type is absent, a plain
 * ExpressionEditorContext is used and the view is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.ExpressionEditor;
using DevExpress.Data.Internal;
using DevExpress.Data.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors.ExpressionEditor {
    public class ExpressionEditorHelper {
        /// <summary>
        /// A null result from the resolver is not cached, so an unresolved type is looked up again
        /// on every access.
        /// </summary>
        static Type expressionEditorContextHelperUIType;
        static Type expressionEditorContextHelperType;
        public static bool IsAutoCompleteExpressionEditorExisted {
            get { return ExpressionEditorContextHelperUIType != null; }
        }
        public static bool CanAddCustomExpressions {
            // Adding custom expressions needs both the UI helper and the data-access helper to
            // resolve.
            get { return ExpressionEditorContextHelperUIType != null && ExpressionEditorContextHelperType != null; }
        }
        static Type ExpressionEditorContextHelperUIType {
            get {
                if(expressionEditorContextHelperUIType == null) {
                    expressionEditorContextHelperUIType = SafeTypeResolver.GetKnownType(DXAssemblies.DataAccessUI, "DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorContextHelperUI");
                }
                return expressionEditorContextHelperUIType;
            }
        }

        static Type ExpressionEditorContextHelperType {
            get {
                if(expressionEditorContextHelperType == null) {
                    expressionEditorContextHelperType = SafeTypeResolver.GetKnownType(DXAssemblies.DataAccess, "DevExpress.DataAccess.ExpressionEditor.ExpressionEditorContextHelper");
                }
                return expressionEditorContextHelperType;
            }
        }
        public static IExpressionEditorView GetExpressionEditorView(UserLookAndFeel lookAndFeel, IDXMenuManager menuManager) {
            // Picks the public static GetView overload with exactly these two parameter types; a
            // missing type or method yields null instead of an exception.
            MethodInfo getView = ExpressionEditorContextHelperUIType?.GetMethod("GetView", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(UserLookAndFeel), typeof(IDXMenuManager) }, null);
            return (IExpressionEditorView) getView?.Invoke(null, new object[] { lookAndFeel, menuManager });
        }
        public static IExpressionEditorView GetExpressionEditorView(UserLookAndFeel lookAndFeel, IDXMenuManager menuManager, System.Windows.Forms.Control ownerControl) {
            // Same lookup, but for the three-parameter GetView overload that also receives the
            // owner control.
            MethodInfo getView = ExpressionEditorContextHelperUIType?.GetMethod("GetView", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(UserLookAndFeel), typeof(IDXMenuManager), typeof(System.Windows.Forms.Control) }, null);
            return (IExpressionEditorView) getView?.Invoke(null, new object[] { lookAndFeel, menuManager, ownerControl });
        }
        public static ExpressionEditorContext GetExpressionEditorContext(UserLookAndFeel lookAndFeel, IDataColumnInfo context) {
            MethodInfo mic = ExpressionEditorContextHelperUIType?.GetMethod("CreateContext", new[] { typeof(UserLookAndFeel) });
            // If CreateContext cannot be found, an empty default context is used instead.
            var ctx = (ExpressionEditorContext) mic?.Invoke(null, new object[] { lookAndFeel }) ?? new ExpressionEditorContext();
            MethodInfo getColumns = ExpressionEditorContextHelperType?.GetMethod("GetColumns", new[] { typeof(object) });
            // Caller columns go in under their captions, so context names are captions rather than
            // field names.
            var columns = context.Columns.Select(c => new ColumnInfo { Name = c.Caption, Type = c.FieldType });
            ctx.Columns.AddRange(columns);
            // A null Controller passes a null list source to GetColumns; a missing helper leaves
            // columns null and skips the merge.
            columns = getColumns?.Invoke(null, new object[] { context.Controller?.ListSource }) as IEnumerable<ColumnInfo>;
            if(columns != null) {
                // Helper columns are dropped when their name equals a caller FieldName, then
                // skipped if a context column already has that name. Example: a caller column with
                // FieldName "Price" and Caption "Unit Price" blocks a helper "Price" at this
                // filter and a helper "Unit Price" at the Find; a helper "Tax" is added.
                var customColumns = columns.Where(c => context.Columns.All(cc => c.Name != cc.FieldName));
                foreach(var ci in customColumns) {
                    var contextColumn = ctx.Columns.Find(c => c.Name == ci.Name);
                    if(contextColumn == null) {
                        ctx.Columns.Add(ci);
                    }
                }
            }
            return ctx;
        }
        public static bool RunExpressionEditor(ref string expressionString, IDataColumnInfo context, UserLookAndFeel lookAndFeel, IDXMenuManager menuManager, bool convertExpressionStringToCaption) {
            expressionString = convertExpressionStringToCaption ? UnboundExpressionConvertHelper.ConvertToCaption(context, expressionString) : expressionString;
            ExpressionEditorContext ctx = GetExpressionEditorContext(lookAndFeel, context);
            IExpressionEditorView view = GetExpressionEditorView(lookAndFeel, menuManager);
            try {
                // The validator always converts the edited text to field names. It returns null
                // when ValidateExpressionFields succeeds and an empty string when it throws.
                bool result = ExpressionEditorUIHelper.RunExpressionEditor(ref expressionString, view, ctx, e => {
                    string temp = UnboundExpressionConvertHelper.ConvertToFields(context, e);
                    try {
                        UnboundExpressionConvertHelper.ValidateExpressionFields(context, temp);
                        return null;
                    } catch {
                        return string.Empty;
                    }
                });
                expressionString = convertExpressionStringToCaption ? UnboundExpressionConvertHelper.ConvertToFields(context, expressionString) : expressionString;
                return result;
            } finally {
                // Disposal runs in finally, so the view is released even when the editor throws; a
                // null or non-disposable view is skipped.
                IDisposable disposable = view as IDisposable;
                if(disposable != null)
                    disposable.Dispose();
            }
        }
        public static bool RunExpressionEditor(ref string expressionString, FilterControl filterControl) {
            // The filter-control variant takes columns only from FilterColumns, by caption, and
            // passes no conversion step or validator.
            MethodInfo mic = ExpressionEditorContextHelperUIType?.GetMethod("CreateContext", new[] { typeof(UserLookAndFeel) });
            var ctx = (ExpressionEditorContext) mic?.Invoke(null, new object[] { filterControl.LookAndFeel }) ?? new ExpressionEditorContext();
            foreach(FilterColumn ci in filterControl.FilterColumns) {
                ctx.Columns.Add(new ColumnInfo { Name = ci.ColumnCaption, Type = ci.ColumnType });
            }
            IExpressionEditorView view = GetExpressionEditorView(filterControl.LookAndFeel, filterControl.MenuManager);
            try {
                return ExpressionEditorUIHelper.RunExpressionEditor(ref expressionString, view, ctx);
            } finally {
                IDisposable disposable = view as IDisposable;
                if(disposable != null)
                    disposable.Dispose();
            }
        }
    }
}
