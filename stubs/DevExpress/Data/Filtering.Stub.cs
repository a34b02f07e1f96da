// Stand-in for the editor suite's data layer that the library's filtering files use
// (DevExpress.Data.*): criteria operators (parsed from and printed to the criteria language:
// properties, values, comparisons, Like, Is Null, Not, And/Or groups and function calls), the data
// column infos read from a data source, the expression editor's context and its field/caption
// conversion, and the markers for null and not-yet-loaded values. Only a search's criteria are
// evaluated here (CriteriaCompiler).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering;

namespace DevExpress.Data {
    public partial interface IDataColumnInfo {
        string FieldName { get; }
        string Caption { get; }
        Type FieldType { get; }
        List<IDataColumnInfo> Columns { get; }
        DataControllerBase Controller { get; }
    }

    public partial class DataControllerBase {
        public object ListSource { get; set; }
    }

    /// <summary>The key that stands for a null value where null cannot be a key.</summary>
    public static partial class BaseRowsKeeper {
        public static readonly object NullObject = new object();
    }

    /// <summary>The marker of a value that has not been loaded yet.</summary>
    public sealed partial class NotLoadedObject {
        public static readonly NotLoadedObject Instance = new NotLoadedObject();
        NotLoadedObject() { }
    }
}

namespace DevExpress.Data.Helpers {
    public partial class MasterDetailHelper {
        /// <summary>
        /// A column info for each property of the list's items (a table's columns, a class's
        /// properties), or null without a source; a data member names a table of a data set or a
        /// list property of the source.
        /// </summary>
        public DataColumnInfo[] GetDataColumnInfo(BindingContext context, object dataSource, string dataMember) {
            object list = dataSource;
            if(!string.IsNullOrEmpty(dataMember))
                list = (list as DataSet)?.Tables[dataMember] ?? TypeDescriptor.GetProperties(list)[dataMember]?.GetValue(list);
            if(list is IListSource source) list = source.GetList();
            if(list == null) return null;
            Type itemType = list.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            PropertyDescriptorCollection properties = list is ITypedList typed ? typed.GetItemProperties(null)
                : itemType != null ? TypeDescriptor.GetProperties(itemType)
                : list is IList items && items.Count > 0 ? TypeDescriptor.GetProperties(items[0]) : PropertyDescriptorCollection.Empty;
            return properties.Cast<PropertyDescriptor>().Select(p => new DataColumnInfo(p)).ToArray();
        }
    }
}

namespace DevExpress.Data.Filtering {
    /// <summary>
    /// Only the comparisons and Like are here, unlike the library's enum, which also has arithmetic
    /// and bitwise members such as Plus, Minus, Multiply, Divide, Modulo and BitwiseAnd.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }
    public enum GroupOperatorType { And, Or }
    /// <summary>
    /// The library's enum also has BitwiseNot, Plus and Minus; this stub keeps only Not and IsNull.
    /// </summary>
    public enum UnaryOperatorType { Not, IsNull }

    /// <summary>A condition of the criteria language; Parse reads one from text and ToString prints it back.</summary>
    public abstract partial class CriteriaOperator {
        /// <summary>Binding strength when printed: Or 1, And 2, Not 3, comparison 4, operand 5.</summary>
        protected internal abstract int Precedence { get; }
        public static CriteriaOperator Parse(string criteria) {
            return string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaParser(criteria).ParseAll();
        }
        public static string ToString(CriteriaOperator criteria) { return criteria?.ToString() ?? string.Empty; }
        protected static string Print(CriteriaOperator operand, int precedence) {
            string text = operand?.ToString() ?? "null";
            return operand != null && operand.Precedence < precedence ? "(" + text + ")" : text;
        }
    }

    public partial class OperandProperty : CriteriaOperator {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; }
        protected internal override int Precedence { get { return 5; } }
        public override string ToString() { return "[" + PropertyName + "]"; }
    }

    public partial class OperandValue : CriteriaOperator {
        public OperandValue(object value) { Value = value; }
        public object Value { get; }
        protected internal override int Precedence { get { return 5; } }
        public override string ToString() {
            switch(Value) {
                case null: return "null";
                case string text: return "'" + text.Replace("'", "''") + "'";
                case bool flag: return flag ? "True" : "False";
                case DateTime date: return "#" + date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                case IFormattable number: return number.ToString(null, CultureInfo.InvariantCulture);
                default: return Value.ToString();
            }
        }
    }

    public partial class BinaryOperator : CriteriaOperator {
        static readonly string[] signs = { "=", "<>", ">", "<", "<=", ">=", "Like" };
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type) { LeftOperand = left; RightOperand = right; OperatorType = type; }
        public CriteriaOperator LeftOperand { get; }
        public CriteriaOperator RightOperand { get; }
        public BinaryOperatorType OperatorType { get; }
        protected internal override int Precedence { get { return 4; } }
        public override string ToString() { return Print(LeftOperand, 5) + " " + signs[(int)OperatorType] + " " + Print(RightOperand, 5); }
    }

    public partial class UnaryOperator : CriteriaOperator {
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }
        public UnaryOperatorType OperatorType { get; }
        public CriteriaOperator Operand { get; }
        protected internal override int Precedence { get { return OperatorType == UnaryOperatorType.Not ? 3 : 4; } }
        public override string ToString() { return OperatorType == UnaryOperatorType.Not ? "Not " + Print(Operand, 3) : Print(Operand, 5) + " Is Null"; }
    }

    public partial class GroupOperator : CriteriaOperator {
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands = new List<CriteriaOperator>(operands); }
        public GroupOperatorType OperatorType { get; }
        public List<CriteriaOperator> Operands { get; }
        protected internal override int Precedence { get { return OperatorType == GroupOperatorType.Or ? 1 : 2; } }
        public override string ToString() { return string.Join(" " + OperatorType + " ", Operands.Select(o => Print(o, Precedence + 1))); }
    }

    public partial class FunctionOperator : CriteriaOperator {
        /// <summary>
        /// This stub keeps the name as given, so a search's Contains and StartsWith are told apart
        /// by name. The library instead makes a custom function from a name, with its operator type
        /// set to Custom and the name put first among the operands.
        /// </summary>
        public FunctionOperator(string name, params CriteriaOperator[] operands) { Name = name; Operands = new List<CriteriaOperator>(operands); }
        public string Name { get; }
        public List<CriteriaOperator> Operands { get; }
        protected internal override int Precedence { get { return 5; } }
        public override string ToString() { return Name + "(" + string.Join(", ", Operands.Select(o => Print(o, 1))) + ")"; }
    }

    /// <summary>Reads the criteria language: Or, And, Not, comparisons, Like, Is [Not] Null, [properties], values and functions.</summary>
    sealed partial class CriteriaParser {
        /// <summary>
        /// Arithmetic operators, In, Between and ? parameters are not read by this parser, unlike
        /// the library's criteria parser, which supports them. A '+' or '*' is not a token, so the
        /// constructor throws a FormatException at it. A word such as In is left over after the
        /// comparison, so ParseAll throws, or Expect does inside parentheses.
        /// </summary>
        static readonly Regex token = new Regex(@"\s*(\[[^\]]*\]|'(?:[^']|'')*'|#[^#]*#|-?\d+(?:\.\d+)?|[A-Za-z_]\w*|<>|!=|<=|>=|[=<>(),])");
        readonly List<string> tokens = new List<string>();
        int position;
        public CriteriaParser(string text) {
            int index = 0;
            for(Match match = token.Match(text); match.Success && match.Index == index; match = match.NextMatch()) {
                tokens.Add(match.Groups[1].Value);
                index = match.Index + match.Length;
            }
            if(text.Substring(index).Trim().Length > 0) throw new FormatException("Cannot parse the criteria at: " + text.Substring(index));
        }
        string Peek { get { return position < tokens.Count ? tokens[position] : null; } }
        bool Accept(string word) {
            if(!string.Equals(Peek, word, StringComparison.OrdinalIgnoreCase)) return false;
            position++;
            return true;
        }
        void Expect(string word) { if(!Accept(word)) throw new FormatException("'" + word + "' expected in the criteria."); }
        public CriteriaOperator ParseAll() {
            CriteriaOperator result = ParseGroup(GroupOperatorType.Or);
            if(Peek != null) throw new FormatException("Unexpected '" + Peek + "' in the criteria.");
            return result;
        }
        CriteriaOperator ParseGroup(GroupOperatorType type) {
            var operands = new List<CriteriaOperator> { type == GroupOperatorType.Or ? ParseGroup(GroupOperatorType.And) : ParseNot() };
            while(Accept(type.ToString())) operands.Add(type == GroupOperatorType.Or ? ParseGroup(GroupOperatorType.And) : ParseNot());
            return operands.Count == 1 ? operands[0] : new GroupOperator(type, operands.ToArray());
        }
        CriteriaOperator ParseNot() { return Accept("Not") ? new UnaryOperator(UnaryOperatorType.Not, ParseNot()) : ParseComparison(); }
        CriteriaOperator ParseComparison() {
            CriteriaOperator left = ParseOperand();
            if(Accept("Is")) {
                bool not = Accept("Not");
                Expect("Null");
                var isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : (CriteriaOperator)isNull;
            }
            int type = Array.IndexOf(new[] { "=", "<>", ">", "<", "<=", ">=", "like", "!=" }, Peek?.ToLowerInvariant());
            if(type < 0) return left;
            position++;
            return new BinaryOperator(left, ParseOperand(), (BinaryOperatorType)(type == 7 ? 1 : type));
        }
        CriteriaOperator ParseOperand() {
            string word = Peek ?? throw new FormatException("The criteria ends too early.");
            position++;
            if(word == "(") { CriteriaOperator inner = ParseGroup(GroupOperatorType.Or); Expect(")"); return inner; }
            if(word[0] == '[') return new OperandProperty(word.Substring(1, word.Length - 2));
            if(word[0] == '\'') return new OperandValue(word.Substring(1, word.Length - 2).Replace("''", "'"));
            if(word[0] == '#') return new OperandValue(DateTime.Parse(word.Trim('#'), CultureInfo.InvariantCulture));
            if(char.IsDigit(word[0]) || word[0] == '-')
                return new OperandValue(word.Contains(".") ? (object)decimal.Parse(word, CultureInfo.InvariantCulture) : int.Parse(word, CultureInfo.InvariantCulture));
            if(word.Equals("True", StringComparison.OrdinalIgnoreCase) || word.Equals("False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(bool.Parse(word));
            if(word.Equals("Null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
            Expect("(");
            var operands = new List<CriteriaOperator>();
            if(!Accept(")")) {
                do operands.Add(ParseGroup(GroupOperatorType.Or)); while(Accept(","));
                Expect(")");
            }
            return new FunctionOperator(word, operands.ToArray());
        }
    }
}

namespace DevExpress.Data.Filtering.Helpers {
    public enum NodeElementType { Property, Operation, Value, Group, SeparatorSpace, SeparatorWord, SeparatorDot, AggregateOperation }

    /// <summary>A property that a filter can be built on, with its nested properties.</summary>
    public partial interface IBoundProperty {
        string Name { get; }
        string DisplayName { get; }
        Type Type { get; }
        bool HasChildren { get; }
        List<IBoundProperty> Children { get; }
        IBoundProperty Parent { get; set; }
        bool IsList { get; }
        bool IsAggregate { get; }
    }

    public partial class CriteriaCompilerDescriptor {
        CriteriaCompilerDescriptor(Type type) { Type = type; }
        public Type Type { get; }
        public static CriteriaCompilerDescriptor Get(Type type) { return new CriteriaCompilerDescriptor(type); }
    }

    public static partial class CriteriaCompiler {
        /// <summary>
        /// No criteria gives no predicate. Only a search's criteria are evaluated: And/Or groups of
        /// Contains and StartsWith over a property of the descriptor's type and a value, ignoring case.
        /// </summary>
        public static Func<T, bool> ToPredicate<T>(CriteriaOperator criteria, CriteriaCompilerDescriptor descriptor) {
            if(criteria == null) return null;
            return item => (bool)Evaluate(criteria, item, descriptor);
        }
        static object Evaluate(CriteriaOperator criteria, object item, CriteriaCompilerDescriptor descriptor) {
            switch(criteria) {
                case OperandValue value: return value.Value;
                case OperandProperty property: return descriptor.Type.GetProperty(property.PropertyName).GetValue(item);
                case GroupOperator group when group.OperatorType == GroupOperatorType.And: return group.Operands.All(o => (bool)Evaluate(o, item, descriptor));
                case GroupOperator group: return group.Operands.Any(o => (bool)Evaluate(o, item, descriptor));
                case FunctionOperator function when function.Name == "Contains" || function.Name == "StartsWith":
                    string text = Convert.ToString(Evaluate(function.Operands[0], item, descriptor)), part = Convert.ToString(Evaluate(function.Operands[1], item, descriptor));
                    int index = text.IndexOf(part, StringComparison.CurrentCultureIgnoreCase);
                    return function.Name == "Contains" ? index >= 0 : index == 0;
                default: throw new NotSupportedException("The stand-in evaluates only a search's criteria, not: " + criteria);
            }
        }
    }
}

namespace DevExpress.Data.Controls.ExpressionEditor {
    public partial interface IExpressionEditorView { }

    public partial class ColumnInfo {
        public string Name { get; set; }
        public Type Type { get; set; }
    }

    public partial class ExpressionEditorContext {
        public List<ColumnInfo> Columns { get; } = new List<ColumnInfo>();
    }

    public abstract partial class AutoCompleteExpressionEditorEventArgs : EventArgs {
        public string ExpressionString { get; set; }
        public IExpressionEditorView ExpressionEditorView { get; set; }
        public ExpressionEditorContext ExpressionEditorContext { get; set; }
        public virtual bool ConvertExpressionStringToCaption { get; set; } = true;
    }

    public static partial class ExpressionEditorUIHelper {
        /// <summary>No expression editor window exists here: nothing is shown, the expression stays as it is and the result is false.</summary>
        public static bool RunExpressionEditor(ref string expression, IExpressionEditorView view, ExpressionEditorContext context, Func<string, string> validate = null) {
            return false;
        }
    }
}

namespace DevExpress.Data.ExpressionEditor {
    /// <summary>Switches the [names] of an expression between the columns' field names and their captions.</summary>
    public static partial class UnboundExpressionConvertHelper {
        static readonly Regex name = new Regex(@"\[([^\]]+)\]");
        static string Replace(IDataColumnInfo context, string expression, Func<IDataColumnInfo, string> from, Func<IDataColumnInfo, string> to) {
            if(string.IsNullOrEmpty(expression)) return expression;
            return name.Replace(expression, m => {
                IDataColumnInfo column = context.Columns.FirstOrDefault(c => from(c) == m.Groups[1].Value);
                return column == null ? m.Value : "[" + to(column) + "]";
            });
        }
        public static string ConvertToCaption(IDataColumnInfo context, string expression) { return Replace(context, expression, c => c.FieldName, c => c.Caption); }
        public static string ConvertToFields(IDataColumnInfo context, string expression) { return Replace(context, expression, c => c.Caption, c => c.FieldName); }
        /// <summary>Throws when the expression names a field that is not one of the context's columns.</summary>
        public static void ValidateExpressionFields(IDataColumnInfo context, string expression) {
            foreach(Match match in name.Matches(expression ?? string.Empty))
                if(context.Columns.All(c => c.FieldName != match.Groups[1].Value))
                    throw new ArgumentException("Unknown field: " + match.Groups[1].Value);
        }
    }
}

namespace DevExpress.Data.Utils {
    /// <summary>Names of the suite's optional data-access assemblies (not present here).</summary>
    public static partial class DXAssemblies {
        public const string DataAccess = "DevExpress.DataAccess.v24.1", DataAccessUI = "DevExpress.DataAccess.v24.1.UI";
    }
}

namespace DevExpress.Data.Internal {
    public static partial class SafeTypeResolver {
        /// <summary>The type of that name in the named assembly, or null when either is missing.</summary>
        public static Type GetKnownType(string assemblyName, string typeName) { return Type.GetType(typeName + ", " + assemblyName, false); }
    }
}

