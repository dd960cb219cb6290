// Stand-in for the editor drawing plugin's tooltip attribute (Drawing.SQTooltipAttribute).
using System;

namespace Drawing
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SQTooltipAttribute : Attribute
    {
        public readonly string text;
        public SQTooltipAttribute(string text) { this.text = text; }
    }
}
