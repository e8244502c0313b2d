using System;
using System.Globalization;
using System.Windows.Data;
using TodoList.Common;

namespace TodoList.Converter
{
    public class StateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing the value's text accepts both an int and a numeric string such as the stored
            // State; non-numeric text throws FormatException.
            int state = Int32.Parse(value.ToString());
            // A number that matches none of the four members shows as an empty string.
            string returnValue = string.Empty;

            switch (state)
            {
                case (int)States.NotStarted:
                    returnValue = States.NotStarted.ToString();
                    break;
                case (int)States.InProgress:
                    returnValue = States.InProgress.ToString();
                    break;
                case (int)States.Completed:
                    returnValue = States.Completed.ToString();
                    break;
                case (int)States.Defered:
                    returnValue = States.Defered.ToString();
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
