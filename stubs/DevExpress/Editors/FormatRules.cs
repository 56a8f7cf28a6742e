// Stand-in for DevExpress (XtraEditors format rules): the conditions a grid colours its cells by; the grid evaluates them.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum FormatConditionUniqueDuplicateType { Unique, Duplicate }

    public abstract class FormatConditionRuleBase
    {
        public object Tag { get; set; }
    }

    public abstract class FormatConditionRuleAppearanceBase : FormatConditionRuleBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string PredefinedName { get; set; }
    }

    public class FormatConditionRuleValue : FormatConditionRuleAppearanceBase
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
    }

    public class FormatConditionRuleExpression : FormatConditionRuleAppearanceBase
    {
        public string Expression { get; set; }
    }

    public class FormatConditionRuleUniqueDuplicate : FormatConditionRuleAppearanceBase
    {
        public FormatConditionUniqueDuplicateType FormatType { get; set; }
    }
}
