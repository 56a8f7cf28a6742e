// Stand-in for DevExpress (Data): enums and the filter criteria the grid and editors share.
using System;
using System.Collections.Generic;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum SelectionChangedAction { Add, Remove, Refresh }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs() { }
        public CustomSummaryEventArgs(int rowHandle, object fieldValue, object item, CustomSummaryProcess process, object totalValue)
        { RowHandle = rowHandle; FieldValue = fieldValue; Item = item; SummaryProcess = process; TotalValue = totalValue; }
        public int RowHandle { get; set; }
        public object FieldValue { get; set; }
        public object Item { get; set; }
        public object Row { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object TotalValue { get; set; }
        public bool IsTotalSummary { get; set; } = true;
        public int GroupRowHandle { get; set; }
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(SelectionChangedAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public SelectionChangedAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter criterion: kept as its text; the grid may read it back through ToString.</summary>
    public class CriteriaOperator
    {
        readonly string text;
        protected CriteriaOperator() { }
        protected CriteriaOperator(string text) { this.text = text; }
        /// <summary>
        /// Parse in this stub only puts each parameter in place of the next question mark, in
        /// order, and never checks the syntax, unlike DevExpress, which parses the text into an
        /// operator tree and throws on text it cannot read.
        /// </summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            string t = criteria;
            if (parameters != null)
                foreach (var p in parameters)
                {
                    int i = t.IndexOf('?');
                    if (i < 0) break;
                    t = t.Substring(0, i) + ToLiteral(p) + t.Substring(i + 1);
                }
            return new CriteriaOperator(t);
        }
        public static string ToString(CriteriaOperator c) { return c?.ToString() ?? ""; }
        internal static string ToLiteral(object p)
        {
            if (p == null) return "null";
            if (p is string s) return "'" + s.Replace("'", "''") + "'";
            if (p is DateTime d) return "#" + d.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            if (p is bool b) return b ? "True" : "False";
            return Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture);
        }
        public override string ToString() { return text ?? ""; }
        public static CriteriaOperator operator &(CriteriaOperator a, CriteriaOperator b) { return GroupOperator.Combine(GroupOperatorType.And, a, b); }
        public static CriteriaOperator operator |(CriteriaOperator a, CriteriaOperator b) { return GroupOperator.Combine(GroupOperatorType.Or, a, b); }
    }

    public enum FilterCondition { Default, Contains, Equals, Like, StartsWith }
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }
    public enum GroupOperatorType { And, Or }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string name) : base("[" + name + "]") { PropertyName = name; }
        public string PropertyName { get; }
    }
    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) : base(ToLiteral(value)) { Value = value; }
        public object Value { get; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        static readonly Dictionary<BinaryOperatorType, string> ops = new Dictionary<BinaryOperatorType, string>
        {
            { BinaryOperatorType.Equal, "=" }, { BinaryOperatorType.NotEqual, "<>" }, { BinaryOperatorType.Greater, ">" },
            { BinaryOperatorType.Less, "<" }, { BinaryOperatorType.LessOrEqual, "<=" }, { BinaryOperatorType.GreaterOrEqual, ">=" },
            { BinaryOperatorType.Like, "Like" }
        };
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : base("[" + propertyName + "] " + ops[type] + " " + ToLiteral(value)) { PropertyName = propertyName; Value = value; OperatorType = type; }
        public string PropertyName { get; }
        public object Value { get; }
        public BinaryOperatorType OperatorType { get; }
    }

    public class GroupOperator : CriteriaOperator
    {
        GroupOperator(string t) : base(t) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : base(Join(type, operands)) { }
        static string Join(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            var parts = new List<string>();
            foreach (var o in operands) if (!ReferenceEquals(o, null) && o.ToString() != "") parts.Add("(" + o + ")");
            return string.Join(type == GroupOperatorType.And ? " And " : " Or ", parts);
        }
        /// <summary>
        /// Combine in this stub wraps even a lone operand in a group and gives an operator with
        /// empty text when all operands are null, whereas DevExpress returns the lone operand
        /// itself and null when none is left.
        /// </summary>
        public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands) { return new GroupOperator(Join(type, operands)); }
    }
}
