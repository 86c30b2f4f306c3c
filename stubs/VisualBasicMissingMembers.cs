// Stand-in for the framework's Visual Basic members that are missing on Mono (Debian's Mono has no Microsoft.VisualBasic.dll,
// and NuGet's Microsoft.VisualBasic 10.3.0 lacks these four): Information.IsNumeric, Information.IsDBNull, DateAndTime.Now, Versioned.IsNumeric.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic
{
    public static class Information
    {
        public static bool IsNumeric(object expression)
        {
            return CompilerServices.Versioned.IsNumeric(expression);
        }

        public static bool IsDBNull(object expression)
        {
            return expression is DBNull;
        }
    }

    public static class DateAndTime
    {
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Versioned
    {
        // True for a number, or a string (or char) that parses as one; false for null, DBNull and other text.
        public static bool IsNumeric(object expression)
        {
            if (expression is byte || expression is sbyte || expression is short || expression is ushort || expression is int || expression is uint
                || expression is long || expression is ulong || expression is float || expression is double || expression is decimal)
            {
                return true;
            }
            string text = expression is string || expression is char ? Convert.ToString(expression) : null;
            double value;
            return text != null && double.TryParse(text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value);
        }
    }
}
