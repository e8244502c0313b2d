using System;
using System.Globalization;
using System.Windows.Data;
using TodoList.ViewModel;

namespace TodoList.Converter
{
    public class TodoConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Values must come in the order Id, then view model; a value of the wrong type becomes
            // null through the as cast.
            return new TodoDeleteBind()
            {
                Id = values[0] as string,
                TodoViewModel = values[1] as TodoVM
            };
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    public class TodoEditConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return new TodoBind()
            {
                ObjectType = values[0],
                TodoViewModel = values[1] as TodoVM
            };
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
           return null;
        }
    }
}
