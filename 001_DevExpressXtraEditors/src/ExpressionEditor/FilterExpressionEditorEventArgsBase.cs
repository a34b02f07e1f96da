/*
 * Abstract, designer-hidden base for event arguments that open an expression editor for a filter.
 * The constructor stores the view, context and expression string and sets ShowExpressionEditor to
 * true.
 */
using System.ComponentModel;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.XtraEditors.ExpressionEditor {
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class FilterExpressionEditorEventArgsBase : AutoCompleteExpressionEditorEventArgs {
        protected FilterExpressionEditorEventArgsBase(string expressionString, IExpressionEditorView expressionEditorView, ExpressionEditorContext expressionEditorContext) {
            this.ExpressionEditorView = expressionEditorView;
            this.ExpressionEditorContext = expressionEditorContext;
            this.ExpressionString = expressionString;
            this.ShowExpressionEditor = true;
        }

        /// <summary>
        /// The override only forwards to the base property, hiding it from designers and code
        /// completion.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ConvertExpressionStringToCaption {
            get {
                return base.ConvertExpressionStringToCaption;
            }
            set {
                base.ConvertExpressionStringToCaption = value;
            }
        }

        /// <summary>
        /// Starts as true from the constructor; event handlers may change it.
        /// </summary>
        public bool ShowExpressionEditor { get; set; }
    }
}
