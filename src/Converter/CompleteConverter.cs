/*
 * Turns a task's completion status into a whole-number percentage for display, for example
 * TwentyFivePercent gives 25; it converts one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TodoList.Common;

namespace TodoList.Converter
{
    public class CompleteConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing the value's text accepts both an int and a numeric string; non-numeric text
            // throws FormatException.
            int status = Int32.Parse(value.ToString());
            // Any status that is not one of the five CompleteStatus members shows as 0, the same
            // as ZeroPercent.
            int returnValue = 0;

            switch (status)
            {
                case (int)CompleteStatus.ZeroPercent:
                    returnValue = 0;
                    break;
                case (int)CompleteStatus.TwentyFivePercent:
                    returnValue = 25;
                    break;
                case (int)CompleteStatus.FiftyPercent:
                    returnValue = 50;
                    break;
                case (int)CompleteStatus.SeventyFivePercent:
                    returnValue = 75;
                    break;
                case (int)CompleteStatus.HundredPercent:
                    returnValue = 100;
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
