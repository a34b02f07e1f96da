// Stand-in for the editor suite's token editor settings that the library's token classes ask:
// RepositoryItemTokenEdit holds the token list, the edit value type, the check mode, the maximum
// token count and the separators, finds tokens by value or by value text, and formats tokens as
// text; with helpers for enums, argument checks, key splitting and empty edit values. Typed text
// is not validated into new tokens here (AllowValidation is off).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Logify {
    [AttributeUsage(AttributeTargets.Method)]
    public partial class LogifyIgnoreExceptionAttribute : Attribute { }
}

namespace DevExpress.Utils.Design {
    public partial class UniversalCollectionTypeConverter : TypeConverter { }
}

namespace DevExpress.XtraEditors.Container {
    public static partial class ContainerHelper {
        public static bool IsEmptyEditValue(object editValue) { return editValue == null || editValue is DBNull || Equals(editValue, string.Empty); }
    }
}

namespace DevExpress.XtraEditors {
    public enum TokenEditCheckMode { None, Single, Multiple }
    public enum TokenEditValueType { String, List, Enum }

    public partial class BaseEdit {
        /// <summary>A value is "not loaded" when it is the NotLoadedObject marker.</summary>
        public static bool IsNotLoadedValue(object editValue) { return editValue is DevExpress.Data.NotLoadedObject; }
    }

    static partial class EnumDisplayTextHelper {
        public static bool IsFlagsEnum(Type enumType) { return enumType.IsDefined(typeof(FlagsAttribute), false); }
        public static bool IsNoneEnumValue(Enum value) { return Convert.ToInt64(value) == 0; }
        /// <summary>True for a value made of more than one flag.</summary>
        public static bool IsCompositeValue(Enum value) { long bits = Convert.ToInt64(value); return bits != 0 && (bits & (bits - 1)) != 0; }
        public static object GetEnumValue(bool underlyingIntegerValue, Enum value, Type enumType) {
            return underlyingIntegerValue ? Convert.ChangeType(value, Enum.GetUnderlyingType(enumType)) : value;
        }
        public static int GetEnumUnderlyingValue(Enum value) { return Convert.ToInt32(value); }
        public static object GetNoneEnumValue(Type enumType) { return Enum.ToObject(enumType, 0); }
    }

    static partial class TokenEditGuard {
        public static void CheckIfArgumentIsEnum(Type type) {
            if(type == null || !type.IsEnum) throw new ArgumentException("The type must be an enumeration.", nameof(type));
        }
    }

    static partial class TokenEditExceptionHelper {
        public static void ThrowInvalidTokenException(TokenEditToken token, string propertyName, Exception innerException) {
            throw new InvalidOperationException(string.Format("The token '{0}' repeats the {1} of another token.", token, propertyName), innerException);
        }
    }

    static partial class TokenEditValidationController {
        /// <summary>The parts of the text between separators, trimmed, without empty ones.</summary>
        public static string[] GetKeys(string value, StringCollection separators) {
            return value.Split(separators.Cast<string>().ToArray(), StringSplitOptions.None).Select(k => k.Trim()).Where(k => k.Length > 0).ToArray();
        }
    }
}

namespace DevExpress.XtraEditors.Repository {
    /// <summary>Tokens looked up by a key: a token value, or its text.</summary>
    public partial class TokenEditTokenCacheBase {
        readonly Dictionary<object, TokenEditToken> tokens = new Dictionary<object, TokenEditToken>();
        public TokenEditTokenCacheBase(IEnumerable<TokenEditToken> tokens, Func<TokenEditToken, object> getKey) {
            foreach(TokenEditToken token in tokens) {
                object key = getKey(token);
                if(key != null && !this.tokens.ContainsKey(key)) this.tokens.Add(key, token);
            }
        }
        /// <summary>The token of that key, or null.</summary>
        public TokenEditToken this[object key] { get { return key != null && tokens.TryGetValue(key, out TokenEditToken token) ? token : null; } }
    }

    public partial class TokenEditValidator {
        public bool AllowValidation { get; set; }
        public TokenEditToken DoValidateCore(string text, bool raiseEvents) { return null; }
    }

    public partial class TokenEditDataAdapter {
        public string ConvertValueToString(object value) { return value == null ? string.Empty : value.ToString(); }
    }

    public partial class RepositoryItemTokenEdit : RepositoryItem {
        public RepositoryItemTokenEdit() {
            Tokens = new TokenEditTokenCollection(this);
            SelectedItems = new TokenEditSelectedItemCollection(this);
            StringFormatter = new TokenEditStringFormatter(this);
        }
        public TokenEditTokenCollection Tokens { get; }
        public TokenEditSelectedItemCollection SelectedItems { get; }
        public TokenEditStringFormatter StringFormatter { get; }
        public TokenEditValidator Validator { get; } = new TokenEditValidator();
        public TokenEditDataAdapter DataAdapter { get; } = new TokenEditDataAdapter();
        public TokenEditValueType EditValueType { get; set; }
        public TokenEditCheckMode CheckMode { get; set; }
        public int MaxTokenCount { get; set; } = -1;
        public char EditValueSeparatorChar { get; set; } = ',';
        public StringCollection Separators { get; } = new StringCollection { "," };
        public bool IsDataBound { get { return false; } }

        public TokenEditCheckMode GetCheckMode() { return CheckMode; }
        public StringCollection GetSeparators() { return Separators; }
        /// <summary>Tokens by their value.</summary>
        public TokenEditTokenCacheBase GetObjectCache() { return new TokenEditTokenCacheBase(Tokens, t => t.Value); }
        /// <summary>Tokens by the text of their value, as the string edit value holds it.</summary>
        public TokenEditTokenCacheBase GetStringCache() { return new TokenEditTokenCacheBase(Tokens, t => DataAdapter.ConvertValueToString(t.Value)); }
        public bool TryValidateEditValue(object value, Type type) { return value != null && type.IsInstanceOfType(value); }
        /// <summary>A text becomes the list of its keys; any other value a list of that value.</summary>
        public object DoParseEditValue(object editValue) {
            if(editValue is string text) return new List<object>(TokenEditValidationController.GetKeys(text, GetSeparators()));
            return new List<object> { editValue };
        }
        public Type GetEnumDataTypeFromAnnotationAttributes() { return null; }
    }
}
