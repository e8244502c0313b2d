/*
 * Builds a rectangle at the origin whose size comes from two bound values.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TodoList.Converter
{
    public class RectConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Values must arrive in the order height then width, both as boxed doubles; any other
            // type makes the unboxing cast throw.
            double height = (double)values[0];
            double width = (double)values[1];

            return new Rect(0, 0, width, height);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }



}
