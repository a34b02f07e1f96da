/*
 * Narrows the text-edit advanced mode options for a breadcrumb editor. The three label-related
 * members are re-declared with new, and each simply forwards to the base implementation. Their
 * attributes hide them from the property grid, IntelliSense and designer serialization, so they
 * stay reachable in code but are not written by the designer.
 */
namespace DevExpress.XtraEditors.Repository {
    using System.ComponentModel;
    using System.Resources;
    using DevExpress.Utils;

    public class BreadCrumbAdvancedModeOptions : TextEditAdvancedModeOptions {
        public BreadCrumbAdvancedModeOptions(RepositoryItemTextEdit owner)
            : base(owner) {
        }

        #region Hide properties

        /// <summary>
        /// Still settable in code; the value goes straight to the base Label, so hiding it changes
        /// visibility, not behavior.
        /// </summary>
        [Description(""),
        DXCategory("Appearance"),
        DefaultValue(""),
        Localizable(true),
        DXBrowsable(false),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Label {
            get { return base.Label; }
            set { base.Label = value; }
        }

        [Description(""),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DXBrowsable(false),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
        public new DevExpress.Utils.AppearanceObject LabelAppearance {
            get { return base.LabelAppearance; }
        }

        [Description(""),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DXBrowsable(false),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)]
        public new DevExpress.Utils.AppearanceObject ShiftedLabelAppearance {
            get { return base.ShiftedLabelAppearance; }
        }
        #endregion
    }
}
