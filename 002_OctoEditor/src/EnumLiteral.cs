using System;
using System.ComponentModel;

namespace OctoEditor
{
    /// <summary>
    /// The value of an enumeration attribute: one of a fixed list of literals. The grid offers the
    /// list, and TabbedPropertyGrid steps through it with Left and Right.
    /// </summary>
    [TypeConverter(typeof(EnumLiteralConverter))]
    public class EnumLiteral
    {
        public string[] Literals;
        public int Index;

        public EnumLiteral(string[] literals, string value)
        {
            Literals = literals;
            Index = Math.Max(0, Array.IndexOf(literals, value));
        }

        public override string ToString()
        {
            return Literals.Length == 0 ? "" : Literals[Index];
        }

        /// <summary>
        /// Steps to the next literal and returns it; at the last one it stays there.
        /// </summary>
        public string incrementIndex()
        {
            if (Index < Literals.Length - 1)
                Index++;
            return ToString();
        }

        /// <summary>
        /// Steps to the previous literal and returns it; at the first one it stays there.
        /// </summary>
        public string decrementIndex()
        {
            if (Index > 0)
                Index--;
            return ToString();
        }
    }

    /// <summary>
    /// Shows an EnumLiteral's literals as the grid's drop-down and takes the chosen text back.
    /// </summary>
    public class EnumLiteralConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            EnumLiteral literal = context == null ? null : context.PropertyDescriptor.GetValue(context.Instance) as EnumLiteral;
            return new StandardValuesCollection(literal == null ? new string[0] : literal.Literals);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return value as string ?? base.ConvertFrom(context, culture, value);
        }
    }
}
