using System.ComponentModel;

namespace OctoEditor
{
    /// <summary>
    /// A file path attribute. The grid edits it as text through OSValueConverter.
    /// </summary>
    [TypeConverter(typeof(OSValueConverter))]
    public class OSPath
    {
        public string Path;

        public OSPath(string path)
        {
            Path = path;
        }

        public override string ToString()
        {
            return Path;
        }
    }

    /// <summary>
    /// An expression attribute, edited as text like OSPath.
    /// </summary>
    [TypeConverter(typeof(OSValueConverter))]
    public class OSExpression
    {
        public string Expression;

        public OSExpression(string expression)
        {
            Expression = expression;
        }

        public override string ToString()
        {
            return Expression;
        }
    }

    /// <summary>
    /// Turns the text typed in a grid row back into the row's OSPath or OSExpression.
    /// </summary>
    public class OSValueConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            if (context != null && context.PropertyDescriptor != null && context.PropertyDescriptor.PropertyType == typeof(OSExpression))
                return new OSExpression(text);
            return new OSPath(text);
        }
    }
}
