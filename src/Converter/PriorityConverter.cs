using System;
using System.Globalization;
using System.Windows.Data;
using TodoList.Common;

namespace TodoList.Converter
{
    public class PriorityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing the value's text accepts both an int and a numeric string such as the stored
            // Priority; non-numeric text throws FormatException.
            int priority = Int32.Parse(value.ToString());
            // A number that matches none of the four members shows as an empty string.
            string returnValue = string.Empty;

            switch (priority)
            {
                case (int)Priorities.Immediate:
                    returnValue = Priorities.Immediate.ToString();
                    break;
                case (int)Priorities.Medium:
                    returnValue = Priorities.Medium.ToString();
                    break;
                case (int)Priorities.Normal:
                    returnValue = Priorities.Normal.ToString();
                    break;
                case (int)Priorities.Low:
                    returnValue = Priorities.Low.ToString();
                    break;
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
