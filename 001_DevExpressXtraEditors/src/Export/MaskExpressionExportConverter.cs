/*
 * Turns the mask set on a text-edit repository item into a format string for export. Convert reads
 * the mask through GetMaskSettings, which yields either a legacy MaskType enum value or a mask
 * manager Type, and each kind is routed to a matching Resolve method. Each resolver returns the
 * mask expression unchanged, except for a few standard specifiers that map to a fixed pattern or
 * to an empty string. Items with no mask, and mask kinds with no resolver, yield an empty string.
 */
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Text;

namespace DevExpress.XtraEditors.Export {

    [DXBrowsable(false), EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class MaskExpressionExportConverter {
        public static string Convert(RepositoryItem item) {
            string format = string.Empty;
            object type;
            string editMask = GetMaskSettings(item, out type);

            // The enum path returns only when the resolver succeeds; every resolver here returns
            // true, so a non-empty legacy mask always ends at this return.
            if(type is MaskType && !string.IsNullOrEmpty(editMask))
                if(TryResolveMaskType((MaskType)type, editMask, out format))
                    return format;

            // A manager Type returns whatever the resolver wrote, without checking its result; an
            // empty mask of either kind falls through to the empty format.
            if(type is Type && !string.IsNullOrEmpty(editMask)) {
                TryResolveMaskManagerType((Type)type, editMask, out format);
                return format;
            }

            return format;
        }

        /// <summary>
        /// The switch handles fixed percent specifiers first, then expressions longer than one
        /// character are checked for D/d and then for a P with a precision; anything else passes
        /// through unchanged.
        /// </summary>
        static bool ResolveNumericMaskExpression(string expression, out string format) {
            switch(expression) {
                case "P":
                case "P2":
                    format = "#,##.00\\%";
                    return true;
                case "P0":
                    format = "#,##\\%";
                    return true;
            }
            // Only multi-character expressions reach the D/d check, so a bare "D" or "d" is
            // returned unchanged by the final pass-through.
            if(expression.Length > 1) {
                if(expression.Contains("D") || expression.Contains("d")) {
                    format = string.Empty;
                    return true;
                }

                // try to parse percent mask with given precision, eg.P3 -> #,##.000\%
                int index = expression.IndexOf("P", StringComparison.OrdinalIgnoreCase);
                if(index != -1) {
                    int j = index + 1;

                    // P must be followed by at least one character, and TryParse rejects tails
                    // that are not numbers; for example, "p5" yields five zero decimals because
                    // IndexOf ignores case, while "Px" passes through unchanged.
                    if(expression.Length - j >= 1) {
                        string precisionPart = expression.Substring(j, expression.Length - j);
                        int precision;
                        if(int.TryParse(precisionPart, out precision)) {
                            StringBuilder sb = new StringBuilder("#,##.");
                            for(int q = 0; q < precision; q++) {
                                sb.Append("0");
                            }
                            sb.Append("\\%");
                            format = sb.ToString();
                            return true;
                        }
                    }
                }

            }

            format = expression;
            return true;
        }

        /// <summary>
        /// Manager types are compared for exact equality, so a derived manager class gets the empty
        /// format from the final branch.
        /// </summary>
        static bool TryResolveMaskManagerType(Type type, string expression, out string format) {
            if(type == typeof(NumericMaskManager))
                return ResolveNumericMaskExpression(expression, out format);
            if(type == typeof(DateTimeMaskManager))
                return ResolveDateTimeMaskExpression(expression, out format);
            if(type == typeof(DateTimeOffsetMaskManager))
                return ResolveDateTimeOffsetMaskExpression(expression, out format);
            if(type == typeof(TimeSpanMaskManager))
                return ResolveTimeSpanMaskExpression(expression, out format);

            format = string.Empty;
            return true;
        }

        /// <summary>
        /// The legacy enum has no DateTimeOffset case here; any kind other than Numeric, DateTime
        /// or TimeSpan gets an empty format.
        /// </summary>
        static bool TryResolveMaskType(MaskType type, string expression, out string format) {
            switch(type) {
                case MaskType.Numeric:
                    return ResolveNumericMaskExpression(expression, out format);
                case MaskType.DateTime:
                    return ResolveDateTimeMaskExpression(expression, out format);
                case MaskType.TimeSpan:
                    return ResolveTimeSpanMaskExpression(expression, out format);
                default:
                    format = string.Empty;
                    return true;
            }
        }


        /// <summary>
        /// DateTimeOffset expressions are exported exactly as entered.
        /// </summary>
        static bool ResolveDateTimeOffsetMaskExpression(string expression, out string format) {
            format = expression;
            return true;
        }

        /// <summary>
        /// c, g and G are the standard .NET TimeSpan specifiers; they export as empty, while custom
        /// TimeSpan patterns pass through unchanged.
        /// </summary>
        static bool ResolveTimeSpanMaskExpression(string expression, out string format) {
            if(expression == "c" || expression == "g" || expression == "G") {
                format = string.Empty;   // default format string
                return true;
            }

            format = expression;
            return true;
        }

        /// <summary>
        /// Only the RFC1123 specifier r/R is mapped to empty; other standard date specifiers and
        /// custom patterns pass through as written.
        /// </summary>
        static bool ResolveDateTimeMaskExpression(string expression, out string format) {
            if(expression == "r" || expression == "R") {
                format = string.Empty;   // default format string
                return true;
            }

            format = expression;
            return true;
        }

        /// <summary>
        /// OnUpdateMaskSettings(false) runs before anything is read. MaskSettings wins over the
        /// legacy Mask when HasMaskSettings is set; non-text-edit items and a legacy mask of None
        /// report MaskType.None with an empty mask.
        /// </summary>
        static string GetMaskSettings(RepositoryItem item, out object maskType) {
            RepositoryItemTextEdit t = item as RepositoryItemTextEdit;
            if(t != null) {
                t.OnUpdateMaskSettings(false);

                if(t.HasMaskSettings) {
                    // In this branch maskType holds a Type rather than a MaskType, and Convert
                    // uses that difference to choose between its two paths.
                    maskType = t.MaskSettings.GetMaskManagerType();
                    return t.MaskSettings.EditMask;
                }
                else
                    if(t.Mask.MaskType != MaskType.None) {
                        maskType = t.Mask.MaskType;
                        return t.Mask.EditMask;
                    }
            }

            maskType = DevExpress.XtraEditors.Mask.MaskType.None;
            return string.Empty;
        }
    }
}
